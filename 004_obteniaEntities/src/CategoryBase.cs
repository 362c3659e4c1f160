using System;
using System.Xml.Serialization;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Collections;
using System.Security.Permissions;
using System.Collections.Generic;


namespace obtenia.Entities
{	
	///<summary>
	/// This class is the base class for the Category class as is part
	///	of the obtenia.Entities.EntityLayer
	///</summary>
	[Serializable]
	[System.ComponentModel.DataObject]	
	[CLSCompliant(true)]	
	public abstract partial class CategoryBase : EntityBase, ICategory, IEntityId<obtenia.Entities.CategoryKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		 
#region Variable Declarations

		// Variable declarations
		private CategoryEntityData entityData;
		private CategoryEntityData _originalData;		
		private CategoryEntityData backupData = null;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent list. CancelEdit then cannot
		/// remove it, and OnEntityChanged has no list to notify.
		/// </summary>
		[NonSerialized] private TList<Category> parentCollection;
		private bool inTxn = false;		
		#endregion

		#region Event Code

		#region ColumnChanged EventHandler		
		/// <summary>
		/// Handlers are kept out of serialization, so subscribers are not carried along with the
		/// entity.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event CategoryEventHandler ColumnChanging;
		[field:NonSerializedAttribute()]
		public event CategoryEventHandler ColumnChanged;
		#endregion	
			
		#endregion
		
		
		#region Constructors

		///<summary>
		/// Creates a new <see cref="CategoryBase"/> instance.
		///</summary>
		public CategoryBase()
		{
			entityData = new CategoryEntityData();
			backupData = null;
		}
		
		///<summary>
		/// Creates a new <see cref="CategoryBase"/> instance.
		///</summary>
		public CategoryBase(System.Int32 id, System.Int32 idLabel, System.Nullable<System.Int32> parentId)
		{
			entityData = new CategoryEntityData();
			backupData = null;

			// Goes through the property setters, so change events fire and EntityId follows the
			// Id. The state stays Added.
			this.Id = id;
			this.IdLabel = idLabel;
			this.ParentId = parentId;
		}
		
		///<summary>
		/// Creates a new <see cref="Category"/> instance.
		///</summary>		
		public static Category CreateCategory(System.Int32 id, System.Int32 idLabel, System.Nullable<System.Int32> parentId)
		{
			// Built through the setters, as in the constructor, so the new Category is left in the
			// Added state.
			Category newCategory = new Category();
			newCategory.Id = id;
			newCategory.IdLabel = idLabel;

			newCategory.ParentId = parentId;

			return newCategory;
		}
		#endregion 
		
		#region Primary Properties
		
		// id
		/// <summary>
		/// The primary key of the table.
		///<para>
		///		This property is tracked as of this class version: [1.0.3.0].
		///	</para>		
		///</summary>
		///<remarks>
		/// This value is required to be populated in the database;
		///</remarks>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]	
		public virtual System.Int32 Id
		{
			get { return entityData.Id; }
			set
			{
				if (entityData.Id != value)
				{
					// Raised before the field is written and receives the old value. ColumnChanged
					// below receives the value after assignment.
					OnColumnChanging(CategoryColumn.Id, entityData.Id);
					entityData.Id = value;
					// Keeps the key object in step with the Id column, so EntityId reports the new
					// primary key.
					this.EntityId.Id = value;
					// Only Unchanged is promoted. An Added entity stays Added, so it is still
					// saved as a new row.
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(CategoryColumn.Id, entityData.Id);
					OnPropertyChanged("Id");
				}
			}
		}
		
		#endregion
		
		#region Source Properties
		
		/// <summary>
		/// This property is used to catch the "previous" value of the property
		/// that may have been only changed on the client and not on the server.
		///</summary>
		///<remarks>
		/// This value is required to be populated in the database;
		///</remarks>
		[Browsable(false)]
		public virtual System.Int32 OriginalId
		{
			get { return entityData.OriginalId; }
			set
			{
				entityData.OriginalId = value;
			}
		}		
		#endregion
		
		#region IdLabel
		/// <summary>
		/// The label of the category.
		///<para>
		///		This property is tracked as of this class version: [1.0.3.0].
		///	</para>		
		///</summary>
		///<remarks>
		/// This value is required to be populated in the database;
		///</remarks>
		[Bindable(true)]
		[Description("")]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 IdLabel
		{
			get { return entityData.IdLabel; }
			set
			{
				if (entityData.IdLabel != value)
				{
					OnColumnChanging(CategoryColumn.IdLabel, entityData.IdLabel);
					entityData.IdLabel = value;					
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(CategoryColumn.IdLabel, entityData.IdLabel);
					OnPropertyChanged("IdLabel");
				}
			}
		} //IdLabel

		#endregion
		#region ParentId
		/// <summary>
		/// The parent category.
		///<para>
		///		This property is tracked as of this class version: [1.0.3.0].
		///	</para>		
		///</summary>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int32> ParentId
		{
			get { return entityData.ParentId; }
			set
			{
				// A change is raised when the stored and new values differ in either HasValue or
				// value. For example, null to null raises nothing, while null to 0 raises a change
				// even though GetValueOrDefault gives 0 for both.
				if (entityData.ParentId != value || 
					entityData.ParentId.GetValueOrDefault() != value.GetValueOrDefault() ||
					entityData.ParentId.HasValue != value.HasValue )
				{
					OnColumnChanging(CategoryColumn.ParentId, entityData.ParentId);
					entityData.ParentId = value;					
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(CategoryColumn.ParentId, entityData.ParentId);
					OnPropertyChanged("ParentId");
				}
			}
		} //ParentId
		#endregion

		#region Source Properties
		
		
		/// <summary>
		///	Represents the entity selected from the ParentId column mapped 
		///	to the column id in the Category table.
		///</summary>
		[Bindable(true)]
		[XmlIgnore]
		[Browsable(false)]
		public virtual Category ParentIdSource
		{
			get { return entityData.ParentIdSource; }
			set { entityData.ParentIdSource = value; }
		}
		
		#endregion

		#region Source Properties
		
		
		/// <summary>
		///	Represents the entity selected from the IdLabel column mapped 
		///	to the column id in the LocalizedName table.
		///</summary>
		[Bindable(true)]
		[XmlIgnore]
		[Browsable(false)]
		public virtual LocalizedName IdLabelSource
		{
			get { return entityData.IdLabelSource; }
			set { entityData.IdLabelSource = value; }
		}
		
		#endregion

		#region ParentCollection (1:M) Category.FK_Category_Category

		/// <summary>
		/// Represents the collection of Category objects for the Category property.
		/// </summary>
		[Bindable(true)]
		public virtual TList<Category> CategoryCollection
		{
			get { return entityData.CategoryCollection; }
			set { entityData.CategoryCollection = value; }
		}

		
	
		#endregion
		#region ResourcePerCategoryCollection (1:M) Resource_per_Category.FK_Resource_per_Category_Category

		/// <summary>
		/// Represents the collection of ResourcePerCategory objects for the Category property.
		/// </summary>
		[Bindable(true)]
		public virtual TList<ResourcePerCategory> ResourcePerCategoryCollection
		{
			get { return entityData.ResourcePerCategoryCollection; }
			set { entityData.ResourcePerCategoryCollection = value; }
		}

		

		#endregion
		#region ResourceCollection_From_ResourcePerCategory (M:M) ResourcePerCategory.Resource
		 // Many to Many
		/// <summary>
		/// Represents the collection of Resource objects for the ResourceCollection property found in the dbo.Resource_per_Category table.
		/// </summary>
		[Bindable(true)]
		public virtual TList<Resource> ResourceCollection_From_ResourcePerCategory
		{
			get { return entityData.ResourceCollection_From_ResourcePerCategory; }
			set { entityData.ResourceCollection_From_ResourcePerCategory = value; }
		}
		#endregion		
			
		#region AddValidationRules
		/// <summary>
		/// Validation rules for the Category object.
		///</summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		
#region Table Meta Data

		///<summary>
		/// Returns the real name of the table that this object maps to in the database.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Category"; }
		}
		
		///<summary>
		///	Contains a listing of each table column that this entity class maps to.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// A new array is returned on each read, so callers may change it without affecting
				// this entity.
				return new string[] {"id", "idLabel", "parentId"};
			}
		}
#endregion

		#region IBindingList Members
		#region AddingNew Event
		public event CancelAddNewEventHandler CancelAddNew;
		
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		public void OnCancelAddNew()
		{
			// Not raised while entity events are suppressed.
			if (!SuppressEntityEvents)
			{
				if (CancelAddNew != null)
					CancelAddNew(this, System.EventArgs.Empty);
			}
		}
		#endregion
		#endregion

		#region IEditableObject Implementation
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a backup. Nested calls while an edit is open are
				// ignored, so CancelEdit always returns to the state at the first BeginEdit.
				this.backupData = entityData.Clone() as CategoryEntityData;
				inTxn = true;
			}
		}// end method
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Swaps the whole data object back, which restores state and collections as well
				// as the column values.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row that binding added and that was never committed through EndEdit is removed
				// from its list on cancel, which undoes the add.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((Category) this);
				}// end if
			}
		}// end method
		
		void System.ComponentModel.IEditableObject.EndEdit() 
		{
			if (this.inTxn)
			{
				this.backupData = null;
				#region Added State Detection 
				// Only a dirty entity changes state. A binding-new row becomes Added, and an
				// Unchanged row becomes Changed. A row already Added or Changed keeps its state.
				if (this.IsDirty)
				{
					if (this.bindingIsNew == true)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}// end if
				#endregion
				// Cleared whether or not the entity was dirty, so a later CancelEdit does not
				// remove a row that binding has already committed.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}// end method
		#endregion
		
		#region Parent Object - For loading and saving EntityIndexes.
		/// <summary>
		/// Represents a TList&lt;Category&gt; to this instance.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<Category>; }
		}
		
		/// <summary>
		/// Method called when an indexed entity object value is accessed, modified, or deleted.
		/// </summary>
		private void OnEntityChanged()
		{
			// While an edit is open, the parent collection is not told of each change. This keeps
			// a half-finished edit out of the list's notifications.
			if (!SuppressEntityEvents && !inTxn)
			{
				if (this.parentCollection != null)
				{
					parentCollection.EntityChanged(this as Category);
				}// end if
			}// end if
		}// end method
		#endregion
		///<summary>
		/// Creates a deep copy of the current <see cref="Category"/> object
		/// of the EntityBase type to facilitate N-Tier remoting.
		/// The copy keeps the entity state of the current object.
		/// </summary>		
		/// <returns></returns>
		public virtual Category Copy()
		{
			//shallow copy entity
			Category newEntity = new Category();
			// Stops the setters in this block from raising ColumnChanging and ColumnChanged and
			// from notifying a parent collection. Events are turned back on before the copy is
			// returned.
			newEntity.SuppressEntityEvents = true;
			{
				newEntity.Id = this.Id;
				newEntity.OriginalId = this.OriginalId;
				newEntity.IdLabel = this.IdLabel;
				newEntity.ParentId = this.ParentId;
				// MakeCopyOf passes null through and throws NotSupportedException for a value that
				// does not implement ICloneable.
				newEntity.ParentIdSource = MakeCopyOf(this.ParentIdSource) as Category;
				newEntity.IdLabelSource = MakeCopyOf(this.IdLabelSource) as LocalizedName;
				// Reads through the collection properties, which create an empty list when none
				// exists. The copy therefore always holds non-null collections, unlike
				// CategoryEntityData.Clone.
				newEntity.CategoryCollection = (TList<Category>) MakeCopyOf(this.CategoryCollection);
				newEntity.ResourcePerCategoryCollection = (TList<ResourcePerCategory>) MakeCopyOf(this.ResourcePerCategoryCollection);
				newEntity.ResourceCollection_From_ResourcePerCategory = (TList<Resource>) MakeCopyOf(this.ResourceCollection_From_ResourcePerCategory);
			}
			// The setters above only promote Unchanged to Changed, and a new Category starts as
			// Added. Copying the state here makes the copy report the same state as the source,
			// for example Unchanged after a load.
			newEntity.EntityState = this.EntityState;
			newEntity.SuppressEntityEvents = false;
			return newEntity;
		}//End Copy Method
		#region ICloneable Members
		
		///<summary>
		/// Creates a deep copy of the current <see cref="Category"/> object.
		/// By calling its Copy() method.
		/// </summary>
		///<returns></returns>
		public object Clone() // ICloneable
		{
			return Copy();
		}
		
		///<summary>
		/// This is a very simple helper static function that 
		/// Makes a copy of an object type deriving ICloneable.
		/// It does so by calling <c>ICloneable.Clone()</c> method.
		/// If the input is null, then the method will return null.
		/// If the input object does not support the ICloneable interface,
		/// a <see cref="NotSupportedException"/> is thrown.
		/// </summary>
		static public object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			// Cloning is left to the object itself, so how deep the copy goes depends on that
			// type's Clone.
			if (x is System.ICloneable)
				return ((ICloneable) x).Clone();
			 throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion
		
		#region Deep Copy
		///<summary>
		/// Creates a deep copy of the current <see cref="Category"/> object.
		///</summary>
		public virtual Category DeepCopy()
		{
			return EntityHelper.Clone<Category>(this as Category);
		}//End DeepCopy Method
		#endregion
		
		#region Methods
		/// <summary>
		/// Discards any changes made to this object since it was last accessed or populated by the DAL.
		/// <para>
		///	If this object is associated with an <see cref="T:IList"/> object through
		///	the <c>ParentCollection</c> property, and if this object is a newly created object
		///	with an incomplete "transaction", then this object will be removed from the <c>IList</c> object.
		/// </para>
		/// </summary>
		public override void CancelChanges()
		{
			// Reject changes that are being currently edited by the user...
			((IEditableObject) this).CancelEdit();
			// Restores the snapshot taken by the last AcceptChanges. If AcceptChanges has never
			// run, entityData is kept. The clone keeps later edits from
			// altering the snapshot, so it can be restored again.
			if (_originalData != null) 
			{
				this.entityData = _originalData.Clone() as CategoryEntityData;
			}// end if
		}// end method		
		
		/// <summary>
		/// Accepts changes made to this object. After this method has been called, the EntityState of the object
		/// becomes <c>Unchanged</c> and the original values are reset to reflect the current value of associated properties.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Clones rather than shares entityData, so later property sets do not change the
			// snapshot that CancelChanges, IsPropertyChanged and HasDataChanged compare against.
			this._originalData = entityData.Clone() as CategoryEntityData;						
		} // End AcceptChanges
		#region Changed property methods
		///<summary>
		/// Checks whether the property was changed.
		///</summary>
		///<param name="column"></param>
		///<returns>True if the property was changed.</returns>
		public bool IsPropertyChanged(CategoryColumn column)
		{
			switch (column)
			{
				case CategoryColumn.Id:
					// Compares against the snapshot from AcceptChanges, so AcceptChanges must have
					// run before this is called. Columns without a case report false.
					return entityData.Id != this._originalData.Id;
				case CategoryColumn.IdLabel:
					return entityData.IdLabel != this._originalData.IdLabel;
				case CategoryColumn.ParentId:
					return entityData.ParentId != this._originalData.ParentId || entityData.ParentId.GetValueOrDefault() != this._originalData.ParentId.GetValueOrDefault() || entityData.ParentId.HasValue != this._originalData.ParentId.HasValue;
				default:
					return false;
			}
		} // End IsPropertyChanged method
		/// <summary>
		/// Checks to see if ANY of the properties were changed.
		/// </summary>
		/// <returns><c>true</c> if the object's data was changed</returns>
		public bool HasDataChanged()
		{
			bool retResult = false;
			// Needs the same AcceptChanges snapshot as IsPropertyChanged. The ParentId test uses
			// the same rule as the ParentId setter.
			retResult = retResult || entityData.Id != this._originalData.Id ;
			retResult = retResult || entityData.IdLabel != this._originalData.IdLabel ;
			retResult = retResult || entityData.ParentId != this._originalData.ParentId || entityData.ParentId.GetValueOrDefault() != this._originalData.ParentId.GetValueOrDefault() || entityData.ParentId.HasValue != this._originalData.ParentId.HasValue;
			return retResult;
		} // End HasDataChanged method

		#endregion Changed property methods
		
		
		#region Comparision static methods		
		/// <summary>
		/// Determines whether the specified object is equal to the current instance,
		/// field by field.
		/// </summary>
		/// <param name="Object1">An System.Object to compare with this instance.</param>
		/// <returns></returns>
		public override bool Equals(System.Object Object1)
		{
			// Any CategoryBase compares field by field on Id, IdLabel and ParentId. Source
			// entities and collections are not compared.
			if (Object1 is CategoryBase)
				return ((Equals(this, (CategoryBase)Object1)) ? true : false);
			else
				return false;
		} // End Equals method
		
		public override int GetHashCode()
		{
			// Uses the same three fields as the static Equals, so equal entities hash the same. A
			// null ParentId hashes as the empty string. Int32 hashes are the value itself, so Id 3
			// and IdLabel 3 cancel to 0 before the ParentId term.
			return this.Id.GetHashCode()^
				this.IdLabel.GetHashCode()^
				(this.ParentId == null ? string.Empty : this.ParentId.ToString()).GetHashCode();
		} // End GetHashCode method
		
		/// <summary>
		/// <note>
		/// This method will return true only if the two objects being compared
		/// match meticulously.
		/// </note>
		/// <note>
		/// This does NOT compare objects based on hierarchial object equivelance.. but rather,
		/// are the two object  instances the same on a field by field comparison.
		/// </note>
		/// </summary>
		public virtual bool Equals(CategoryBase toObject)
		{
			if (toObject == null) {
			   return false;
			}
			return Equals(this, toObject);
		} // End Equals method

		public static bool Equals(CategoryBase Object1, CategoryBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null) {
				return (true);
			}
			
			// one or the other is null, but no both
			if ((Object1 == null) ^ (Object2 == null)) {
				return (false);
			}
			
			bool bEquals = true;

			if (Object1.Id != Object2.Id) bEquals = false;
			if (Object1.IdLabel != Object2.IdLabel) bEquals = false;
			// The lifted != already treats null and a value as different. The inner tests then
			// clear bEquals when either side is null or the values differ.
			if (Object1.ParentId != Object2.ParentId) {
				 	if (Object1.ParentId == null || Object2.ParentId == null) { 
				  		bEquals = false;
			   		}
			   	else if ( (Object1.ParentId != null && Object2.ParentId != null)
				  		&&
				  		(Object1.ParentId != Object2.ParentId || !(Object1.ParentId.HasValue == Object2.ParentId.HasValue)) 
				  		) 
				  		{
				  		bEquals = false;
				  }
			}
			return bEquals;
		} // End Equals method		
		#endregion
		#endregion Methods

		#region Site

		private ISite _site = null;
		
		/// <summary>
		/// The site of the component.
		/// </summary>
 		[SoapIgnore, Browsable(false), XmlIgnore]
		public ISite Site
		{
			get
			{
				return this._site;
			}
			set
			{
				_site = value;
			}
		}
		#endregion

		#region IDisposable Members

		///<summary>
		/// Event handler for that subscribes to component eventing.
		///</summary>
		[field:NonSerializedAttribute()]
        public event EventHandler Disposed;
		
        /// <summary>
        /// Disposes all custom table data members, and releases all the table.
        /// </summary>
		public virtual void Dispose()
		{
			// The parent list is released before Disposed is raised.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}		

        /// <summary>
        /// Disposes all custom table data members, and releases all the table.
        /// </summary>
		protected virtual void Dispose(bool disposing) 
		{
			// Disposed is raised only on the disposing path, which Dispose() always takes.
			if (disposing)
            {
				if (Disposed != null)
				{
                    Disposed(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		#region IEntityId Interface Members 
		private obtenia.Entities.CategoryKey _entityId;
		/// <summary>
		/// Access to PK Id for the Entity.
		/// </summary>
		[XmlIgnore]
		public virtual obtenia.Entities.CategoryKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// Created lazily and bound to this entity, so the setters can update it before
					// anything else reads it.
					_entityId = new CategoryKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Points the key back at this entity so the key and its entity stay paired.
					value.Entity = this;
				}	
				_entityId = value;	     
			}
		}
		#endregion
		#region IEntityState Interface Members 
		/// <summary>
		/// Gets the current state of this entity's object graph.
		/// </summary>
		[Browsable(false),XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		#region IEntityTrackingKey Interface Memebers
		/// <summary>
		/// Gets or sets the key to be used when tracking the entity (to allow duplicates in the EntityTrackingCache)
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
				{
					// Built once from the Id at first read and then cached. For example, Id 42
					// gives "Category|42". A later Id change does not alter the cached key.
					this.entityTrackingKey = new StringBuilder("Category").Append("|").Append(this.Id.ToString()).ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so once the key is set or built it cannot be reset to
				// rebuild from a new Id.
				if (value != null)
				{
					this.entityTrackingKey = value;	
				}
			}
		}
		#endregion		
		///<summary>
		/// Returns the name of your table as well as the key/value pairs for each property in your class..
		/// Good for debugging purposes.
		///</summary>
		///<returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// The type name comes first, and each field is followed by a new line. A null ParentId
			// prints as empty. The invariant culture keeps the number format the same on every
			// machine.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- Id: {0}{3}- IdLabel: {1}{3}- ParentId: {2}{3}", this.Id, this.IdLabel, this.ParentId == null ? string.Empty : this.ParentId.ToString(), System.Environment.NewLine, this.GetType());			
		} // End ToString method
		
		#region OnChanged and OnChanging Event Triggers
		///<summary>
		/// Method that raises the <c>OnColumnNameChanging</c> event.
		///</summary>
		///<param name="column"><see cref="CategoryColumn"/> to raise the event for.</param>
		public void OnColumnChanging(CategoryColumn column)
		{
			// These overloads pass null as the value to the event arguments.
			OnColumnChanging(column, null);
		}
		///<summary>
		/// Method that raises the <c>OnColumnNameChanged</c> event.
		///</summary>
		///<param name="column"><see cref="CategoryColumn"/> to raise the event for.</param>
		public void OnColumnChanged(CategoryColumn column)
		{
			OnColumnChanged(column, null);
		}
			
		///<summary>
		/// Method that raises the <c>OnColumnNameChanging</c> event.
		///</summary>
		///<param name="column"><see cref="CategoryColumn"/> to raise the event for.</param>
		///<param name="value">Original value of the column.</param>
		public void OnColumnChanging(CategoryColumn column, object value)
		{
			// A tracked entity that is not Added is dropped from the tracking cache on its first
			// change when changed entities are not tracked. This happens even when entity events
			// are suppressed.
			if (IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(entityTrackingKey);
			}		
			if (!SuppressEntityEvents)
			{
				CategoryEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new CategoryEventArgs(column, value));
				}
			}			
		}
			
		///<summary>
		/// Method that raises the <c>OnColumnNameChanged</c> event.
		///</summary>
		///<param name="column"><see cref="CategoryColumn"/> to raise the event for.</param>
		///<param name="value">Original value of the column.</param>
		public void OnColumnChanged(CategoryColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				CategoryEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new CategoryEventArgs(column, value));
				}
				// The parent collection is notified only when events are not suppressed, and
				// OnEntityChanged also skips it while an edit is open.
				this.OnEntityChanged(); //Added to propagate 'Dirty' property.
			}			
		}
		#endregion		
	
	
		#region EntityData class
		
		[EditorBrowsable(EditorBrowsableState.Never), Serializable()]
		protected internal class CategoryEntityData: ICloneable
		{
			#region ICloneable Members
			
			///<summary>
			/// This member is required by the ICloneable interface,
			/// and not intended to be used directly,
			/// as it does not make a "true shallow copy", instead use the Copy() function
			/// to generate actual copies of the table data.
			///</summary>
			///<returns></returns>
			public object Clone() // ICloneable
			{
				// Copies the value fields directly. Source entities and loaded collections are
				// cloned only when present.
				CategoryEntityData copy = new CategoryEntityData();
				#region Shallow
				copy.Id = this.Id;
				copy.OriginalId = this.OriginalId;
				copy.IdLabel = this.IdLabel;
				copy.ParentId = this.ParentId;
				
				if (this.ParentIdSource != null)
				{
					copy.ParentIdSource = CategoryBase.MakeCopyOf(this.ParentIdSource) as Category;									
				}			
				if (this.IdLabelSource != null)
				{
					copy.IdLabelSource = CategoryBase.MakeCopyOf(this.IdLabelSource) as LocalizedName;									
				}
				
				// Tests the backing fields rather than the collection properties, because those
				// getters would create empty lists. A collection that was never loaded stays null
				// in the copy and is still created lazily on first read.
				if (this.categoryParentId != null)
				{
					copy.CategoryCollection = (TList<Category>) CategoryBase.MakeCopyOf(this.CategoryCollection);
				} 
				
				if (this.resourcePerCategoryIdCategory != null)
				{
					copy.ResourcePerCategoryCollection = (TList<ResourcePerCategory>) CategoryBase.MakeCopyOf(this.ResourcePerCategoryCollection);
				} 
				
				if (this.resourceCollectionFromResourcePerCategory != null)
				{
					copy.ResourceCollection_From_ResourcePerCategory = (TList<Resource>) CategoryBase.MakeCopyOf(this.ResourceCollection_From_ResourcePerCategory);
				} 
				#endregion Shallow
				
				// The state travels with the data, so restoring a backup or snapshot also restores
				// the EntityState it had then.
				copy.EntityState = this.EntityState;
				return copy;
			}// end clone
		
			#endregion ICloneable Members
			
			#region Entity Properties
			
			public System.Int32 Id;
			
			public System.Int32 OriginalId;
			
			public System.Int32 IdLabel;
			
			private Category _parentIdSource;
			
			private LocalizedName _idLabelSource;
			
			#endregion

			#region Source Property Members 
	
			///<summary>
			///	Represents the entity selected from the ParentId column mapped 
			///	to the column id in the Category table.
			///</summary>
			[Browsable(false), XmlIgnore()]
			public virtual Category ParentIdSource
			{
				get { return _parentIdSource; }
				set { _parentIdSource = value; }
			}
	
			///<summary>
			///	Represents the entity selected from the IdLabel column mapped 
			///	to the column id in the LocalizedName table.
			///</summary>
			[Browsable(false), XmlIgnore()]
			public virtual LocalizedName IdLabelSource
			{
				get { return _idLabelSource; }
				set { _idLabelSource = value; }
			}
			#endregion
			
			#region Child Property Members
			private TList<Category> categoryParentId;
	
			#region CategoryCollection (1:M) Category.FK_Category_Category

			/// <summary>
			/// Represents the collection of Category objects for the Category property.
			/// </summary>
			public TList<Category> CategoryCollection
			{
				get
				{ 
					if (this.categoryParentId == null)
					{
						this.categoryParentId = new TList<Category>();
					}
					return this.categoryParentId; 
				}
				set { this.categoryParentId = value; }
			}
	
			#endregion

			private TList<ResourcePerCategory> resourcePerCategoryIdCategory;
	
			#region ResourcePerCategoryCollection (1:M) Resource_per_Category.FK_Resource_per_Category_Category

			/// <summary>
			/// Represents the collection of ResourcePerCategory objects for the Category property.
			/// </summary>
			public TList<ResourcePerCategory> ResourcePerCategoryCollection
			{
				get
				{ 
					if (this.resourcePerCategoryIdCategory == null)
					{
						this.resourcePerCategoryIdCategory = new TList<ResourcePerCategory>();
					}
					return this.resourcePerCategoryIdCategory; 
				}
				set { this.resourcePerCategoryIdCategory = value; }
			}
	
			#endregion

			private TList<Resource> resourceCollectionFromResourcePerCategory;
	
			#region ResourceCollection_From_ResourcePerCategory (M:M) dbo.Resource_per_Category.Resource

			/// <summary>
			/// Represents the collection of Resource objects for the ResourceCollection property found in the dbo.Resource_per_Category table.
			/// </summary>
			public TList<Resource> ResourceCollection_From_ResourcePerCategory
			{
				get
				{ 
					if (this.resourceCollectionFromResourcePerCategory == null)
					{
						this.resourceCollectionFromResourcePerCategory = new TList<Resource>();
					}
					return this.resourceCollectionFromResourcePerCategory; 
				}
				set { this.resourceCollectionFromResourcePerCategory = value; }
			}
	
			#endregion

			#endregion
			
			#region IEntityState Interface Members 
			/// <summary>
			/// Fresh data starts as Added, so a newly built entity is treated as a new row until
			/// AcceptChanges or a loader changes the state.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			/// <summary>
			///	Represents the current status of the object.
			/// <para>Added entity states will cause you to persist this data by calling <c>DataProvider.Save</c> method.</para>
			/// <para>Changed entity states will cause you to persist this data by calling <c>DataProvider.Save</c> method.</para>
			/// <para>Unchanged entity states will cause you to refresh current object data by calling <c>DataProvider.Refresh</c> method.</para>
			/// <para>Deleted entity states will cause you to destroy this data by calling <c>DataProvider.Delete</c> method.</para>
			/// </summary>
			[Browsable(false),XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			#endregion
			/// <summary>
			/// The parent category id.
			/// </summary>
			public System.Nullable<System.Int32> ParentId = null;
			
			public CategoryEntityData()
			{}
		} // End Class
		
		
		#endregion EntityData class
	} // End Class

	#region CategoryEventArgs

	///<summary>
	/// Provides data for the <see cref="Category.ColumnChanged"/> or <see cref="Category.ColumnChanging"/> events.
	///</summary>
	public class CategoryEventArgs : System.EventArgs
	{
		private CategoryColumn column;
		private object value;

		///<summary>
		/// Initializes a new instance of the <see cref="CategoryEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="CategoryColumn"/> object that specifies the name of the column that triggered the event.</param>
		public CategoryEventArgs(CategoryColumn column)
		{
			this.column = column;
		}//End Constructor

		///<summary>
		/// Initializes a new instance of the <see cref="CategoryEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="CategoryColumn"/> object that specifies the name of the column that triggered the event.</param>
		/// <param name="value">A cloned copy of the value stored by the column that triggered the event.</param>
		public CategoryEventArgs(CategoryColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}//End Constructor

		///<summary>
		/// A <see cref="CategoryColumn"/> object that specifies the name of the column that triggered the event.
		///</summary>
		///<value>A <see cref="CategoryColumn"/> object that specifies the name of the column that triggered the event.</value>
		public CategoryColumn Column
		{
			get
			{
				return this.column;
			}
		}//End Property
		
		
		///<summary>
		/// A cloned copy of the value stored by the column that triggered the event.
		///</summary>
		///<value>A cloned copy of the value stored by the column that triggered the event.</value>
		public object Value
		{
			get
			{
				return this.value;
			}
		}//End Property
	}//End Class
	#endregion

	#region CategoryComparer
	
	///<summary>
	/// Compares two <see cref="Category"/> objects by a chosen column.
	///</summary>
	public class CategoryComparer : System.Collections.Generic.IComparer<Category>
	{
		private CategoryColumn whichComparison;
		
		public CategoryComparer()
		{
			
		} // End
		
		public CategoryComparer(CategoryColumn column)
		{
			this.whichComparison = column;
		} // End

		#region IComparable Members
		public bool Equals(Category a, Category b) 
		{
			// Two categories count as equal here when Compare returns 0 for the chosen column
			// alone.
			return (this.Compare(a, b) == 0);
		} // End		
		
		public int GetHashCode(Category entity) 
		{
			return entity.GetHashCode();
		} // End
		
		public  int Compare(Category a, Category b)
		{
			// Passes the name of the chosen enum member to EntityPropertyComparer. The default
			// constructor leaves whichComparison at the enum's zero value.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);
		} // End

		/// <summary>
		/// Property for setting the <see cref="T:obtenia.Entities.CategoryColumn"/> for comparing.
		/// </summary>
		public CategoryColumn WhichComparison 
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		} // End 
		#endregion
	} // End
	#endregion
} // end namespace
