#region Using Directives
using System;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;

using System.Collections.Generic;
using obtenia.Entities.Validation;


#endregion

namespace obtenia.Entities {
	#region ResourceTypeEventArgs
    // event argument class
	public class ResourceTypeEventArgs : System.EventArgs 
	{
		private ResourceTypeColumn column;
		private object  value;

		public ResourceTypeEventArgs(ResourceTypeColumn column)
		{
			this.column = column;
		}

		public ResourceTypeEventArgs(ResourceTypeColumn column, object value)
		{
			// The value passed by the property setters is the column's value before the change for
			// ColumnChanging and after the change for ColumnChanged.
			this.column = column;
			this.value = value;
		}

		public ResourceTypeColumn Column
		{
			get {return column;}
		}
		
		public object Value
		{
			get {return value;}
		}
	}
	#endregion


#region ResourceTypeBase
	/// <summary>
	/// This class is the base class for any <see cref="ResourceTypeBase"/> implementation.
	/// It exposes  virtual members for all the columns in the table
	/// </summary>
	[System.Serializable()]
	[CLSCompliant(true)]
	[DataObject]
	
public abstract partial class ResourceTypeBase : EntityBase , IResourceType, IEntityId<ResourceTypeKey>, IEntity, System.IComparable, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Private Members
        
        // current data
		private ResourceTypeEntityData entityData;
        
        // data as loaded from database
        private ResourceTypeEntityData _originalData;
		
		// backup copy of the data
		private ResourceTypeEntityData backupData;
		
		// entity collection
		[NonSerialized]
		private TList<ResourceType>  parentCollection;
		
		private string entityTrackingKey;	

		#endregion
		
		#region Events
		// Event
		[field: NonSerialized]
		public event ResourceTypeEventHandler ColumnChanging;

		// Event
		[field: NonSerialized]
		public event ResourceTypeEventHandler ColumnChanged;
		#endregion


#region Constructors
		///<summary>
		/// Creates a new <see cref="ResourceTypeBase"/> instance.
		///</summary>
		public ResourceTypeBase()
		{
			entityData = new ResourceTypeEntityData();
			backupData = null;
		}

		/// <summary>
		/// Name goes through its setter, so ColumnChanging and ColumnChanged fire during
		/// construction unless no handler is attached yet; the state stays Added because the setter
		/// only moves Unchanged to Changed.
		/// </summary>
		public ResourceTypeBase(string name) {
			this.entityData = new ResourceTypeEntityData();
			this.backupData = null;
			this.Name = name;
		}

		public static ResourceType CreateResourceType(string name) {
			ResourceType newResourceType = new ResourceType();
			newResourceType.Name = name;
			return newResourceType;
		}

		#endregion
		
		#region Properties
		
		[ReadOnlyAttribute(false), BindableAttribute(true), DataObjectField(true, true, false), Description("")]
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id; 
			}
			
			set
			{
			    // Assigning the same value is a no-op: no events, no state change, no
			    // PropertyChanged.
			    if (entityData.Id == value)
					return;
					
                this.OnColumnChanging(ResourceTypeColumn.Id, entityData.Id);
				entityData.Id = value;
                // The key object is kept in step with Id so EntityId always reflects the current
                // value; it is created on demand here if absent.
                this.EntityId.Id = value;
				// Only Unchanged moves to Changed; Added and other states are left alone so a new
				// entity is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				} 
				OnColumnChanged(ResourceTypeColumn.Id, entityData.Id);
				this.OnPropertyChanged("Id");
			}
		}

		[BindableAttribute(true), DataObjectField(false, false, false, 50), Description("")]
		public virtual System.String Name
		{
			get
			{
				return entityData.Name; 
			}
			
			set
			{
			    if (entityData.Name == value)
					return;
					
                this.OnColumnChanging(ResourceTypeColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				} 
				OnColumnChanged(ResourceTypeColumn.Name, entityData.Name);
				this.OnPropertyChanged("Name");
			}
		}




		/// <summary>
		/// The setter raises no events and leaves EntityState as it is, unlike Id and Name.
		/// </summary>
		[BindableAttribute(true)]
		public virtual TList<Resource> ResourceCollection
		{
			get { return entityData.ResourceCollection; }
			set { entityData.ResourceCollection = value; }
		}
		#endregion
		#region Validation
		protected override void AddValidationRules()
		{
			this.ValidationRules.AddRule(CommonRules.NotNull, 
				new ValidationRuleArgs("Name", "Name"));
			// Null and over-length names are only reported by validation; the setter accepts any
			// value.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new obtenia.Entities.Validation.CommonRules.MaxLengthRuleArgs("Name", "Name", 50));

		}
		#endregion
		#region Index Properties
        [XmlIgnore()]
		[Browsable(false)]
        public override string TableName
        {
            get
            {
                return "ResourceType";
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public override string[] TableColumns
        {
            // Column names here are the lowercase storage names, not the property names.
            get {return new string[] {"id", "name"}; }
        }
		
        #endregion

		#region Data Properties
 		
		#endregion

		#region Methods
		private void OnEntityChanged()
		{
			// Collection notification is held back while an edit transaction is open, so a bound
			// list sees one change on EndEdit rather than one per property.
			if(!this.SuppressEntityEvents && inTxn==false && parentCollection != null)
			{
				parentCollection.EntityChanged(this as ResourceType);
			}
		}
		
		public virtual ResourceType Copy()
		{
			ResourceType _tmp = new ResourceType();
			// Events are suppressed so the copy's setters do not notify listeners or a parent
			// collection while it is being filled.
			_tmp.SuppressEntityEvents = true; // turn off internal event notifications
			_tmp.Id = this.Id; 
			_tmp.Name = this.Name; 
			// MakeCopyOf throws NotSupportedException if the collection is not ICloneable; a null
			// collection is never passed because the getter creates an empty one.
			_tmp.ResourceCollection = (TList<Resource>) ResourceTypeBase.MakeCopyOf(this.ResourceCollection);
			// State is copied last because the Id and Name setters above may have changed it.
			_tmp.EntityState = EntityState;
			_tmp.SuppressEntityEvents = false;
	
			return _tmp;
		}
		
		// Make a copy of this object. 
		public object Clone()
		{
			return this.Copy();
		}

		// Shallow copy the entity object.
#pragma warning disable 1591
		public new static object MakeCopyOf(object x)
		{
			// Null yields null instead of an exception, so optional members can be copied without
			// a check.
			if (x == null)
				return null;
			if (x is System.ICloneable)
				return (x as System.ICloneable).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		public virtual ResourceType DeepCopy()
		{
			return EntityHelper.Clone<ResourceType>(this as ResourceType);
		}
		
		///<summary>
		/// Discards all changes made to this object since the last AcceptChanges() call
		/// and cancels the current edit transaction, if there is one.
		///</summary>
		/// <remarks>
		/// Alternatively, you can call CancelChanges() to discard all changes and cancel
		/// the current edit transaction, if there is one.
		///</remarks>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// CancelEdit first restores the pre-edit snapshot, but it is then replaced by the
			// original data, so an open edit is discarded either way.
			obj.CancelEdit();
            // Without a prior AcceptChanges there is no original snapshot and entityData is kept.
            if (this._originalData != null)
            {
                this.entityData = this._originalData.Clone() as ResourceTypeEntityData;
            }
		}

		///<summary>
		/// Accept changes to the entity.  This should only be used by DAL.
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
            this._originalData = null;
            // A clone, not a reference, so later edits to entityData do not alter the baseline
            // used by IsPropertyChanged and HasDataChanged.
            this._originalData = this.entityData.Clone() as ResourceTypeEntityData;
		}

		///<summary>
		/// Tracks if the given column has changed.
		///</summary>
		/// <param name="column">The column.</param>
		public bool IsPropertyChanged(ResourceTypeColumn column)
		{
			switch(column)
			{
				case ResourceTypeColumn.Id:
					// Requires AcceptChanges to have run at least once; otherwise _originalData is
					// null and this throws.
					return entityData.Id != _originalData.Id;
				case ResourceTypeColumn.Name:
					return entityData.Name != _originalData.Name;
				default:
					return false;
			}
		}

		
		///<summary>
		/// Tracks if any of the properties has changed.
		///</summary>
		public bool HasDataChanged()
		{
			bool has =  false;
			
			// Short-circuit: once a difference is found the later comparisons are skipped.
			has = has || entityData.Id != _originalData.Id;
			has = has || entityData.Name != _originalData.Name;

			return has;
		}
		
		public override bool Equals(object Object1)
		{
			if(Object1!=null && Object1 is ResourceTypeBase)
				return Equals(this, (ResourceTypeBase)Object1);
			else
				return false;
		}
		
		public override int GetHashCode()
		{
			// Throws NullReferenceException when Name is null; Name starts as an empty string so
			// this only happens after null is assigned.
			return Id.GetHashCode() ^ Name.GetHashCode();
		}

		public virtual bool Equals(ResourceTypeBase toObject)
		{
			if(toObject == null)
				return false;
			
			return Equals(this, toObject);
		}
		
		public static bool Equals(ResourceTypeBase Object1, ResourceTypeBase Object2)
		{
			// both are null
			if(Object1 == null && Object2 == null)
				return true;
			
			// one is null, but not both
			if( (Object1 == null && Object2 != null) || ((Object1 != null && Object2 == null)))
				return false;
				
			bool equal = true;

			// Equality covers only Id and Name; ResourceCollection and EntityState are ignored.
			if(Object1.Id != Object2.Id)
			{
				equal = false;
			}
			if(Object1.Name != Object2.Name)
			{
				equal = false;
			}

			return equal;	
		}
		
		public virtual new int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}

		///<summary>
		/// Current Entity's data container.
		///</summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal protected class ResourceTypeEntityData : ICloneable
		{
			#region Data Properties
 			
			public System.Int32 Id;
			public System.String Name = string.Empty;

			#endregion
			
			#region Source Foreign Key Property
			
			
			private TList<Resource> resourceResourceType;
			

			public TList<Resource> ResourceCollection
			{
				get
				{
					// Created lazily so callers never see a null collection.
					if ( resourceResourceType == null )
					   resourceResourceType = new TList<Resource>();
					
					return resourceResourceType;
				}
				set { resourceResourceType = value; }
			}
			#endregion
			

			#region ICloneable Members

			public object Clone()
			{
			    ResourceTypeEntityData _tmp = new ResourceTypeEntityData();
			    	
				_tmp.Id = this.Id ;
				_tmp.Name = this.Name ;
				
                // The private field is tested instead of the property so cloning does not create
                // an empty collection where none existed.
                if ( this.resourceResourceType != null )
					_tmp.ResourceCollection = (TList<Resource>) ResourceTypeBase.MakeCopyOf(this.ResourceCollection);
                
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion
			
			#region EntityState Property
			  
			
			/// <summary>
			/// New data containers start as Added until the data layer accepts them.
			/// </summary>
			EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// this property keeps track of the current Entity State
			/// </summary>
			[XmlIgnore()]
			[BrowsableAttribute(false)]
			public EntityState EntityState
			{
				get {return this.currentEntityState; } 			
				set {this.currentEntityState = value; }
			}
			#endregion
			
		}//end class ResourceTypeEntityData
		#endregion

		#region EntityId
		private ResourceTypeKey _entityId;
		[XmlIgnoreAttribute()]
		public virtual ResourceTypeKey EntityId
		{
            get
            {
                if (_entityId == null)
                {
                    // Lazily built from this entity, so it reflects the Id at first access and is
                    // updated by the Id setter.
                    _entityId = new ResourceTypeKey(this);
                }
				return _entityId;
			
			}
			set
			{
				// This setter ensures the entityid is tracking this entity back
				if (value != null)
					value.Entity = this as ResourceType;
				_entityId = value;
			}
		}
		
		
		#endregion
		
		#region IEditableObject Members
		      
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event, unless entity events are suppressed.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(this.SuppressEntityEvents)
				return; // don't do this since these events are suppressed
				
			if(CancelAddNew!=null)	
				CancelAddNew(this, EventArgs.Empty);
		}
		
		[field: NonSerialized]
		public event ResourceTypeBase.CancelAddNewEventHandler CancelAddNew;

		private
		bool inTxn = false;
			
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls keep the first snapshot; only one level of edit transaction
			// is kept.
			if (!inTxn)
			{
                this.backupData = this.entityData.Clone() as ResourceTypeEntityData;
				inTxn = true;
			}
		}
		

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot taken by BeginEdit, discarding changes made since.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// End of Edit Transaction, but the loader didn't want to 
				// add the object to the collection, then lets Remove it
				if(this.bindingIsNew)
				{
					if(this.parentCollection!=null)
					{
						this.parentCollection.Remove(this as ResourceType);
					}
				}
			}
		}
		

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						// A row added through binding is marked Added on commit even if it had
						// been Unchanged.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when not dirty, so the row is no longer treated as new after its
				// first commit.
				if(this.bindingIsNew)
					this.bindingIsNew = false;
				
				inTxn = false;
			}
		}
		#endregion
		
		#region Base overrides
		///<summary>
		///The underlying <see cref="ResourceTypeCollection"/> that contains this <see cref="ResourceType"/>
		/// object as a member, if any.
		///</summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection;}
			set { parentCollection = value as TList<ResourceType>;}
		}
		            
		[XmlIgnore()]
		[Browsable(false)]
        public override EntityState EntityState
        {
            get {return entityData.EntityState;}
            set {entityData.EntityState = value;}
        }

		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get	
			{
			    if(this.entityTrackingKey == null)
                {
                    // Built once from the Id current at first access; later Id changes do not
                    // alter it. Example: Id 7 gives "ResourceType|7".
                    this.entityTrackingKey = new StringBuilder("ResourceType")
						.Append("|").Append( this.Id.ToString()).ToString();
                }

			    return this.entityTrackingKey;
			}
			set
			{
                // A null assignment is ignored so the key can always be rebuilt from Id.
                if(value != null)
					this.entityTrackingKey = value;
			}
		}
		
		public override string ToString()
		{
			// Produces the type name, then one line each for Id and Name, ending in a newline;
			// formatting is culture-invariant.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{2}- Id: {0}{2}- Name: {1}{2}", 
											Id, Name, Environment.NewLine, this.GetType());
		}

		/// <summary>
		/// To be called when a change is made to the value of an existing column in the 
		/// <see cref="ResourceType"/> record. 
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanging(ResourceTypeColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// To be called when a change is made to the value of an existing column in the 
		/// <see cref="ResourceType"/> record. 
		/// </summary>
		/// <remarks>This method will raise ColumnChanging event only if the value 
		/// being modified is different from the value in the previous version of the field.</remarks>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public void OnColumnChanging(ResourceTypeColumn column, object value)
		{
			// When tracking of changed entities is off, a tracked non-new entity is released from
			// the entity manager once it starts changing. This runs even with events suppressed.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{			
				EntityManager.StopTracking(this.entityTrackingKey);
			}
			
			if(this.SuppressEntityEvents)
				return;
				
			if(ColumnChanging!=null)
			{
				ColumnChanging(this, new ResourceTypeEventArgs(column, value));
			}			
		}

		/// <summary>
		/// Occurs when a change has been made to the value of an existing column in the <see cref="ResourceType"/> record. 
		/// </summary>
		public void OnColumnChanged(ResourceTypeColumn column)
		{
			OnColumnChanged(column, null);
		}


		/// <summary>
		/// Occurs when a change has been made to the value of an existing column in the <see cref="ResourceType"/> record. 
		/// </summary>
		/// <remarks>This method will raise ColumnChanged event only if the value 
		/// being modified is different from the value in the previous version of the field.</remarks>
		public void OnColumnChanged(ResourceTypeColumn column, object value)
		{
			if(this.SuppressEntityEvents)
				return;
				
			if(ColumnChanged!=null)
			{
				ColumnChanged(this, new ResourceTypeEventArgs(column, value));
			}
			
			// Parent collection notification happens only after listeners have seen ColumnChanged.
			OnEntityChanged();
		}

		#endregion

		#region IComponent Members
        private ISite _site;		

		/// <summary>
		/// Gets or sets the site for this entity
		/// </summary>
		[XmlIgnore(), SoapIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site 
		{
            get { return _site; }
			set { _site = value; }
		}
		
		[NonSerialized()]
		private EventHandler _disposed;
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the System.ComponentModel.Component.Dispose method.
		/// </summary>
		public event EventHandler Disposed 
		{
            add { _disposed += value; }
            remove { _disposed -= value; }
		}
			
		#endregion
		
		#region IDisposable members
	    /// <summary>
	    /// Disposes the object and frees resources for the Garbage Collector.
	    /// </summary>
	    public virtual void Dispose()
	    {
	        // The parent link is dropped before Disposed fires.
	        this.parentCollection = null;
	        Dispose(true);
	        GC.SuppressFinalize(this);
	    }
	
		/// <summary>
		/// Releases all resources used by this object.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
			    if (_disposed != null) _disposed(this, EventArgs.Empty);
			}	
		}
	    #endregion		
	}// End Class
	
	#endregion

	#region ResourceTypeComparer
	///<summary>
	/// An <see cref="IComparer"/> for 
	/// the <c><see cref="ResourceType"/></c> class. 
	///</summary>
	public class ResourceTypeComparer : System.Collections.Generic.IComparer<ResourceType>
	{
		ResourceTypeColumn whichComparison;
	
	    public ResourceTypeComparer()
        {
        }

	    public ResourceTypeComparer(ResourceTypeColumn column)
		{
			this.whichComparison = column;
		}

		#region IComparer<ResourceType> Members

		public bool Equals(ResourceType a, ResourceType b)
		{
			return Compare(a,b) == 0;
		}

		public int GetHashCode(ResourceType entity)
		{
			return entity.GetHashCode();
		}

	   

		#endregion

		#region IComparer<ResourceType> Members

	    public int Compare(ResourceType a, ResourceType b)
	    {
	        // A comparer that was never given a column compares by the enum's default value.
	        EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
		    return comparer.Compare(a,b);
	    }

	    public ResourceTypeColumn WhichComparison
	    {
	        get { return this.whichComparison; }
	        set { this.whichComparison = value; }
	    }

	    #endregion
	}// End Comparer
	#endregion


    #region ResourceTypeEventHandler


    #endregion

	#region ResourceTypeBase.CancelAddNewEventHandler
	
	public partial class ResourceTypeBase
	{
		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew"/> event of a <c><see cref="ResourceType"/></c>.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);	
	}
	#endregion
}
