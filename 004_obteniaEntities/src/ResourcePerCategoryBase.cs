namespace obtenia.Entities
{
	#region using directives

	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Globalization;
	using System.Text;

	#endregion

	#region ResourcePerCategoryBase Class

	/// <summary>
	/// This class is the base class for the <see cref="ResourcePerCategory"/> class.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	[Serializable]
	public abstract class ResourcePerCategoryBase : EntityBase, IResourcePerCategory, IEntityId<ResourcePerCategoryKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Private Members

		// Placeholder for ES data
		private ResourcePerCategoryEntityData entityData = null;
		/// <summary>
		/// Snapshot taken by AcceptChanges; CancelChanges restores from it, and IsPropertyChanged
		/// and HasDataChanged compare against it. It stays null until AcceptChanges runs.
		/// </summary>
		private ResourcePerCategoryEntityData _originalData = null;
		/// <summary>
		/// Copy of entityData taken by BeginEdit and put back by CancelEdit; null outside an edit.
		/// </summary>
		private ResourcePerCategoryEntityData backupData = null;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection and raises no
		/// collection notifications.
		/// </summary>
		[NonSerialized] private TList<ResourcePerCategory> parentCollection;
		/// <summary>
		/// True from the first BeginEdit until EndEdit or CancelEdit; while true, OnEntityChanged
		/// does not notify the parent collection.
		/// </summary>
		private bool inTxn = false;

		#endregion
		#region ResourcePerCategoryEntityData class

		#region ResourcePerCategoryEntityData class

		/// <summary>
		/// This class is use to store ResourcePerCategory entity data.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ResourcePerCategoryEntityData : ICloneable
		{
			public Int32 IdCategory;
			public Int32 OriginalIdCategory;
			public Int32 IdResource;
			public Int32 OriginalIdResource;
		
			// navigation property
		
			private Category _idCategorySource;
		
			// navigation property
		
			private Resource _idResourceSource;
		
			/// <summary>
			/// Initializes a new instance of the <see cref="ResourcePerCategoryBase.ResourcePerCategoryEntityData"/> class.
			/// </summary>
			public ResourcePerCategoryEntityData()
			{}
		
			[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get {return this.currentEntityState;}
				set {this.currentEntityState = value;}
			}
			/// <summary>
			/// New data starts as Added, so a freshly constructed entity counts as a new row until
			/// its state is set otherwise.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
		
			[Browsable(false)]
			[XmlIgnore]
			public virtual Category IdCategorySource
			{
				get {return this._idCategorySource; }
				set {this._idCategorySource = value;}
			}
		
			[Browsable(false)]
			[XmlIgnore]
			public virtual Resource IdResourceSource
			{
				get {return this._idResourceSource; }
				set {this._idResourceSource = value;}
			}
		

			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				// Navigation objects are copied through MakeCopyOf, so a backup or snapshot does
				// not share the Category or Resource instances with the live data.
				ResourcePerCategoryEntityData _tmp = new ResourcePerCategoryEntityData();
				_tmp.IdCategory = this.IdCategory;
				_tmp.OriginalIdCategory = this.OriginalIdCategory;
				_tmp.IdResource = this.IdResource;
				_tmp.OriginalIdResource = this.OriginalIdResource;
				
				if (this.IdCategorySource != null)
				 {
				 	_tmp.IdCategorySource = ResourcePerCategoryBase.MakeCopyOf(this.IdCategorySource) as Category;
				 }
				
				if (this.IdResourceSource != null)
				 {
				 	_tmp.IdResourceSource = ResourcePerCategoryBase.MakeCopyOf(this.IdResourceSource) as Resource;
				 }
				_tmp.EntityState = this.EntityState;
				
				return (object)_tmp;
			}
		}
		#endregion
		#endregion
		#region Event Handlers
		///<summary>
		/// Occurs before a column of ResourcePerCategory is changed.
		///</summary>
		[field:NonSerialized]
		public event ResourcePerCategoryEventHandler ColumnChanging;
		
		///<summary>
		/// Occurs after a column of ResourcePerCategory is changed.
		///</summary>
		[field:NonSerialized]
		public event ResourcePerCategoryEventHandler ColumnChanged;
		
		#endregion
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <c>ResourcePerCategoryBase</c> class.
		///</summary>
		public ResourcePerCategoryBase()
		{
			this.entityData = new ResourcePerCategoryEntityData();
			this.backupData = null;
		}




		///<summary>
		/// Initializes a new instance of the <c>ResourcePerCategoryBase</c> class.
		///</summary>
		public ResourcePerCategoryBase(Int32 idCategory, Int32 idResource)
		{
			this.entityData = new ResourcePerCategoryEntityData();
			this.backupData = null;
			this.IdCategory = idCategory;
			this.IdResource = idResource;
		}




		///<summary>
		///	Static factory method for creating a new instance of ResourcePerCategory
		/// and initializing it's identity key values.
		///</summary>
		///<param name="idCategory">A item for IdCategory.</param>
		///<param name="idResource">A item for IdResource.</param>
		///<returns>The instance of the <see cref="ResourcePerCategory"/> class.</returns>
		public static ResourcePerCategory CreateResourcePerCategory(Int32 idCategory, Int32 idResource)
		{
			ResourcePerCategory newObj = new ResourcePerCategory();
			newObj.IdCategory = idCategory;
			newObj.IdResource = idResource;
			return newObj;
		}
		#endregion
		#region Properties

		#region IdCategory

		/// <summary>
		///		Gets or sets the IdCategory property.
		///		Initial Value: (0).
		///		Nullable: (false)
		/// </summary>
		/// <value>This type is Int32.</value>
		[DataObjectField(true, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual Int32 IdCategory
		{
			get { return this.entityData.IdCategory; }

			set
			{
				// Assigning the current value returns here, so it raises no events and leaves
				// EntityState alone.
				if (this.entityData.IdCategory == value)
					return;
		
				// ColumnChanging receives the old value because it runs before the assignment;
				// ColumnChanged below receives the new one.
				OnColumnChanging(ResourcePerCategoryColumn.IdCategory, this.entityData.IdCategory);
				this.entityData.IdCategory = value;
				// Keeps the key object in step with the column; the EntityId getter creates the
				// key on first use.
				this.EntityId.IdCategory = value;
				// Only Unchanged moves to Changed; Added and any other state is kept.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ResourcePerCategoryColumn.IdCategory, this.entityData.IdCategory);
				this.OnPropertyChanged("IdCategory");
			}
		}
		
		/// <summary>
		///		Gets or sets the original IdCategory property.
		///		Initial Value: (0).
		///		Nullable: (false)
		/// </summary>
		/// <value>This type is Int32.</value>
		[Browsable(false)]
		public virtual Int32 OriginalIdCategory
		{
			get { return this.entityData.OriginalIdCategory; }
			set { this.entityData.OriginalIdCategory = value; }
		}
		#endregion
		
		#region IdResource

		/// <summary>
		///		Gets or sets the IdResource property.
		///		Initial Value: (0).
		///		Nullable: (false)
		/// </summary>
		/// <value>This type is Int32.</value>
		[DataObjectField(true, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual Int32 IdResource
		{
			get { return this.entityData.IdResource; }

			set
			{
				if (this.entityData.IdResource == value)
					return;
		
				OnColumnChanging(ResourcePerCategoryColumn.IdResource, this.entityData.IdResource);
				this.entityData.IdResource = value;
				this.EntityId.IdResource = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ResourcePerCategoryColumn.IdResource, this.entityData.IdResource);
				this.OnPropertyChanged("IdResource");
			}
		}
		
		/// <summary>
		///		Gets or sets the original IdResource property.
		///		Initial Value: (0).
		///		Nullable: (false)
		/// </summary>
		/// <value>This type is Int32.</value>
		[Browsable(false)]
		public virtual Int32 OriginalIdResource
		{
			get { return this.entityData.OriginalIdResource; }
			set { this.entityData.OriginalIdResource = value; }
		}
		#endregion
		#region IdCategorySource
		
		/// <summary>
		///		Gets or sets the IdCategorySource property.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[XmlIgnore]
		[Browsable(false)]
		public virtual Category IdCategorySource
		{
			get { return this.entityData.IdCategorySource; }
			set { this.entityData.IdCategorySource = value; }
		}
		#endregion
		#region IdResourceSource
		
		/// <summary>
		///		Gets or sets the IdResourceSource property.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[XmlIgnore]
		[Browsable(false)]
		public virtual Resource IdResourceSource
		{
			get { return this.entityData.IdResourceSource; }
			set { this.entityData.IdResourceSource = value; }
		}
		#endregion
		#endregion
		#region Validate

		/// <summary>
		/// Adds validation rules for this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		#region Data Properties
		#region TableName
		/// <summary>
		/// Gets the tableName property.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "ResourcePerCategory";}
		}
		#endregion
		
		#region TableColumns
		/// <summary>
		/// Gets  the table columns.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			// A new array is returned on each call, so a caller that changes it does not affect
			// later calls.
			get { return new string[] {"idCategory","idResource"}; }
		}
		#endregion

		#endregion
		#region Events

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs after AddNew and before EndEdit. Provides an opportunity to cancel the AddNew.
		/// </summary>
		[field:NonSerialized]
		public event ResourcePerCategoryBase.CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!this.SuppressEntityEvents)
			{
				// Copying the handler to a local first means an unsubscribe after the null check
				// cannot leave a null delegate to invoke.
				ResourcePerCategoryBase.CancelAddNewEventHandler handler = this.CancelAddNew;
				if (null != handler) handler(this, EventArgs.Empty);
			}
		}
		
		#region IEditableObject Members
		
		void IEditableObject.BeginEdit()
		{
			// Later BeginEdit calls during the same edit are ignored, so only the first snapshot
			// is kept.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as ResourcePerCategoryEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The backup object itself becomes the live data; it is not copied again.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
		
				// A row added through data binding and then cancelled is taken out of its parent
				// collection.
				if (bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						parentCollection.Remove((ResourcePerCategory)this);
					}
				}
			}
		}
		#endregion
		
		#region IEditableObject Members
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
		
				// State changes only if IsDirty: a binding-added row becomes Added, and an
				// Unchanged row becomes Changed.
				if (this.IsDirty)
				{
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared whether or not anything was dirty, so a later CancelEdit no longer
				// removes the row.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get {return this.parentCollection;}
			// Any value that is not a TList<ResourcePerCategory> is stored as null.
			set {this.parentCollection = value as TList<ResourcePerCategory>;}
		}
		#endregion

  

		#region OnChanged/OnChanging
		
		private void OnEntityChanged()
		{
			// The parent is told about changes only outside an edit, when events are not
			// suppressed, and when a parent exists.
			if (!this.SuppressEntityEvents
		        && !this.inTxn
				&& this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as ResourcePerCategory);
			}
		}
		#endregion
		#endregion

		#region Public Methods
		#region Copy
		
		/// <summary>
		/// Returns a copy of the current entity.
		/// </summary>
		public virtual ResourcePerCategory Copy()
		{
			var copy = new ResourcePerCategory();
	
			// With events suppressed, the setters below raise no column events and notify no
			// parent.
			copy.SuppressEntityEvents = true;
			copy.IdCategory = this.IdCategory;
			copy.OriginalIdCategory = this.OriginalIdCategory;
			copy.IdResource = this.IdResource;
			copy.OriginalIdResource = this.OriginalIdResource;
			// MakeCopyOf returns null for null, so an empty navigation property stays null on the
			// copy.
			copy.IdCategorySource = MakeCopyOf(this.IdCategorySource) as Category;
			copy.IdResourceSource = MakeCopyOf(this.IdResourceSource) as Resource;
			// State is assigned after the setters, so the copy ends in the source's state whatever
			// the setters did to it.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		#endregion
		#region Clone
		/// <summary>
		/// Returns a clone of the current entity.
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}
		#endregion
		#region MakeCopyOf
		/// <summary>
		/// Returns a copy of the specified object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null gives null; an object that is not ICloneable throws NotSupportedException.
			if (x == null)
				return null;
			if (x is ICloneable)
				return ((ICloneable)x).Clone();	
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Returns a deep copy of the current entity.
		/// </summary>
		public virtual ResourcePerCategory DeepCopy()
		{
			return EntityHelper.Clone<ResourcePerCategory>(this as ResourcePerCategory);
		}
		#endregion

		#region CancelChanges
		/// <summary>
		/// Undo all changes made to the entity since the previous commit/AcceptChanges operation.
		/// </summary>		
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Any pending edit is ended first, so its backup cannot be put back afterwards.
			obj.CancelEdit();
			// Without a snapshot (AcceptChanges never ran) entityData is kept.
			if (this._originalData != null)
				this.entityData = _originalData.Clone() as ResourcePerCategoryEntityData;
		}
		#endregion
		
		#region AcceptChanges
		/// <summary>
		/// Commits all the changes made to this entity since the last time AcceptChanges was called.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
		
			_originalData = null;
			// A copy is stored, so later edits to entityData do not alter the snapshot.
			_originalData = entityData.Clone() as ResourcePerCategoryEntityData;
		}
		#endregion

		#region Properties Changed Status Methods
		
		/// <summary>
		/// Returns true if the specified "property" is different from its value when the entity was last queried.
		/// </summary>
		/// <param name="column">Specifies the property to check.</param>
		/// <returns>True if the specified "property" is different from its value when the entity was last queried.</returns>
		public bool IsPropertyChanged(ResourcePerCategoryColumn column)
		{
			// Reads _originalData, which only AcceptChanges sets. An unknown column returns false.
			switch (column)
			{
				case ResourcePerCategoryColumn.IdCategory:
					return this.entityData.IdCategory != this._originalData.IdCategory;
				case ResourcePerCategoryColumn.IdResource:
					return this.entityData.IdResource != this._originalData.IdResource;
				default:
					return false;
			}
		}
		#endregion
		#endregion
		
		#region HasDataChanged
		/// <summary>
		///  Returns true if the any of the properties of the entity has changed.
		/// </summary>
		/// <returns>True when the any of the properties of the entity has changed.</returns>
		public bool HasDataChanged()
		{
			bool _dataChanged = false;
			_dataChanged = _dataChanged || this.entityData.IdCategory != this._originalData.IdCategory;
			_dataChanged = _dataChanged || this.entityData.IdResource != this._originalData.IdResource;
			return (_dataChanged);
		}
		#endregion
		
		#region Equals Methods
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">An System.Object to compare with this instance.</param>
		/// <returns>This method returns true if the obj parameter is of the same type and all property values match.</returns>
		public override bool Equals(Object Object1)
		{
			// Only the key columns are compared, and the type test is against the base class.
			return (Object1 != null) && Object1 is ResourcePerCategoryBase && Equals(this, (ResourcePerCategoryBase)Object1);
		}
		
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode()
		{
			int _hashCode = 0;
			// Int32 hashes are their own values, so XOR of keys: (1,2) and (2,1) both give 3, and
			// (5,5) gives 0.
			_hashCode = _hashCode ^ IdCategory.GetHashCode();
			_hashCode = _hashCode ^ IdResource.GetHashCode();
			return _hashCode;
		}

		/// <summary>
		/// Compares the current instance with another object of the same type, returns a value that indicates whether the values of the two object instances are equal.
		/// </summary>
		/// <param name="toObject">The object to compare to.</param>
		/// <returns>This method returns true if the values of the two object instances are equal.</returns>
		public virtual bool Equals(ResourcePerCategoryBase toObject) 
		{
			if (toObject == null)
				return false;

			return Equals(this, toObject);
		}

		/// <summary>
		/// Compares the current instance with another object of the same type, returns a value that indicates whether the values of the two object instances are equal.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The other object to compare to.</param>
		/// <returns>A value that indicates whether the values of the two object instances are equal.</returns>
		public static bool Equals(ResourcePerCategoryBase Object1, ResourcePerCategoryBase Object2) 
		{
			if (Object1 == null && Object2 == null)
				return true;

			// True when exactly one side is null; the both-null case has already returned.
			if (Object1 == null ^ Object2 == null)
				return false;

			bool _equals = true;
		
			if (Object1.IdCategory != Object2.IdCategory)
			{
				_equals = false;
			}
			
			if (Object1.IdResource != Object2.IdResource)
			{
				_equals = false;
			}
			return _equals;
		}
		#endregion
		
		#region ToString Methods
		/// <summary>
		/// Returns the value of this instance of the ResourcePerCategory class.
		/// </summary>
		/// <returns>The value of this instance of the ResourcePerCategory class.</returns>
		public override string ToString()
		{
		 	// The type's full name comes first, then one line per key, e.g.
		 	// "obtenia.Entities.ResourcePerCategory", "- IdCategory: 3", "- IdResource: 7", with each
		 	// line ending in a newline.
		 	return string.Format(CultureInfo.InvariantCulture, "{3}{2}- IdCategory: {0}{2}- IdResource: {1}{2}",
				this.IdCategory,
				this.IdResource,
				Environment.NewLine,
				GetType());
		} 
		#endregion
		
		#region OnColumnChanging

		/// <summary>
		///		Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">A <see cref="ResourcePerCategoryColumn"/> value.</param>
		public void OnColumnChanging(ResourcePerCategoryColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		/// <summary>
		///		Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">A <see cref="ResourcePerCategoryColumn"/> value.</param>
		public void OnColumnChanged(ResourcePerCategoryColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">A <see cref="ResourcePerCategoryColumn"/> value.</param>
		/// <param name="value">The proposed new <see cref="System.Object"/> for the column.</param>
		public void OnColumnChanging(ResourcePerCategoryColumn column, object value)
		{
			// A tracked entity that is not Added is removed from EntityManager by its tracking key
			// before the change when TrackChangedEntities is off.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.entityTrackingKey);
			}
			
			if (!this.SuppressEntityEvents)
			{
				ResourcePerCategoryEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new ResourcePerCategoryEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">A <see cref="ResourcePerCategoryColumn"/> value.</param>
		/// <param name="value">The new <see cref="System.Object"/> in the column.</param>
		public void OnColumnChanged(ResourcePerCategoryColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				ResourcePerCategoryEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new ResourcePerCategoryEventArgs( column, value));
				}
				// Runs only when events are not suppressed, so a suppressed change never reaches
				// the parent collection.
				OnEntityChanged();
			}
		}
		
		#endregion
		
		#region IComponent member

		private ISite _site;
		
		[Browsable(false)]
		[XmlIgnore]
		[SoapIgnore]
		public ISite Site 
		{
			get { return this._site; }
			set { this._site = value; }
		}
		
		[NonSerialized]
		private EventHandler disposed;
		

		public event EventHandler Disposed
		{
			add { this.disposed += value; }
			remove { this.disposed -= value; }
		}
		
		public virtual void Dispose() 
		{
		    // The parent reference is dropped before Disposed is raised.
		    this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				EventHandler handler = this.disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		
		#endregion

		#region IEntityId<ResourcePerCategoryKey> Members
		
		private ResourcePerCategoryKey _entityId;
		
		[XmlIgnore]
		public virtual ResourcePerCategoryKey EntityId
		{
			get
			{
				if (this._entityId == null)
				{
					// The key is created on first use from this entity's current values.
					this._entityId = new ResourcePerCategoryKey(this);
				}
				return this._entityId;
			}
			set
			{
				// An assigned key is rebound to this entity; assigning null makes the next get
				// create a new key.
				if (value != null) value.Entity = this;
				this._entityId = value;
			}
		}
		#endregion
		
		#region IEntity Members
		
		#region IEntity Properties
		
		/// <summary>
		/// Gets or sets the EntityState property.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			// State is held in entityData, so CancelEdit and CancelChanges restore it along with
			// the columns.
			get {return entityData.EntityState;}
			set {this.entityData.EntityState = value;}
		}
		
		/// <summary>
		/// Gets or sets the EntityTrackingKey property.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the ids at first use, e.g. "ResourcePerCategory|3|7", and
				// cached; later id changes do not rebuild it.
				if (entityTrackingKey == null)
				{
					entityTrackingKey = new StringBuilder("ResourcePerCategory")
					.Append("|").Append( IdCategory.ToString())
					.Append("|").Append( IdResource.ToString()).ToString();
				}
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the cached key cannot be cleared through this setter.
				if (value != null)
				{
					entityTrackingKey = value;
				}
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
