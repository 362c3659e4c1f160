using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;

using obtenia.Entities.Validation;
using obtenia.Entities.Mapping;


namespace obtenia.Entities
{
	#region ImportBase
	
	///	<summary>
	///		This class is the base class for the Import class.
	///		This class is serializable and cloneable, but not comparable.
	///	</summary>
	///	<remarks>
	///		This class is generally always used as an in-memory representive of the
	///		data contained in the datastore. The object can be modified and can then
	///		be persisted (re-saved back in the database).
	///	</remarks>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract partial class ImportBase : obtenia.Entities.EntityBase, IImport, obtenia.Entities.IEntityId<ImportKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		#region Event
		///<summary>
		///See <see cref="ImportColumn.ColumnChanging"/> for documentation reference.
		///</summary>
		///<remarks>
		///See <see cref="ImportColumn.ColumnChanging"/> for documentation reference.
		///</remarks>
		[NonSerialized]
		private ImportEventHandler columnChanging;
		
		///<summary>
		///See <see cref="ImportColumn.ColumnChanging"/> for documentation reference.
		///</summary>
		public event ImportEventHandler ColumnChanging
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				columnChanging += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				columnChanging -= value;
			}
		}//ectg

		///<summary>
		///see <see cref="ImportColumn.ColumnChanged"/> for documentation reference.
		///</summary>
		///<remarks>
		///see <see cref="ImportColumn.ColumnChanged"/> for documentation reference.
		///</remarks>
		[NonSerialized]
		private ImportEventHandler columnChanged;
		
		///<summary>
		///see <see cref="ImportColumn.ColumnChanged"/> for documentation reference.
		///</summary>
		public event ImportEventHandler ColumnChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				columnChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				columnChanged -= value;
			}
		}//ectg
		#endregion
		
		#region Variable Declarations
		
		/// <summary>
		/// Holds the current data of the object.
		/// </summary>
		private ImportEntityData entityData;
		
		/// <summary>
		/// Holds the data as it was when the changes were last accepted.
		/// </summary>
		private ImportEntityData _originalData;
		
		/// <summary>
		/// Holds a backup of the data while an edit is in progress.
		/// </summary>
		private ImportEntityData backupData;
		
		/// <summary>
		/// Key used to track this entity.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Holds the collection this entity belongs to.
		/// </summary>
		[NonSerialized]
		private TList<Import> parentCollection;
		
		/// <summary>
		/// True between IEditableObject.BeginEdit and EndEdit or CancelEdit; while set, column
		/// changes do not notify the parent collection.
		/// </summary>
		private bool inTxn;
	
		#endregion
			
		#region Constructors
		///<summary>
		/// Creates a new <see cref="ImportBase"/> instance.
		///</summary>		
		public ImportBase()
		{
			this.entityData = new ImportEntityData();
			this.backupData = null;
		}
		
		
		
		public ImportBase(int catid, int? resourcetype, string value, string title, string language, int? idLabel)
		{
			this.entityData = new ImportEntityData();
			this.backupData = null;

			this.Catid = catid;			
			this.Resourcetype = resourcetype;			
			this.Value = value;			
			this.Title = title;			
			this.Language = language;			
			this.IdLabel = idLabel;			
		}
		
		#endregion Constructors
		
		
		#region Factory Methods
		
		///<summary>
		/// Method to create a new instance of the <see cref="Import"/> class.
		///</summary>		
		public static Import CreateImport(int catid, int? resourcetype, string value, string title, string language, int? idLabel)
		{
			Import newImport = new Import();
			
			newImport.Catid = catid;
			newImport.Resourcetype = resourcetype;
			newImport.Value = value;
			newImport.Title = title;
			newImport.Language = language;
			newImport.IdLabel = idLabel;

			return newImport;			
		}
		
		#endregion Factory Methods

		#region Data Properties

	
		///<summary>
		/// 
		///</summary>
		/// <remarks>
		/// 
		///</remarks>
		[DescriptionAttribute("")]
		[ReadOnlyAttribute(false)]
		[DataObjectField(true, true, false)]
		[Bindable(BindableSupport.Yes)]
		public virtual int IdRow 
		{
			get
			{
				return entityData.IdRow;
			}
			
			set
			{
				if (entityData.IdRow == value)
				{
					return;
				}
				
				// The value passed is the old one, so ColumnChanging handlers see the value before
				// the change.
				OnColumnChanging(ImportColumn.IdRow, entityData.IdRow);
				
				entityData.IdRow = value;
				
				// Keeps the key object in step with the entity; the key's IdRow setter writes back
				// here, and the equality check above is what stops that round trip from recursing.
				EntityId.IdRow = value;
				
				// set the state of the object to "dirty" so that it will get saved
				// the next time the Save() method is called
				if (this.EntityState == EntityState.Unchanged)
				{	
					this.EntityState = EntityState.Changed;
				}

				// and then call ColumnChanged()
				OnColumnChanged(ImportColumn.IdRow, entityData.IdRow);

				OnPropertyChanged("IdRow");
			}
		}	
	
		///<summary>
		/// 
		///</summary>
		/// <remarks>
		/// 
		///</remarks>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual int Catid 
		{
			get
			{
				return entityData.Catid;
			}
			
			set
			{
				if (entityData.Catid == value)
				{
					return;
				}
				
				OnColumnChanging(ImportColumn.Catid, entityData.Catid);
				
				entityData.Catid = value;
				
				// set the state of the object to "dirty" so that it will get saved
				// the next time the Save() method is called
				if (this.EntityState == EntityState.Unchanged)
				{	
					this.EntityState = EntityState.Changed;
				}

				// and then call ColumnChanged()
				OnColumnChanged(ImportColumn.Catid, entityData.Catid);

				OnPropertyChanged("Catid");
			}
		}	
	
		///<summary>
		/// 
		///</summary>
		/// <remarks>
		/// 
		///</remarks>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual int? Resourcetype 
		{
			get
			{
				return entityData.Resourcetype;
			}
			
			set
			{
				if (entityData.Resourcetype == value)
				{
					return;
				}
				
				OnColumnChanging(ImportColumn.Resourcetype, entityData.Resourcetype);
				
				entityData.Resourcetype = value;
				
				// set the state of the object to "dirty" so that it will get saved
				// the next time the Save() method is called
				if (this.EntityState == EntityState.Unchanged)
				{	
					this.EntityState = EntityState.Changed;
				}

				// and then call ColumnChanged()
				OnColumnChanged(ImportColumn.Resourcetype, entityData.Resourcetype);

				OnPropertyChanged("Resourcetype");
			}
		}	
	
		///<summary>
		/// 
		///</summary>
		/// <remarks>
		/// 
		///</remarks>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 500)]
		public virtual string Value 
		{
			get
			{
				return entityData.Value;
			}
			
			set
			{
				if (entityData.Value == value)
				{
					return;
				}
				
				OnColumnChanging(ImportColumn.Value, entityData.Value);
				
				entityData.Value = value;
				
				// set the state of the object to "dirty" so that it will get saved
				// the next time the Save() method is called
				if (this.EntityState == EntityState.Unchanged)
				{	
					this.EntityState = EntityState.Changed;
				}

				// and then call ColumnChanged()
				OnColumnChanged(ImportColumn.Value, entityData.Value);

				OnPropertyChanged("Value");
			}
		}	
	
		///<summary>
		/// 
		///</summary>
		/// <remarks>
		/// 
		///</remarks>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 200)]
		public virtual string Title 
		{
			get
			{
				return entityData.Title;
			}
			
			set
			{
				if (entityData.Title == value)
				{
					return;
				}
				
				OnColumnChanging(ImportColumn.Title, entityData.Title);
				
				entityData.Title = value;
				
				// set the state of the object to "dirty" so that it will get saved
				// the next time the Save() method is called
				if (this.EntityState == EntityState.Unchanged)
				{	
					this.EntityState = EntityState.Changed;
				}

				// and then call ColumnChanged()
				OnColumnChanged(ImportColumn.Title, entityData.Title);

				OnPropertyChanged("Title");
			}
		}	
	
		///<summary>
		/// 
		///</summary>
		/// <remarks>
		/// 
		///</remarks>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 100)]
		public virtual string Language 
		{
			get
			{
				return entityData.Language;
			}
			
			set
			{
				if (entityData.Language == value)
				{
					return;
				}
				
				OnColumnChanging(ImportColumn.Language, entityData.Language);
				
				entityData.Language = value;
				
				// set the state of the object to "dirty" so that it will get saved
				// the next time the Save() method is called
				if (this.EntityState == EntityState.Unchanged)
				{	
					this.EntityState = EntityState.Changed;
				}

				// and then call ColumnChanged()
				OnColumnChanged(ImportColumn.Language, entityData.Language);

				OnPropertyChanged("Language");
			}
		}	
	
		///<summary>
		/// 
		///</summary>
		/// <remarks>
		/// 
		///</remarks>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual int? IdLabel 
		{
			get
			{
				return entityData.IdLabel;
			}
			
			set
			{
				if (entityData.IdLabel == value)
				{
					return;
				}
				
				OnColumnChanging(ImportColumn.IdLabel, entityData.IdLabel);
				
				entityData.IdLabel = value;
				
				// set the state of the object to "dirty" so that it will get saved
				// the next time the Save() method is called
				if (this.EntityState == EntityState.Unchanged)
				{	
					this.EntityState = EntityState.Changed;
				}

				// and then call ColumnChanged()
				OnColumnChanged(ImportColumn.IdLabel, entityData.IdLabel);

				OnPropertyChanged("IdLabel");
			}
		}	
		#endregion

    #region Data Methods

		#region Validation

		/// <summary>
		/// Adds validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{   
			#region property value rules

			// rule for property 'Value' that checks for a maximum string length of 500
			this.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new obtenia.Entities.Validation.CommonRules.MaxLengthRuleArgs("Value", "Value", 500));

			// rule for property 'Title' that checks for a maximum string length of 200
			this.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new obtenia.Entities.Validation.CommonRules.MaxLengthRuleArgs("Title", "Title", 200));

			// rule for property 'Language' that checks for a maximum string length of 100
			this.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new obtenia.Entities.Validation.CommonRules.MaxLengthRuleArgs("Language", "Language", 100));
			#endregion
				
		}		
		#endregion
		
		[Browsable(false), XmlIgnore()]
        public override string TableName
        {
            get { return "Import"; }
        }

		[Browsable(false), XmlIgnore()]
        public override string[] TableColumns
        {
            get
            {
                string[] columns = { 
                "idRow",
				"catid",
				"resourcetype",
				"value",
				"title",
				"language",
				"idLabel"
                 };
                return columns;
            }
        }

		#region CancelAddNew Handler

		///<summary>
		/// This delegate is called when the user adds a new row of data into
		/// a bound grid.  The method will cancel the actual AddNew method.
		///</summary>
		public delegate void CancelAddNewEventHandler( object sender, EventArgs e );
			
		///<summary>
		/// Local variable to hold the Event Handlers.
		///</summary>
		[NonSerialized]
		private CancelAddNewEventHandler cancelAddNew;

		///<summary>
		///</summary>
		public event CancelAddNewEventHandler CancelAddNew
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cancelAddNew += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cancelAddNew -= value;
			}
		}//ectg

		///<summary>
		/// call this method only if you are not suppressing events
		///</summary>
		public void OnCancelAddNew()
		{
			// check the hold events
			if (SuppressEntityEvents == false)
			{
				CancelAddNewEventHandler handler = cancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		///<summary>
		/// Begins an edit on this object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The backup is taken only on the first BeginEdit, so nested BeginEdit calls from
				// a bound grid do not overwrite the state to roll back to.
				this.backupData = entityData.Clone() as ImportEntityData;
				inTxn = true;
			}
		}// BeginEdit.


		///<summary>
		/// Discards changes made to this object since the last IEditableObject.BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the whole data object, including EntityState, as it was at BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// this is so we have an elegant way to remove cancelled items
				// that were added through a list's AddNew() method
				if (this.bindingIsNew && (this.parentCollection != null))
				{
					// A row added through a grid's AddNew and then cancelled is removed from its
					// list, so no empty record is left behind to be saved.
					this.parentCollection.Remove(this as Import);
				}
			}
		}// CancelEdit.
		

		///<summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{		
				// clear the backup
				backupData = null;
				
				if (this.IsDirty)
				{
					// if the object IsNew, then keep it marked as added since it has never been saved
					// if the object was marked for delete, keep the entity state as deleted because it needs to be deleted during the save process
					if (this.bindingIsNew == true)
					{
						// A row that came from AddNew has never been saved, so it becomes Added
						// rather than Changed, whatever state the setters left.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}

				// Cleared even when nothing changed, so a later CancelEdit no longer treats this
				// row as a fresh AddNew row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}// EndEdit.

		///<summary>
		/// 
		///</summary>
		[Browsable(false), XmlIgnore()]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<Import>; }
		}// ParentCollection

		///<summary>
		/// method used to notify the object's containing list that the item has been edited
		///</summary>
		private void OnEntityChanged()
		{
			// if we are not suppressing events, and we aren't in transaction and we have a parentCollection, notify the collection that it has changed.
			if (!SuppressEntityEvents && (parentCollection != null) && !inTxn)
			{				
				parentCollection.EntityChanged(this as Import);
			}
		}//end:OnEntityChanged




		///<summary>
		///  Gets a copy of this instance.
		///</summary>
		public virtual Import Copy() // notice the return type is Import 
		{
	  		// shallow copy this object
			Import copy = new Import();			
			// Events are suppressed while fields are copied so the copy raises no column events;
			// its EntityState is then set from the source, overriding whatever the setters left.
			copy.SuppressEntityEvents = true;
			copy.IdRow = this.IdRow;
			copy.Catid = this.Catid;
			copy.Resourcetype = this.Resourcetype;
			copy.Value = this.Value;
			copy.Title = this.Title;
			copy.Language = this.Language;
			copy.IdLabel = this.IdLabel;
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;

			return copy;
		}
		
		/// <summary>
		/// Clone method is to support Cloneable.
		/// the return value is boxed Import so you must unbox it
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}// 

		///<summary>
		/// Static method that returns a copy of the object passed in.
		///</summary>
		public static object MakeCopyOf(object x) 
		{
			if(x == null)
				return null;
			if(x is ICloneable) 
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface."); 
		}
		
		/// <summary>
		/// cast the return result of type Import
		/// </summary>
		public virtual Import DeepCopy()
		{
			return EntityHelper.Clone<Import>(this as Import);
		}// 

		#endregion Data Methods

		#region Helper Properties

		/// <summary>
		/// Cancels the changes made to this object and rollback the object to the original state
		/// </summary>
		public override void CancelChanges()
		{
			// if a BeginEdit() was called prior to this,
			// make sure that we cancel that transaction first.
			IEditableObject me = this;
			// CancelEdit does nothing unless an edit is open, so this call is harmless outside a
			// grid edit.
			me.CancelEdit(); // being in a txn starts with this call
						
			// If AcceptChanges was never called there is no original data, and entityData is kept.
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as ImportEntityData;
			}
		}
		
		///<summary>
		/// Accepts all changes made to this object and
		/// makes a copy of the original data
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
		
			// clear the original object
			this._originalData = null;
			// The snapshot is a clone, so later edits to entityData do not change what
			// IsPropertyChanged and HasDataChanged compare against.
			this._originalData = this.entityData.Clone() as ImportEntityData;
		}
		
		///<summary>
		/// Determines if the property has changed its value since it has been loaded.
		/// </summary>
		public bool IsPropertyChanged(ImportColumn column)
		{
			// Needs AcceptChanges to have been called first; with no original data the comparison
			// throws NullReferenceException.
			switch(column)
			{
				case ImportColumn.IdRow:
					return !entityData.IdRow.Equals(_originalData.IdRow);						
				case ImportColumn.Catid:
					return !entityData.Catid.Equals(_originalData.Catid);						
				case ImportColumn.Resourcetype:
					return !(entityData.Resourcetype == _originalData.Resourcetype);						
				case ImportColumn.Value:
					return entityData.Value != _originalData.Value;						
				case ImportColumn.Title:
					return entityData.Title != _originalData.Title;						
				case ImportColumn.Language:
					return entityData.Language != _originalData.Language;						
				case ImportColumn.IdLabel:
					return !(entityData.IdLabel == _originalData.IdLabel);						
				default:
					return false;
			}//end switch
		}//end IsPropertyChanged

		///<summary>
		/// Determines if the object has been modified since it has been loaded.
		///</summary>
		public bool HasDataChanged()
		{
			bool tmpResult = false;
			
			// Same precondition as IsPropertyChanged: _originalData must not be null.
			tmpResult = tmpResult || !entityData.IdRow.Equals(_originalData.IdRow);							
			tmpResult = tmpResult || !entityData.Catid.Equals(_originalData.Catid);							
			tmpResult = tmpResult || !(entityData.Resourcetype == _originalData.Resourcetype);							
			tmpResult = tmpResult || entityData.Value != _originalData.Value;							
			tmpResult = tmpResult || entityData.Title != _originalData.Title;							
			tmpResult = tmpResult || entityData.Language != _originalData.Language;							
			tmpResult = tmpResult || !(entityData.IdLabel == _originalData.IdLabel);						
			return tmpResult;
		}
		#endregion HelperProperties

		#region Equals Methods

		#region EqualsObject
		///<summary>
		/// This helper method assists with when the object is created, and when the object was deep cloned or copied, and 
		/// then it checks to see if the object is equal to the other
		///</summary>
		public override bool Equals(object Object1)
		{
			return Object1 is ImportBase && Equals(this, (ImportBase) Object1);
		} // Equals()
		#endregion EqualsObject

		#region GetHashCode
		///<summary>
		/// Returns a hash code for the object.
		///</summary>
		public override int GetHashCode()
		{
			
			// Null nullable and string fields hash as the empty string. Equal entities give equal
			// hashes, but the hash changes whenever a field is edited, so an instance must not be
			// edited while it is a key in a hash set or dictionary.
			return 	this.IdRow.GetHashCode()  ^ 
					this.Catid.GetHashCode()  ^ 
					(this.Resourcetype == null ? string.Empty : this.Resourcetype.ToString()).GetHashCode()  ^ 
					(this.Value == null ? string.Empty : this.Value.ToString()).GetHashCode()  ^ 
					(this.Title == null ? string.Empty : this.Title.ToString()).GetHashCode()  ^ 
					(this.Language == null ? string.Empty : this.Language.ToString()).GetHashCode()  ^ 
					(this.IdLabel == null ? string.Empty : this.IdLabel.ToString()).GetHashCode();
  					     
		} // GetHashCode
		#endregion GetHashCode	

		#region EqualsImport
		///<summary>
		/// Returns a value indicating whether this instance is equal to the specified object.
		///</summary>
		///<param name="toObject">An object to compare to this instance.</param>
		public virtual bool Equals(ImportBase toObject)
		{
			if (toObject == null)
				return false;
			return Equals(this, toObject);
		}
		#endregion EqualsImport

		#region Equals
		///<summary>
		/// Determines whether the specified objects hold the same values.
		///</summary>
		///<param name="Object1">The first object to compare.</param>
		///<param name="Object2">The second object to compare.</param>
		public static bool Equals(ImportBase Object1, ImportBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;

			// one or the other is null, but not both
			if (Object1 == null ^ Object2 == null)
				return false;

			bool equal = true;
			if (Object1.IdRow != Object2.IdRow)
				equal = false;
			if (Object1.Catid != Object2.Catid)
				equal = false;
			// Two nulls count as equal; one null and one value count as unequal.
			if ( Object1.Resourcetype != null && Object2.Resourcetype != null )
			{
				if (Object1.Resourcetype != Object2.Resourcetype)
					equal = false;
			}
			else if (Object1.Resourcetype == null ^ Object2.Resourcetype == null )
			{
				equal = false;
			}
			if ( Object1.Value != null && Object2.Value != null )
			{
				if (Object1.Value != Object2.Value)
					equal = false;
			}
			else if (Object1.Value == null ^ Object2.Value == null )
			{
				equal = false;
			}
			if ( Object1.Title != null && Object2.Title != null )
			{
				if (Object1.Title != Object2.Title)
					equal = false;
			}
			else if (Object1.Title == null ^ Object2.Title == null )
			{
				equal = false;
			}
			if ( Object1.Language != null && Object2.Language != null )
			{
				if (Object1.Language != Object2.Language)
					equal = false;
			}
			else if (Object1.Language == null ^ Object2.Language == null )
			{
				equal = false;
			}
			if ( Object1.IdLabel != null && Object2.IdLabel != null )
			{
				if (Object1.IdLabel != Object2.IdLabel)
					equal = false;
			}
			else if (Object1.IdLabel == null ^ Object2.IdLabel == null )
			{
				equal = false;
			}
			return equal;
		}
		#endregion Equals
		#endregion Equals Methods

		#region IComparable Members
		
		///<summary>
		/// This method is not yet implemented.
		///</summary>
		public virtual int CompareTo(object obj)
		{
            // Always throws, so sorting a list of these without an explicit comparer fails.
            throw (new NotSupportedException());
		}
		#endregion        


		#region IComponent Members

		/// <summary>
		/// Ignores this object in the SOAP serialization process.
		/// You will need to define your own Site object that gets
		/// passed to your proxy object to eliminate a circular reference.
		/// </summary>
		[SoapIgnore(), XmlIgnore(), Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		/// Event to notify when the object has been disposed
		/// </summary>
		[field:NonSerialized()]
		public event EventHandler Disposed;

		private ISite _site;

		#endregion

		#region IDisposable
    
		/// <summary>
		/// Releases the resources used by the Entity Class.
		/// </summary>
		public virtual void Dispose()
		{
			// set the collection to null
			this.parentCollection = null;
			// Runs after parentCollection is cleared, so handlers of Disposed see the entity
			// already detached from its list.
			Dispose(true);
			// tell the GC not bother calling the Finalize method.
			GC.SuppressFinalize(this);
		}

		///<summary>
		///The dispose method that implements IDisposable.
		///</summary>
		///<param name="disposing">
		///Boolean value indicating whether the object is being disposed explicitly.
		///</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				// notify the listeners that the object has been disposed
				if (Disposed != null)
				{
					Disposed(this, EventArgs.Empty);
				}				
			}// disposing
		}//Dispose

		#endregion Dispose	

		#region EntityId

		ImportKey _entityId;
		///<summary>
		/// Provides access ability to the unique key fields of this entity
		/// from the underlying DataRow.
		///</summary>
		[XmlIgnore]
		public virtual ImportKey EntityId
		{
			get
			{
				if (this._entityId == null)
				{
					// Created lazily from the current IdRow; after that the IdRow setter keeps it
					// in step.
					this._entityId = new ImportKey(this);
				}
				return _entityId;
			} //get
			set
			{
				if( value != null)
				{
					// Binds the assigned key to this entity so later changes to the key's IdRow
					// write through to this entity.
					value.Entity = this;
				}
				this._entityId = value;
			} //set
		} // ImportKey id
	
		#endregion

		///<summary>
		/// The current state of the object.
		///</summary>
		[Browsable(false), XmlIgnore()]
		public override EntityState EntityState
		{
			get
			{
				return this.entityData.EntityState;
			}
			set
			{
				this.entityData.EntityState = value;
			}
		}//EntityState		
		
		///<summary>
		///This property is a string that represents a unique identifier for entities.  Calling OnColumnChanging if the IsEntityTracked property is set to true will use the EntityManager to stop tracking this entity based on its EntityTrackingKey.
		/// Format of EntityTrackingKey:  Import|IdRow
		///</summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once and cached, for example "Import|42" when IdRow is 42; a later change
				// of IdRow does not rebuild it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("Import").Append("|").Append(this.IdRow.ToString()).ToString();
					
				return this.entityTrackingKey; // Import|IdRow
			}
			set
			{
				// A null value is ignored, so the cached key can never be reset to be rebuilt.
				if (value != null)
					this.entityTrackingKey = value;
			}
		} //EntityTrackingKey

		#region entityData + backup
		// this class holds all variable data for the object
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ImportEntityData : ICloneable
		{
			#region Data Properties
			
			public int IdRow;
			
			public int Catid;
			
			public int? Resourcetype;
			
			public string Value;
			
			public string Title;
			
			public string Language;
			
			public int? IdLabel;
			
			#endregion		
			
			#region Clone Method

			/// <summary>
			/// We only need a shallow copy because only valuetypes exists as properties.
			/// If you modify this class to hold Sub-Objects, then you should do a deep copy here.
			/// </summary>
			public object Clone() 
			{  
				// Only a shallow copy; correct while all fields are value types or immutable
				// strings.
				ImportEntityData _tmp = new ImportEntityData();

				// create the Clone for the Primary Keys
				_tmp.IdRow = this.IdRow;				
				_tmp.Catid = this.Catid;				
				_tmp.Resourcetype = this.Resourcetype;				
				_tmp.Value = this.Value;				
				_tmp.Title = this.Title;				
				_tmp.Language = this.Language;				
				_tmp.IdLabel = this.IdLabel;				
				
				_tmp.EntityState = this.EntityState;					

				return _tmp;
			}

			/// <summary>
			/// Created the EntityState field that was not generated in the EntityData clone
			/// </summary>
			[Browsable(false), XmlIgnore()]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// New data starts out as Added, so a freshly constructed entity is treated as an
			/// insert until its state is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			#endregion			
			
		} // ImportEntityData

		#endregion

		#region OnColumnChanging
	
		/// <summary>
		/// Fires the ColumnChanging event.
		/// </summary>
		/// <param name="column">Name of Column.</param>
		public void OnColumnChanging(ImportColumn column)
		{
			this.OnColumnChanging(column, null);
		} // OnColumnChanging
	
		#endregion 
	
		#region OnColumnChanged

		/// <summary>
		/// Fires the ColumnChanged event.
		/// </summary>
		/// <param name="column">Name of Column.</param>
		public void OnColumnChanged(ImportColumn column)
		{
			this.OnColumnChanged(column, null);
		} // OnColumnChanged

		#endregion
	
		#region OnColumnChanging

		/// <summary>
		/// Fires the ColumnChanging Event.
		/// </summary>
		/// <param name="column">Name of Column.</param>
		/// <param name="value">Value of Column.</param>
		public void OnColumnChanging(ImportColumn column, object value)
		{
			// check to see if we are not managing changed entities
			if (this.IsEntityTracked == true 
			&& this.EntityState != EntityState.Added
			&& !EntityManager.TrackChangedEntities)
			{
				// if we are not tracking changed entities and this entity
				// currently is being tracked and it is not a newly added entity, then stop tracking it
				EntityManager.StopTracking(this.entityTrackingKey);
			}
			
			// check to see if we suppress the events
			if (SuppressEntityEvents)
			{
				return;
			}
						

			// fire the on column changing
			ImportEventHandler handler = columnChanging;
			if( handler != null )
			{
				handler( this, new ImportEventArgs(column, value) );
			}				
		} // OnColumnChanging
	
		#endregion
	
		#region OnColumnChanged

		/// <summary>
		/// Fires the ColumnChanged Event.
		/// </summary>
		/// <param name="column">Name of Column.</param>
		/// <param name="value">Value of Column.</param>
		public void OnColumnChanged(ImportColumn column, object value)
		{
			// check to see if we suppress the events
			if (SuppressEntityEvents)
			{
				return;
			}

			// fire the after the column has changed
			ImportEventHandler handler = columnChanged;
			if( handler != null )
			{
				handler( this, new ImportEventArgs(column, value) );
			}


			// fire event that the child entity changed
			OnEntityChanged();

		} // OnColumnChanged

		#endregion

		#region ToString Method

		///<summary>
		/// Creates a string that represents this object.
		///</summary>
		///<returns>
		///	A string of the values of this instanced object
		///</returns>
		public override string ToString()
		{
			System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
			// Placeholder {8} is the runtime type and {7} is the newline, so each field sits on
			// its own line under the type name.
			string strFormat = "{8}{7}- IdRow: {0}{7}- Catid: {1}{7}- Resourcetype: {2}{7}- Value: {3}{7}- Title: {4}{7}- Language: {5}{7}- IdLabel: {6}{7}";
			
			return string.Format(ci, strFormat, 
										this.IdRow,
										this.Catid,
										(this.Resourcetype == null ? string.Empty : this.Resourcetype.ToString()),
										(this.Value == null ? string.Empty : this.Value.ToString()),
										(this.Title == null ? string.Empty : this.Title.ToString()),
										(this.Language == null ? string.Empty : this.Language.ToString()),
										(this.IdLabel == null ? string.Empty : this.IdLabel.ToString()),										
										System.Environment.NewLine,
										this.GetType());
		}// ToString
		#endregion
		
	}// End Class 
	#endregion
}// End namespace
