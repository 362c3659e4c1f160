using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using obtenia.Entities.Validation;

namespace obtenia.Entities
{	
	///<summary>
	/// An object representation of the 'LocalizedName' table. [No description found]
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class LocalizedNameBase : EntityBase, ILocalizedName, IEntityId<LocalizedNameKey>, System.IComparable, System.ICloneable, IEditableObject, IComponent
	{	
		#region Variable Declarations
		
		///<summary>
		/// LocalizedNameEntityData instance.
		///</summary>
		private LocalizedNameEntityData entityData = null;
		/// <summary>
		/// Snapshot taken by AcceptChanges. CancelChanges restores a clone of it, and
		/// IsPropertyChanged and HasDataChanged compare the current data against it.
		/// </summary>
		private LocalizedNameEntityData _originalData = null;
		/// <summary>
		/// Holds the copy made by BeginEdit. It is null outside an edit.
		/// </summary>
		private LocalizedNameEntityData backupData = null;
		
		private string entityTrackingKey;
		
		///<summary>
		/// LocalizedName ParentCollection.
		///</summary>
		[NonSerialized]
		private TList<LocalizedName> parentCollection = null;
		
		private ISite _site;
		
		private LocalizedNameKey _entityId;
		#endregion

		#region Public events
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, nested BeginEdit
		/// calls are ignored and the parent collection is not told about column changes.
		/// </summary>
		bool inTxn = false;

		/// <summary>
		/// Occurs when Entity is Changing.
		/// </summary>
		[field: NonSerialized()]
		private event LocalizedNameEventHandler Changing;
		
		/// <summary>
		/// Occurs when Entity is Changed.
		/// </summary>
		[field: NonSerialized()]
		private event LocalizedNameEventHandler Changed;
		
		/// <summary>		
		/// An event fired when a new item is added.
		/// </summary>
		[field: NonSerialized()]
		private event CancelAddNewEventHandler cancelAddNew;
		
		/// <summary>
		/// Occurs when a Column is Changing.
		/// </summary>
		public event LocalizedNameEventHandler ColumnChanging
		{
			// Synchronized accessors lock on this instance while handlers are added or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { Changing += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { Changing -= value; }
		}
		
		/// <summary>
		/// Occurs when a Column is Changed.
		/// </summary>
		public event LocalizedNameEventHandler ColumnChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]			
			add { Changed += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]			
			remove { Changed -= value; }
		}
		
		/// <summary>
		/// Handler for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameBase"></see> class.
		/// </summary>
		public LocalizedNameBase()
		{
			this.entityData = new LocalizedNameEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameBase"></see> class.
		/// </summary>
		public LocalizedNameBase(System.String name, System.Int32 idLanguage)
		{
			this.entityData = new LocalizedNameEntityData();
			this.backupData = null;
			// These go through the property setters, so column events fire. The state stays Added,
			// because the setters only move Unchanged to Changed.
			this.Name = name;
			this.IdLanguage = idLanguage;
		}
		
		public static LocalizedName CreateLocalizedName(System.String name, System.Int32 idLanguage)
		{
			LocalizedName newLocalizedName = new LocalizedName();
			newLocalizedName.Name = name;
			newLocalizedName.IdLanguage = idLanguage;
			return newLocalizedName;			
		}
		
		#endregion
		
		#region Custom Properties
		#endregion

		#region Properties	
		#region Id
		/// <summary>
		/// Gets or sets the Id property. 
		/// </summary>
		/// <value>This type is int</value>
		[Description(""), 
		ReadOnly(false), 
		Bindable(BindableSupport.Yes), 
		DataObjectField(true, true, false)]		
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id;
			}
			
			set
			{
				// Assigning the current value returns here, so no events fire and the state is
				// left as it is.
				if (entityData.Id == value)
				{
					return;
				}
				
				// Changing carries the old value and is raised before the field is written.
				// Changed carries the new value.
				OnColumnChanging(LocalizedNameColumn.Id, entityData.Id);
				this.entityData.Id = value;
				// Keeps the cached key object in step with the new Id.
				this.EntityId.Id = value;
				
				// Only Unchanged becomes Changed. Added and any other state are kept, so a new
				// record is still treated as new.
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(LocalizedNameColumn.Id, entityData.Id);
				OnPropertyChanged("Id");	
			}
		}
		#endregion

		#region Name
		/// <summary>
		/// Gets or sets the Name property. 
		/// </summary>
		/// <value>This type is nvarchar(500)</value>
		[Description(""), 
		ReadOnly(false), 
		Bindable(BindableSupport.Yes), 
		DataObjectField(false, false, false, 500)]		
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			
			set
			{
				// String == compares by value, so null and an empty string count as different
				// values.
				if (entityData.Name == value)
				{
					return;
				}
				
				OnColumnChanging(LocalizedNameColumn.Name, entityData.Name);
				this.entityData.Name = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(LocalizedNameColumn.Name, entityData.Name);
				OnPropertyChanged("Name");	
			}
		}
		#endregion

		#region IdLanguage
		/// <summary>
		/// Gets or sets the IdLanguage property. 
		/// </summary>
		/// <value>This type is int</value>
		[Description(""), 
		ReadOnly(false), 
		Bindable(BindableSupport.Yes), 
		DataObjectField(false, false, false)]		
		public virtual System.Int32 IdLanguage
		{
			get
			{
				return entityData.IdLanguage;
			}
			
			set
			{
				if (entityData.IdLanguage == value)
				{
					return;
				}
				
				OnColumnChanging(LocalizedNameColumn.IdLanguage, entityData.IdLanguage);
				this.entityData.IdLanguage = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(LocalizedNameColumn.IdLanguage, entityData.IdLanguage);
				OnPropertyChanged("IdLanguage");	
			}
		}
		#endregion

		#region IdLanguageSource	
		/// <summary>
		/// Gets or sets the IdLanguageSource property.
		/// </summary>
		[XmlIgnore, Bindable(BindableSupport.Yes), Browsable(false)]
		public virtual Language IdLanguageSource
		{
			// This setter raises no column events and does not change EntityState.
			get { return entityData.IdLanguageSource; }
			set { entityData.IdLanguageSource = value; }
		}

		#endregion

		#region CategoryCollection
		/// <summary>
		/// Gets or sets the CategoryCollection property for the related 'Category' table. Can be useful for details tables and many-to-many relationships.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<Category> CategoryCollection
		{
			get { return entityData.CategoryCollection; }
			// Replaces the list without raising events or changing EntityState.
			set { entityData.CategoryCollection = value; }
		}
		#endregion
		
		#region Validation
		
		/// <summary>
		/// Assigns the validation rules of this object.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Name must be non-null and at most 500 characters, matching the nvarchar(500) column.
			ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.NotNull),
				new ValidationRuleArgs("Name", "Name"));
			ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.StringMaxLength),
				new CommonRules.MaxLengthRuleArgs("Name", "Name", 500));
		}
		#endregion
		
		#region Table Meta Data
		
		/// <summary>
		/// The name of the underlying database table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "LocalizedName"; }
		}
		
		/// <summary>
		/// The column names of the underlying database table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"id", "name", "idLanguage"};
			}
		}
		#endregion
		
		#endregion
		
		#region ICloneable Members
				
		/// <summary>
		/// Creates a new <see cref="LocalizedName"/> instance and copies the members of this <see cref="LocalizedName"/>.
		/// </summary>
		/// <returns>A new <see cref="LocalizedName"/> instance.</returns>
		/// <remarks>Useful for UI data binding when the 'CancelEdit' function should be supported.</remarks>		
		public virtual LocalizedName Copy()
		{			
			LocalizedName copy = new LocalizedName();
			// Events are suppressed so that filling the copy raises nothing.
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.Name = this.Name;
			copy.IdLanguage = this.IdLanguage;
			// MakeCopyOf keeps null as null and throws NotSupportedException for a value that is
			// not ICloneable.
			copy.IdLanguageSource = LocalizedName.MakeCopyOf(this.IdLanguageSource) as Language;
			copy.CategoryCollection = (TList<Category>)LocalizedName.MakeCopyOf(this.CategoryCollection);
			// The state is copied after the setters have run, so their Unchanged-to-Changed step
			// cannot overwrite it.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a new <see cref="LocalizedName"/> instance and copies the members of this <see cref="LocalizedName"/>.
		/// </summary>
		/// <returns>A new <see cref="LocalizedName"/> instance.</returns>
		/// <remarks>Useful for UI data binding when the 'CancelEdit' function should be supported.</remarks>		
		public object Clone()
		{			
			return this.Copy();
		}
		
		/// <summary>
		/// Returns the given data object if it is Clonable, otherwise creates and returns an uninitialized copy
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null gives null. Anything that is not ICloneable throws instead of being shared.
			if (x == null) return null;				
			if (x is ICloneable) return ((ICloneable)x).Clone();
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		#endregion

		/// <summary>
		/// Performs a Deep Copy of this object and any entity references
		/// you need to reset the primary key when doing a deep insert.
		/// </summary>
		/// <returns></returns>
		public virtual LocalizedName DeepCopy()
		{
			// The primary key is copied too, so it has to be reset before the copy is inserted as
			// a new row.
			return EntityHelper.Clone<LocalizedName>(this as LocalizedName);
		}

		#region Data Methods
		/// <summary>
		/// Begins a Transaction on this Object
		/// 
		/// </summary>
		/// <remarks>
		/// BeginEdit..CancelEdit/EndEdit pairs can not be nested.
		/// Nested calls to BeginEdit will be ignored until CancelEdit or EndEdit
		/// are called.
		/// </remarks>
		
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
			
				// The clone also carries EntityState, so CancelEdit restores the state along with
				// the values.
				this.backupData = this.entityData.Clone() as LocalizedNameEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last <see cref="IEditableObject.BeginEdit"/> call.
		/// </summary>
		/// <remarks>
		/// If a new item (bindingIsNew == true), CancelEdit removes it from the parent collection.
		/// </remarks>
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The whole data object is swapped back, including related objects and
				// EntityState.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// An item added through binding and then cancelled is taken out of its list.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((LocalizedName)this);
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> or <see cref="IBindingList.AddNew"/> call into the underlying object.
		/// </summary>		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// A dirty item that was new to binding becomes Added. Any other dirty item only
				// moves from Unchanged to Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared whether or not anything changed, so a later CancelEdit does not remove
				// the item.
				bindingIsNew = false;				
				inTxn = false;
			}
		}
		
		/// <summary>		
		/// An event fired when a new item is added.
		/// </summary>		
		public event CancelAddNewEventHandler CancelAddNew
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cancelAddNew += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cancelAddNew -= value; }
		}
		
		/// <summary>
		/// OnCancelAddNew Method.
		/// </summary>		
		public void OnCancelAddNew()
		{
			// Nothing is raised while entity events are suppressed.
			if (SuppressEntityEvents == false)
			{
				CancelAddNewEventHandler handler = cancelAddNew;
				if ( handler != null ) handler( this, EventArgs.Empty );
			}
		}
		
		/// <summary>
		/// ParentCollection
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection 
		{ 
			get { return this.parentCollection; }
			// Any value that is not a TList<LocalizedName> is stored as null.
			set { this.parentCollection = value as TList<LocalizedName>; }
		}
		
		private void OnEntityChanged()
		{
		    if (!SuppressEntityEvents)
		    {
		        // The collection is told about changes only outside an edit.
		        if (!inTxn && parentCollection != null)
		        {
		            parentCollection.EntityChanged(this as LocalizedName);
		        }
		    }
		}
		#endregion

		#region Public Methods

		#region CancelChanges()
		/// <summary>
		/// Cancels any pending changes made to the object
		/// since the last AcceptChanges() call.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// The CancelEdit call above ends any open edit first. If that item was new to binding,
			// it may also have been removed from its list. Without a snapshot entityData is kept.
			if (_originalData != null)
			{
				// A clone is restored so that later edits cannot alter the snapshot.
				entityData = _originalData.Clone() as LocalizedNameEntityData;
			}
		}
		#endregion
		
		#region AcceptChanges()
		
		/// <summary>
		/// Pushes changes since the last IEditableObject.BeginEdit() call into the underlying object.
		/// </summary>
		public override void AcceptChanges()
		{	
			base.AcceptChanges();
			
			_originalData = null;
			// The clone becomes the baseline that later changes are measured against.
			_originalData = entityData.Clone() as LocalizedNameEntityData;
		}
		
		#endregion

					
		#region IsPropertyChanged
		
		/// <summary>
		/// Returns whether or not the column has been changed.
		/// </summary>		
		public bool IsPropertyChanged(LocalizedNameColumn column)
		{
			// Only the three stored columns are compared. Any other value returns false.
			switch (column)
			{
				case LocalizedNameColumn.Id:
					return (this.entityData.Id != _originalData.Id);

				case LocalizedNameColumn.Name:
					return (this.entityData.Name != _originalData.Name);

				case LocalizedNameColumn.IdLanguage:
					return (this.entityData.IdLanguage != _originalData.IdLanguage);

				default:
					return false;
			}		
		}
		
		/// <summary>
		/// Returns whether or not the object has changed.
		/// </summary>		
		public bool HasDataChanged()
		{
			bool hasDataChanged = false;
			// Evaluation stops at the first difference.
			hasDataChanged = hasDataChanged || (this.entityData.Id != _originalData.Id);			
			hasDataChanged = hasDataChanged || (this.entityData.Name != _originalData.Name);			
			hasDataChanged = hasDataChanged || (this.entityData.IdLanguage != _originalData.IdLanguage);
			return hasDataChanged;
		}

		#endregion	

		#region Object methods

		#region Equals
		
		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
		public override bool Equals(object Object1)
		{
			// Only Id, Name and IdLanguage take part. Related objects and EntityState are ignored.
			return (Object1 is LocalizedNameBase) && Equals(this, (LocalizedNameBase)Object1);
		}
		#endregion
		
		#region GetHashCode
		
		/// <summary>
		/// Gets a hash code from the primary key and the properties.
		/// </summary>		
		/// <returns></returns>
		public override int GetHashCode()
		{
			// primary key
			int hashCode = this.Id.GetHashCode();
			 				
			// properties
			hashCode = hashCode ^ this.Name.GetHashCode();			
			// The hash is built from the mutable properties, so changing them moves the item to a
			// different hash bucket.
			hashCode = hashCode ^ this.IdLanguage.GetHashCode();
			
			return hashCode;
		}
		
		#endregion

		#region Equals
		/// <summary>
		/// Equalses the specified to object.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns></returns>
		public virtual bool Equals(LocalizedNameBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specified System.Object instances are considered equal.
		/// </summary>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		/// <returns></returns>
		public static bool Equals(LocalizedNameBase Object1, LocalizedNameBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			
			// one or the others is null
			if (((Object1 == null) ^ (Object2 == null)))
			{
				return false;
			}
			
			bool equal = true;
		
			if (Object1.Id != Object2.Id) equal = false;
			if (Object1.Name != Object2.Name) equal = false;
			if (Object1.IdLanguage != Object2.IdLanguage) equal = false;
			return equal;
		}
		#endregion
		
		#region CompareTo
		/// <summary>
		/// Comparing instances of this type is not supported.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>Never returns; always throws.</returns>
		public virtual int CompareTo(object obj)
		{
			// To sort, use LocalizedNameComparer with a chosen column.
			throw new NotSupportedException();
		}
		#endregion
		
		#endregion

		#region IComponent Members
		
		/// <summary>
		/// ISite
		/// </summary>
		[Browsable(false), XmlIgnore, SoapIgnore]
		public ISite Site
		{
			get{ return _site; }
			set{ _site = value; }
		}
		
		/// <summary>
		/// Event handler
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Dispose Method
		/// </summary>
		public virtual void Dispose()
		{
			// The link to the parent collection is dropped before Disposed is raised.
			this.parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);
			
		}
		
		/// <summary>
		/// Overloads Dispose
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if ( handler != null ) handler( this, EventArgs.Empty );
			}
		}
		
		#endregion

		#region IEntityId Members
		
		/// <summary>
		/// Properties
		/// </summary>
		[XmlIgnore]
		public virtual LocalizedNameKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// Created on first use and bound to this entity.
					_entityId = new LocalizedNameKey(this);
				}
				
				return _entityId;
			}
			set
			{
				// Points the key back at this entity, so the key follows this instance.
				if (value != null) 
					value.Entity = this;
				_entityId = value;
			}
		}
		
		#endregion

		#region		EntityTrackingKey

		/// <summary>
		/// EntityTrackingKey
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if(this.entityTrackingKey == null)
				{
					// Built once and cached, for example "LocalizedName|42" for Id 42. Later Id
					// changes do not alter it.
					this.entityTrackingKey = new StringBuilder("LocalizedName")
						.Append("|").Append(this.Id.ToString()).ToString();
				}
				
				return this.entityTrackingKey;
			}
			set
			{
				// Assigning null is ignored, so the key is never reset.
				if(value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion

		#region EntityState
		
		/// <summary>
		/// EntityState
		/// </summary>
		[Browsable(false), XmlIgnore]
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
		}
		#endregion
		
		#region ToString Method
		
		/// <summary>
		/// ToString
		/// </summary>
		public override string ToString()
		{
			// Gives the type name, a new line, then "- Id: 7", "- Name: ..." and "- IdLanguage:
			// 3", each on its own line. The invariant culture keeps number formatting fixed.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{4}{3}- Id: {0}{3}- Name: {1}{3}- IdLanguage: {2}{3}", this.Id, this.Name, this.IdLanguage, System.Environment.NewLine, this.GetType());
		}
		#endregion
		
		#endregion

		#region OnColumnChanging / OnColumnChanged
		/// <summary>
		/// Raised when a 'column' is changing.
		/// </summary>
		/// <param name="column"></param>
		/// <remarks>Also raises the OnColumnChangingEvent</remarks>
		public void OnColumnChanging(LocalizedNameColumn column)
		{
			// No value is passed, so handlers receive a null Value.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raised when a 'column' is changed.
		/// </summary>
		/// <param name="column"></param>
		/// <remarks>Also raises the OnColumnChangedEvent</remarks>	
		public void OnColumnChanged(LocalizedNameColumn column)
		{
			OnColumnChanged(column, null);
		}
		#endregion
			
		#region OnColumnChanging/Changed overloads

		/// <summary>
		/// Raised when a 'column' is changing.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public void OnColumnChanging(LocalizedNameColumn column, object value)
		{
			// A tracked entity that is not new stops being tracked on its first change, unless the
			// entity manager is set to keep changed entities.
			if(this.IsEntityTracked)
			{
				if (this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
					EntityManager.StopTracking(this.entityTrackingKey);
			}

			if(this.SuppressEntityEvents == false)
			{
				LocalizedNameEventHandler handler = Changing;
				if (handler != null)
				{
					handler(this, new LocalizedNameEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raised when a 'column' is changed.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public void OnColumnChanged(LocalizedNameColumn column, object value)
		{	
			if(this.SuppressEntityEvents == false)
			{
				LocalizedNameEventHandler handler = Changed;
				if ( handler != null )
				{
					handler( this, new LocalizedNameEventArgs( column, value ) );
				}
				
				// Only reached when events are not suppressed, so a suppressed change never
				// reaches the parent collection.
				OnEntityChanged();
			}
		}
		#endregion


		#region LocalizedNameEntityData class
		/// <summary>
		/// The data structure representation of the 'LocalizedName' table. [No description found]
		/// </summary>
		/// <remarks>
		/// This struct is serializable. Most complex types are not serialized.
		/// </remarks>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class LocalizedNameEntityData : ICloneable
		{

			#region Initialize Collections
		
			#endregion
	
			#region IdLanguageSource
	
			/// <summary>
			/// Gets or sets the related Language.
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual Language IdLanguageSource
			{
				get { return _idLanguageSource; }
				set { _idLanguageSource = value; }
			}
			
			#endregion
			
			#region CategoryCollection
	
			public TList<Category> CategoryCollection
			{
				get
				{
					// Created lazily, so the getter never returns null.
					if (categoryIdLabel == null)
					{
						categoryIdLabel = new TList<Category>();
					}
					return categoryIdLabel;
				}
				
				set { categoryIdLabel = value; }
			}

			#endregion
			#region primitive fields
			public System.Int32 Id;
			/// <summary>
			/// Defaults to an empty string rather than null, so a fresh record passes the NotNull
			/// rule.
			/// </summary>
			public System.String Name = String.Empty;
			public System.Int32 IdLanguage;
			#endregion primitive fields
			#region source fields
						private Language _idLanguageSource;
			#endregion source fields
			#region child data
						private TList<Category> categoryIdLabel;
			#endregion child data

			#region Clone Method
			
			/// <summary>
			/// A method to return a type safe copy.
			/// </summary>
			public object Clone()
			{
				LocalizedNameEntityData _tmp = new LocalizedNameEntityData();
				
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				_tmp.IdLanguage = this.IdLanguage;
				
				if (this.IdLanguageSource != null)
				{				
					_tmp.IdLanguageSource = LocalizedName.MakeCopyOf(this.IdLanguageSource) as Language;
				}
				// Tests the field rather than the property, so the clone does not create an empty
				// list.
				if (this.categoryIdLabel != null)
				{
					_tmp.CategoryCollection = (TList<Category>)LocalizedName.MakeCopyOf(this.CategoryCollection);
				}
				// Copying the state lets a restored backup bring back the old EntityState.
				_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}
			#endregion
			
			#region EntityState
			
			/// <summary>
			/// EntityState
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get 
				{
					return this.currentEntityState; 
				}
				set 
				{	
					this.currentEntityState = value;
				}
			}
			
			/// <summary>
			/// New data starts as Added until AcceptChanges or the setters change it.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			#endregion
		}
		#endregion
	}
	
	#region LocalizedNameEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class LocalizedNameEventArgs : EventArgs
	{
		private LocalizedNameColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameEventArgs"/> class.
		/// </summary>
		/// <param name="column">Name of the column.</param>
		public LocalizedNameEventArgs(LocalizedNameColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameEventArgs"/> class.
		/// </summary>
		/// <param name="column">Name of the column.</param>
		/// <param name="value">The value.</param>
		public LocalizedNameEventArgs(LocalizedNameColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column.
		/// </summary>
		public LocalizedNameColumn Column 
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value.
		/// </summary>
		public object Value 
		{ 
			get {return this.value;} 
		}
	}
	#endregion
	
	#region LocalizedNameComparer
	/// <summary>
	/// Generic IComparer implementation for LocalizedName objects.
	/// </summary>
	[System.CLSCompliant(true)]
	public class LocalizedNameComparer : System.Collections.Generic.IComparer<LocalizedName>
	{
		private LocalizedNameColumn whichComparison;
		
		/// <summary>
		/// Without an argument, the comparison column is the enum's default value.
		/// </summary>
		public LocalizedNameComparer()
		{
		}
		
		public LocalizedNameComparer(LocalizedNameColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// True when the chosen column is equal, not when the whole entities are equal.
		/// </summary>
		public bool Equals(LocalizedName a, LocalizedName b)
		{
			return 0 == this.Compare(a, b);
		}

		public int GetHashCode(LocalizedName entity)
		{
			return entity.GetHashCode();
		}
		
		public int Compare(LocalizedName a, LocalizedName b)
		{
			// The property is looked up by the enum member's name, so each member name must match
			// a property name. A new comparer is created for every call.
			EntityPropertyComparer epc = new EntityPropertyComparer(this.whichComparison.ToString());
			return epc.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the comparison column.
		/// </summary>
		public LocalizedNameColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
	#endregion

} // end namespace
