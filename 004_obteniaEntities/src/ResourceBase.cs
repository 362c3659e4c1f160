#region using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;				
using System.ComponentModel;			
using System.Diagnostics.CodeAnalysis;	
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{	
	#region ResourceEventArgs
    /// <summary>
    ///	 ResourceEventArgs class.
    /// </summary>
	public class ResourceEventArgs : EventArgs
	{
		#region Variables
		
		private ResourceColumn column;
		private object value;
		
		#endregion
		
		#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceEventArgs"/> class.
        /// </summary>
        /// <param name="column">The column name.</param>
		public ResourceEventArgs(ResourceColumn column)
		{
			this.column = column;        
		}
		
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceEventArgs"/> class.
        /// </summary>
        /// <param name="column">The column name.</param>
        /// <param name="value">The value of the sender.</param>
		public ResourceEventArgs(ResourceColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#endregion
		
        /// <summary>
        /// Gets the column name.
        /// </summary>
        /// <value>The Column Name.</value>
		public ResourceColumn Column
		{
			get { return this.column; }
		}

        /// <summary>
        /// Gets the value of the sender.
        /// </summary>
        /// <value>The value of the sender.</value>
		public object Value
		{
			get { return this.value; }
		}
	}
	#endregion
		
	#region ResourceComparer
	/// <summary>
	///	 Resource Comparer class to support sorting
	/// </summary>
	public class ResourceComparer : System.Collections.Generic.IComparer<Resource>
	{
		#region Variables

		private ResourceColumn whichComparison;
		
		#endregion Variables
		#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceComparer"/> class.
        /// </summary>
		public ResourceComparer()
		{
		}
		
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceComparer"/> class.
        /// </summary>
        /// <param name="column">The column name.</param>
		public ResourceComparer(ResourceColumn column)
		{
			whichComparison = column;
		}
		
        #endregion

        #region IComparer<Resource> Members

        /// <summary>
        /// Returns a value indicating whether the two instances of <see cref="Resource"/> are equal.
        /// </summary>
        /// <param name="a">An instance of <see cref="Resource"/> to compare.</param>
        /// <param name="b">An instance of <see cref="Resource"/> to compare.</param>
        /// <returns>
        /// 	<c>true</c> if a is equal to b; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Resource a, Resource b)
        {
            return (this.Compare(a, b) == 0);
        }

        /// <summary>
        /// Gets the hash code for the specified <see cref="Resource"/>.
        /// </summary>
        /// <param name="entity">An instance of <see cref="Resource"/>.</param>
        /// <returns>A 32-bit signed hash code calculated from the value of the entity parameter.</returns>
        public int GetHashCode(Resource entity)
        {
            // The hash must agree with Equals above. It comes from the entity's field hash, which
            // a null entity or a null Uri makes throw.
            return entity.GetHashCode();
        }

        /// <summary>
        /// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
        /// </summary>
        /// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns></returns>
        public int Compare(Resource a, Resource b)
        {
            // The comparison goes by the column's name, so ResourceColumn member names must match
            // property names. A comparer made with the parameterless constructor uses the default
            // column value.
            obtenia.Entities.EntityPropertyComparer comparer = new obtenia.Entities.EntityPropertyComparer(this.whichComparison.ToString());
            return comparer.Compare(a, b);
        }
        #endregion

		#region Public Properties
		
		/// <summary>
		/// Gets or sets the ResourceColumn to compare
		/// </summary>
		/// <value>The Column Name.</value>
		public ResourceColumn WhichComparison
		{
			get {return this.whichComparison;}
			set {this.whichComparison = value;}		
		}
		
		#endregion Public Properties

	}//End Comparer Class
	#endregion ResourceComparer
		
	#region ResourceBase		
	/// <summary>
	/// This class is the base class for any <see cref="ResourceBase"/> implementation.
	/// It is also the base class for the any inheriting 'Business Entity' classes.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	[Serializable]
	public abstract class ResourceBase : obtenia.Entities.EntityBase, obtenia.Entities.IResource, obtenia.Entities.IEntityId<ResourceKey>, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable
	{
		#region Variables
	
		private ResourceBase.ResourceEntityData entityData;
		private ResourceBase.ResourceEntityData _originalData;
		private ResourceBase.ResourceEntityData backupData;
		
		private string entityTrackingKey;
		
		/// <summary>
		/// The parent list and handlers are not serialized, so a deserialized entity starts
		/// detached and with no listeners.
		/// </summary>
		[NonSerialized] 
		private TList<Resource> parentCollection;
		
		private bool inTxn = false;
		
		#endregion Variables	
			
		#region Events
	
        /// <summary>
        /// Handlers notified before the Column Value is Changed
        /// </summary>
        [NonSerialized]private ResourceEventHandler onColumnChanging;

        /// <summary>
        /// Handlers notified after the Column Value is Changed
        /// </summary>
        [NonSerialized]private ResourceEventHandler onColumnChanged;

        /// <summary>
        /// Occurs before the Column Value is Changed
        /// </summary>
		public event ResourceEventHandler ColumnChanging
		{
			// Subscribing locks the instance, so concurrent adds and removes do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onColumnChanging += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onColumnChanging -= value; }
		}

        /// <summary>
        /// Occurs after the Column Value is Changed
        /// </summary>
		public event ResourceEventHandler ColumnChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onColumnChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onColumnChanged -= value; }
		}

		#endregion Events
		
		#region Constructors

		///<summary>		
		///Constructor created.
		///</summary> 
		public ResourceBase() 
		{
			this.entityData = new ResourceBase.ResourceEntityData();
			this.backupData = null;
		}
		
		///<summary>		
		///Constructor created.
		///</summary> 
		public ResourceBase(System.Int32 id, System.String uri, System.Int32 resourceType) 
		{
			this.entityData = new ResourceBase.ResourceEntityData();
			this.backupData = null;

			this.Id = id;
			this.Uri = uri;
			this.ResourceType = resourceType;
		}
		
		/// <summary>
		/// Create a <see cref="Resource"/> object will auto assign the 'key' properties if any.
		/// </summary>
		/// <returns>Entity instance</returns>
		public static Resource CreateResource(System.Int32 id, System.String uri, System.Int32 resourceType)
		{
			Resource newResource = new Resource();
			newResource.Id = id;
			newResource.Uri = uri;
			newResource.ResourceType = resourceType;
			return newResource;
		}
		
		#endregion Constructors
		
		#region Properties
	
        /// <summary>
        ///  	
        /// </summary>
        /// <value>This type is int.</value>
        [DescriptionAttribute("")]
        [Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id; 
			}
			
			set
			{	
			
                // Equal values return early. Because of this no events fire and the state stays
                // unchanged on a redundant set.
                if(entityData.Id == value)
                {
				    return; // no change -> do nothing
                }

                this.OnColumnChanging(ResourceColumn.Id, entityData.Id);
				entityData.Id = value;
				// The key object is kept in step with the data so that EntityId reflects the new
				// id at once. Reading EntityId here creates the key lazily if it does not exist
				// yet.
				EntityId.Id = value;

                // Only Unchanged moves to Changed. Added and Deleted are kept, so a new entity
                // still counts as an insert after it is edited.
                if (this.EntityState == EntityState.Unchanged)
                {
					this.EntityState = EntityState.Changed;
                }

                this.OnColumnChanged(ResourceColumn.Id, entityData.Id);
                this.OnPropertyChanged("Id");
			}
		} // Id
		
		
		/// <summary>
		/// Gets or sets the original value of the <see cref="Id"/> property before any changes were made to the property.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalId
		{
			get{ return entityData.OriginalId; }
			set{ entityData.OriginalId = value; }
		}// OriginalId

        /// <summary>
        ///  	
        /// </summary>
        /// <value>This type is varchar(1000).</value>
        [DescriptionAttribute("")]
        [Bindable(true)]
		[DataObjectField(false, false, false, 1000)]
		public virtual System.String Uri
		{
			get
			{
				return entityData.Uri; 
			}
			
			set
			{	
			
                // Strings are compared by value here. Setting the same text does nothing, and a
                // change between null and empty still counts as a change.
                if(entityData.Uri == value)
                {
				    return; // no change -> do nothing
                }

                this.OnColumnChanging(ResourceColumn.Uri, entityData.Uri);
				entityData.Uri = value;

                if (this.EntityState == EntityState.Unchanged)
                {
					this.EntityState = EntityState.Changed;
                }

                this.OnColumnChanged(ResourceColumn.Uri, entityData.Uri);
                this.OnPropertyChanged("Uri");
			}
		} // Uri

        /// <summary>
        ///  	
        /// </summary>
        /// <value>This type is int.</value>
        [DescriptionAttribute("")]
        [Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 ResourceType
		{
			get
			{
				return entityData.ResourceType; 
			}
			
			set
			{	
			
                if(entityData.ResourceType == value)
                {
				    return; // no change -> do nothing
                }

                this.OnColumnChanging(ResourceColumn.ResourceType, entityData.ResourceType);
				entityData.ResourceType = value;

                if (this.EntityState == EntityState.Unchanged)
                {
					this.EntityState = EntityState.Changed;
                }

                this.OnColumnChanged(ResourceColumn.ResourceType, entityData.ResourceType);
                this.OnPropertyChanged("ResourceType");
			}
		} // ResourceType
		
		
		/// <summary>
		/// Gets or Sets the ResourceTypeSource.
		/// </summary>			
		[Browsable(false)]
		[XmlIgnore()]
		[Bindable(true)]
		public virtual ResourceType ResourceTypeSource
		{
			get
			{
				return entityData.ResourceTypeSource; 
			}
			
			set
			{	
				entityData.ResourceTypeSource = value; 
			}
		}
		
		
		/// <summary>
		/// Gets and sets the collection of ResourcePerCategory.
		/// </summary>			
		[Bindable(true)]
		public virtual TList<ResourcePerCategory> ResourcePerCategoryCollection
		{
			get{ return entityData.ResourcePerCategoryCollection; }
			set{ entityData.ResourcePerCategoryCollection = value; }
		}
		
		/// <summary>
		/// Gets and sets the collection of Category via ResourcePerCategory.
		/// </summary>			
		[Bindable(true)]
		public virtual TList<Category> CategoryCollection_From_ResourcePerCategory
		{
			get{ return entityData.CategoryCollection_From_ResourcePerCategory; }
			set{ entityData.CategoryCollection_From_ResourcePerCategory = value; }
		}
		
		
		#endregion Properties
			
		#region Extended Properties
		
		#endregion
		
		#region Entity Generated Validation methods
        /// <summary>
        /// Validations the rules.
        /// </summary>
		protected override void AddValidationRules()
		{
			// Uri must be present and at most 1000 characters, matching its varchar(1000) column.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Uri", "Uri"));	
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Uri", "Uri", 1000));
		}

        #endregion Entity Generated Validation methods
				
		#region Data Properties
		
        /// <summary>
        /// Gets the name of the table that this entity represents.
        /// </summary>
        [Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Resource"; }
		}
		
		/// <summary>
		/// Gets a string array of the columns of this table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override String[] TableColumns
		{
			get
			{
				// Names are listed in column order and use the table's own casing, not the
				// property names.
				String[] strings = {
					"id",
					"uri",
					"resourceType"
								};
				return strings;
			}
		}
		#endregion Data Properties
				
		#region CancelAddNewEventHandler Methods

		/// <summary>
		/// Delegate for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		[
		field: NonSerialized()
		]
		new public event CancelAddNewEventHandler CancelAddNew;
		
		///<summary>
		/// This method occurs when the business object is canceled from an AddNew.
		///</summary>
		public void OnCancelAddNew()
		{
			// Listeners are skipped while entity events are suppressed.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region Transaction Handling (Entity)
		
		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit while an edit is open is ignored, so the backup taken at the
			// first call is the one restored.
			if (!inTxn)
			{
				// Make a backup copy of the data
				this.backupData = entityData.Clone() as ResourceBase.ResourceEntityData;	
				this.inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			// check if in valid state
			if (this.inTxn)
			{
				// copy back the data
				this.entityData = this.backupData;
				// entityData now refers to the backup object itself, so the backup is released
				// rather than reused. The next BeginEdit takes a fresh clone.
				this.backupData = null;
				this.inTxn = false;
				
				// if this is a new row that didn't exist before call 
				// cancel remove this entity from its parent
				if(this.bindingIsNew && this.parentCollection != null)
				{
				    // A row added through binding and then cancelled is taken out of its list, so
				    // a cancelled AddNew leaves nothing behind.
				    this.parentCollection.Remove((Resource)this);
				}				
			}
		}
		
		void IEditableObject.EndEdit()
		{
			// check if in valid state
			if (this.inTxn)
			{
				this.backupData = null;
				
				// Only a dirty edit changes state. A new row becomes Added, and an unchanged
				// stored row becomes Changed. Rows that are already Added or Changed keep their
				// state.
				if (this.IsDirty)
				{
				    // if this is a new row that didn't exist before
                    if (this.bindingIsNew)
                    {
					    this.EntityState = EntityState.Added;
					    this.bindingIsNew = false;
                    }
                    else if (this.EntityState == EntityState.Unchanged)
                    {
						this.EntityState = EntityState.Changed;
                    }
				}
				
				// The new-row flag is cleared even when nothing was edited, so a later CancelEdit
				// will not remove the row from its list.
				this.bindingIsNew = false;								
				this.inTxn = false;
			}			
		}

        /// <summary>
        /// Gets or sets the ParentCollection.
        /// </summary>
		[Browsable(false), XmlIgnore]		
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection; 
			}
			
			set
			{
				this.parentCollection = value as TList<Resource>; 
			}
		}
		
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// The list is not told about changes made inside an open edit. Only edits outside
				// a BeginEdit/EndEdit pair reach the parent list.
				if (!inTxn)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.EntityChanged(this as Resource);
					}
				} 
			}
		}
		#endregion

		#region Copy Methods
		
		///<summary>
		/// Returns a copy of the entity.
		///</summary>
		/// <returns>A copy of this Entity instance</returns>
		public virtual Resource Copy()
		{
			Resource newEntity = new Resource();
			
			// Events are off while the copy is filled, so its own setters neither notify listeners
			// nor reach a parent list. EntityState is copied last, so the state the setters
			// produce is overwritten with the source's state.
			newEntity.SuppressEntityEvents = true;
			newEntity.Id = this.Id;
			newEntity.OriginalId = this.OriginalId;
			newEntity.Uri = this.Uri;
			newEntity.ResourceType = this.ResourceType;
			newEntity.ResourceTypeSource = ResourceBase.MakeCopyOf(this.ResourceTypeSource) as ResourceType;
			// The related lists are cloned through ICloneable, so the copy does not share list
			// objects with the source. If a related value is not cloneable, MakeCopyOf throws
			// NotSupportedException.
			newEntity.ResourcePerCategoryCollection = (TList<ResourcePerCategory>)ResourceBase.MakeCopyOf(this.ResourcePerCategoryCollection);
			newEntity.CategoryCollection_From_ResourcePerCategory = (TList<Category>)ResourceBase.MakeCopyOf(this.CategoryCollection_From_ResourcePerCategory);
			newEntity.EntityState = this.EntityState;
			newEntity.SuppressEntityEvents = false;
			return newEntity;
		}

        #region ICloneable Members
		/// <summary>
		/// Returns a copy of the entity.
		/// </summary>
		/// <returns>A copy of this Entity instance</returns>
		public object Clone()
		{
			return this.Copy();
		}
		#endregion
		
		/// <summary>
		/// Returns a cloned object.
		/// </summary>
		/// <param name="x">Object to be cloned</param>
		/// <returns>Cloned Reference</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
			{
				return null;
			}
			
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			
			// A non-null value that cannot be cloned is an error, not a silent shared reference.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Used mostly for Web Service data returns,
		/// will return an entity object with all it's properties and 
		/// child properties.
		/// </summary>
		/// <returns>A Deep Copy Child.</returns>
		public virtual Resource DeepCopy()
		{
		    return EntityHelper.Clone<Resource>(this as Resource);
		}
		#endregion
			
		#region Misc
		
		/// <summary>
		/// Gets or sets the EntityState for the instance.
		/// </summary>
		[BrowsableAttribute(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// The current data is stored as the original data of the instance.
		/// </remarks>	
        
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;

            // The snapshot is a clone, not a reference, so later edits to entityData do not alter
            // the accepted baseline used by IsPropertyChanged, HasDataChanged and CancelChanges.
            this._originalData = this.entityData.Clone() as ResourceBase.ResourceEntityData;        
        }
		/// <summary>
		/// Discards any changes made to the instance of the component since the last time <see cref="AcceptChanges"/> was called.
		/// </summary>
		/// <remarks>
		/// This method is used to restore the original state of the component after changes have been made to it.
		/// Once changes have be accepted using the <see cref="AcceptChanges"/> method, the current state
		/// of the component is the original state and calling this method has no effect.
		/// </remarks>	
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// If AcceptChanges was never called, entityData is kept.
            if (this._originalData != null)
            {
			    // The baseline is cloned again so that it stays intact for a later cancel.
			    entityData = _originalData.Clone() as ResourceBase.ResourceEntityData;
            }
        }				
		/// <summary>
		/// Checks if given property is modified.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column is changed; otherwise, <c>false</c>.
		/// </returns>
	
		public bool IsPropertyChanged(ResourceColumn column)
		{
			switch (column)
			{

				case ResourceColumn.Id:

						// _originalData is only set by AcceptChanges. Before that call this
						// comparison, and those in HasDataChanged, dereference null.
						return (entityData.Id != this._originalData.Id);
				case ResourceColumn.Uri:

						return (entityData.Uri != this._originalData.Uri);
				case ResourceColumn.ResourceType:

						return (entityData.ResourceType != this._originalData.ResourceType);
				default:
					return false;
			}
		}

		/// <summary>
		/// Checks if any property within the object has changed.
		/// </summary>
		/// <returns></returns>
		public bool HasDataChanged()
		{
			bool result = false;

			result = result || (entityData.Id != this._originalData.Id);
			result = result || (entityData.Uri != this._originalData.Uri);
			result = result || (entityData.ResourceType != this._originalData.ResourceType);
			return result;			
		}		
		#endregion
		
		#region Methods

		/// <summary>
		/// Deteremines whether the source instance <see cref="ResourceBase"/> is same as the target instance of same Type.
		/// </summary>
		/// <param name="Object1">The item to compare to current instance.</param>
		/// <returns>
		/// 	<c>true</c> if the target instance is same as this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// First we'll use the ReferenceEquals method of the Object object
			// to see if this instance of the class does not equal null.
			if (object.ReferenceEquals(Object1, null))
			{
				return false;
			}
			// Now check to see if they are the same type
			if (!(Object1 is ResourceBase))
			{
				return false;
			}
			// Now check to see if the all the fields are the same.
			return ResourceBase.Equals(this, (ResourceBase)Object1);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode()
		{
			int hash = Id.GetHashCode();
			// Uri is null-checked by validation, not here, so a null Uri makes this throw. The
			// fields compared here are the same ones Equals compares, which keeps equal entities
			// hashing alike.
			return hash ^ Uri.GetHashCode() ^ ResourceType.GetHashCode();
		}
		
        /// <summary>
        /// Deteremines whether the specified <see cref="ResourceBase"/> is same as the current instance.
        /// </summary>
        /// <param name="toObject">To Object.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="ResourceBase"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
		public virtual bool Equals(ResourceBase toObject)
		{			
			if (toObject == null)
			{
				return false;
			}
			//Compare the fields of each instance. 
			return ResourceBase.Equals(this, toObject);
		}
		
        /// <summary>
        /// Determines whether the specified <see cref="ResourceBase"/> instances are same.
        /// </summary>
        /// <param name="Object1">Item 1.</param>
        /// <param name="Object2">Item 2.</param>
        /// <returns>
        /// 	<c>true</c> if both instances are same; otherwise, <c>false</c>.
        /// </returns>
		public static bool Equals(ResourceBase Object1, ResourceBase Object2)
		{
			//Compare the fields of each instance. 
			bool result = true;
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			if (Object1 == null || Object2 == null)
			{
				return false;
			}
			// Equality looks only at Id, Uri and ResourceType. State and related collections are
			// ignored.
			if ((Object1.Id != Object2.Id) ||(Object1.Uri != Object2.Uri) ||(Object1.ResourceType != Object2.ResourceType))
			{
				result = false;
			}
			return result;
		}
		#endregion
		
		#region ISite Implementation

		private System.ComponentModel.ISite _site = null;

        /// <summary>
        ///  Gets or sets the System.ComponentModel.ISite associated with the
        ///       System.ComponentModel.Component.
        /// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		#endregion
		
		#region IDisposable Implementation
		
		/// <summary>
		/// Occurs when the instance is disposed.
		/// </summary>
		[
		field: NonSerialized()
		]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Disposes the instance of the class.
		/// </summary>
		public virtual void Dispose()
		{
			// The link to the parent list is dropped before Disposed fires, so handlers cannot
			// reach the list through this entity.
			this.parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposes the underlying resources.
		/// </summary>
		/// <param name="disposing">Is disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				System.EventHandler handler = Disposed;
				if ((handler != null))
					handler(this, System.EventArgs.Empty);
			}
		}
		
		#endregion
		
		#region IIdentifiable Implementation
		private ResourceKey _entityId = null;
		
		/// <summary>
		/// Gets or sets the <see cref="ResourceKey"/> of this <see cref="Resource"/>.
		/// </summary>
		/// <value>The entity id.</value>
		[XmlIgnore()]
		public virtual ResourceKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					_entityId = new ResourceKey(this);
				}
				
				return _entityId;
			}
			
			set
			{
				if (value != null)
				{
					// An assigned key is bound to this entity, so it reads its values from here.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		#endregion

		#region ResourceEntityData
		/// <summary>
		/// This class represents the Data of an entity.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Serializable()]
        protected internal class ResourceEntityData : ICloneable
		{
            /// <summary>
            /// 
            /// </summary>
			public System.Int32 Id;

            /// <summary>
            /// Original Value.
            /// </summary>
            public int OriginalId;

            /// <summary>
            /// 
            /// </summary>
			public System.String Uri = string.Empty;

            /// <summary>
            /// 
            /// </summary>
			public System.Int32 ResourceType;

			/// <summary>
			/// A new data bag starts as Added, so a freshly built entity is an insert until its
			/// state is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// Gets or Sets the ResourceTypeSource.
			/// </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual ResourceType ResourceTypeSource
			{
				get{ return _resourceTypeSource; }
				set{ _resourceTypeSource = value; }
			}
			
			
			/// <summary>
			/// Gets or sets the ResourcePerCategoryCollection.
			/// </summary>
			public TList<ResourcePerCategory> ResourcePerCategoryCollection
			{
				get
				{
					if (resourcePerCategoryIdResource == null)
					{
						resourcePerCategoryIdResource = new TList<ResourcePerCategory>();
					}
					
					return resourcePerCategoryIdResource;
				}
				
				set{ resourcePerCategoryIdResource = value; }
			}
			
			/// <summary>
			/// Gets or sets the CategoryCollection_From_ResourcePerCategory.
			/// </summary>
			public TList<Category> CategoryCollection_From_ResourcePerCategory
			{
				get
				{
					if (categoryCollectionFromResourcePerCategory == null)
					{
						categoryCollectionFromResourcePerCategory = new TList<Category>();
					}
					
					return categoryCollectionFromResourcePerCategory;
				}
				
				set{ categoryCollectionFromResourcePerCategory = value; }
			}
			
			// inner backup DataBag Class holder starts here:
			private ResourceType _resourceTypeSource;
			private TList<ResourcePerCategory> resourcePerCategoryIdResource;
			private TList<Category> categoryCollectionFromResourcePerCategory;
			// inner backup DataBag Class holder ends here:


            /// <summary>
            /// Clone Entity.
            /// </summary>
            /// <returns>An instance of <see cref="ResourceEntityData"/> clone of the instance.</returns>
			public object Clone()
			{
				ResourceBase.ResourceEntityData backupData = new ResourceBase.ResourceEntityData();

				backupData.Id = this.Id;
				backupData.OriginalId = this.OriginalId;
				backupData.Uri = this.Uri;
				backupData.ResourceType = this.ResourceType;

					// Collections that were never read stay null in the clone instead of being
					// created empty. The lazy getters create them when they are first read.
					if (ResourceTypeSource != null)
					{
					backupData.ResourceTypeSource = ResourceBase.MakeCopyOf(this.ResourceTypeSource) as ResourceType;
					}
					if (this.resourcePerCategoryIdResource != null)
					{
					backupData.ResourcePerCategoryCollection = (TList<ResourcePerCategory>) ResourceBase.MakeCopyOf(this.ResourcePerCategoryCollection);
					}
					if (this.categoryCollectionFromResourcePerCategory != null)
					{
					backupData.CategoryCollection_From_ResourcePerCategory = (TList<Category>) ResourceBase.MakeCopyOf(this.CategoryCollection_From_ResourcePerCategory);
					}
				// The clone carries the state, so restoring a backup or baseline also restores
				// whether the entity counted as Added or Changed.
				backupData.EntityState = this.EntityState;

				return backupData;
			}

			/// <summary>
			/// Gets or sets the EntityState for the instance.
			/// </summary>
			[BrowsableAttribute(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion Databag columns Class

		#region EntityTrackingKey
		/// <summary>
		/// Gets or sets the Entity Tracking Key
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The tracking key is built once from the id and then cached, so changing Id
				// afterwards does not change it. For example, id 42 gives "Resource|42".
				if (this.entityTrackingKey == null)
				{
					this.entityTrackingKey = new StringBuilder()
						.Append("Resource").Append("|")
						.Append(this.Id.ToString())
						.ToString();
				}
				return this.entityTrackingKey;
			} 
			set 
			{
				// A null assignment is ignored, so once set or built the key can only be replaced,
				// never cleared.
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion EntityTrackingKey

        #region Object Member Methods

        /// <summary>
        /// Converts the entity object to a human readable form.
        /// </summary>
        /// <returns>Returns a string that represents the entity object.</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
				"{4}{3}- Id: {0}{3}- Uri: {1}{3}- ResourceType: {2}{3}", 
				Id, Uri, ResourceType, System.Environment.NewLine, GetType());
		}

        #endregion Object Member Methods
		
		#region Protected Methods
		
        /// <summary>
        /// Called when [column changing].
        /// </summary>
        /// <param name="column">The column.</param>
        public void OnColumnChanging(ResourceColumn column)
        {
            this.OnColumnChanging(column, null);
        }
		
        /// <summary>
        /// Called when [column changed].
        /// </summary>
        /// <param name="column">The column.</param>
        public void OnColumnChanged(ResourceColumn column)
        {
            this.OnColumnChanged(column, null);
        }

        /// <summary>
        /// Called when [column changing].
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="value">The value.</param>
		public void OnColumnChanging(ResourceColumn column,object value)
		{			
			// Before the first edit of an entity that came from storage, it is dropped from the
			// entity manager's tracking unless changed entities are tracked. New (Added) entities
			// stay tracked. This runs even when entity events are suppressed, so Copy still
			// affects tracking.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && EntityManager.TrackChangedEntities == false)
			{
				EntityManager.StopTracking(this.entityTrackingKey);
			}
			if (!SuppressEntityEvents) 
			{
				// Notify the listeners that registered for any column change
				ResourceEventHandler handler = onColumnChanging;
				if (handler != null) 
				{
					// Changing handlers receive the value held before the change. Changed
					// handlers, below, receive the new value.
					handler(this, new ResourceEventArgs(column,value));
				}
			}
		}


        /// <summary>
        /// Called when [column changed].
        /// </summary>
        /// <param name="column">The column name.</param>
        /// <param name="value">The column property value.</param>
		public void OnColumnChanged(ResourceColumn column,object value)
		{			
			if (!SuppressEntityEvents)
			{
				//Notify the listeners that registered for any column change
				ResourceEventHandler handler = onColumnChanged;
				if (handler != null) 
				{
					handler(this, new ResourceEventArgs(column,value));
				}

				// The parent list is notified only after the column listeners, and only when
				// events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion
	}//End of Entity Class
	#endregion ResourceBase
}
