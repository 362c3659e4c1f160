#region Using Directives

using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region LanguageBase Class

	/// <summary>
	///		Represents a Language object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class LanguageBase : EntityBase, ILanguage, IEntityId<LanguageKey>, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		///		Hold the inner data of the entity.
		/// </summary>
		private LanguageEntityData entityData;
		
		/// <summary>
		/// Hold the original data of the entity, this is for tracking
		/// changes to the data
		/// </summary>
		private LanguageEntityData _originalData;
		
		/// <summary>
		/// Hold the backup data of the entity.
		/// </summary>
		private LanguageEntityData backupData;

		/// <summary>
		/// Caching Hashcode key for the entity
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Holds the parent collection of this entity.
		/// </summary>
		[NonSerialized]
		private TList<Language> parentCollection;
		
		/// <summary>
		/// Represent the inTxn value for the Language object.  Checks whether EditableChildBehavior.BeginEdit has been called on this instance.
		/// </summary>
		private bool inTxn = false;
		
		/// <summary>
		/// Hold an instance of the LanguageEntityEventHandler delegate.
		/// </summary>
		[NonSerialized]
		private LanguageEventHandler columnChanging;
		
		/// <summary>
		/// Hold an instance of the LanguageEntityEventHandler delegate.
		/// </summary>
		[NonSerialized]
		private LanguageEventHandler columnChanged;
		
		/// <summary>
		/// Holds an instance of the CancelAddNewHandler delegate.
		/// </summary>
		[NonSerialized]
		private CancelAddNewEventHandler cancelAddNew;
		
		/// <summary>
		/// Hold a reference to the ISite interface.
		/// </summary>
		private ISite _site;

		/// <summary>
		/// Holds an instance of the EventHandler delegate.
		/// </summary>
		[NonSerialized]
		private EventHandler disposed;

		/// <summary>
		/// Holds the key of the entity.
		/// </summary>
		private LanguageKey _entityId;

		#endregion
		
		#region Events

		///<summary>
		///	Occurs before a <see cref="obtenia.Entities.Language"/>  field value is changed.
		///</summary>
		public event LanguageEventHandler ColumnChanging
		{
			// Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler from the multicast delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { columnChanging += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { columnChanging -= value; }
		}
		
		/// <summary>
		///	Occurs after a <see cref="obtenia.Entities.Language"/> field value is changed.
		///</summary>
		public event LanguageEventHandler ColumnChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { columnChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { columnChanged -= value; }
		}

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Language"/> class.
		/// </summary>
		public LanguageBase()
		{
			// entityData is never null after construction; the getters and setters dereference it
			// without a check.
			entityData = new LanguageEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Language"/> class.
		/// </summary>
		public LanguageBase(System.String name)
		{
			entityData = new LanguageEntityData();
			backupData = null;

			// Going through the property raises the column events and can move EntityState, unlike
			// the factory method, which also only sets Name.
			this.Name = name;
		}

		#endregion // End of Default ( Empty ) Class Constructor
		
		#region Factory Method
		
		/// <summary>
		/// 	Create a new <see cref="Language"/> object.
		/// </summary>
		/// <param name="name"></param>
		/// <returns>Returns a new instance of the <see cref="Language"/> class.</returns>		
		public static Language CreateLanguage(System.String name)
		{
			Language newLanguage = new Language();
			newLanguage.Name = name;
			
			return newLanguage;
		}
		
		#endregion Factory Method

		#region Properties
		
		/// <summary>
		/// 	Gets or sets the Id.
		/// </summary>
		/// <value>This property is mapped to the <see cref="LanguageColumn.Id" /> column in the Language table.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		public virtual Int32 Id 
		{
			get { return entityData.Id; }
				
			set
			{
				// An unchanged value returns early, so no events fire and EntityState stays as it
				// is.
				if (entityData.Id == value)
					return;

				// The changing event carries the old value; the changed event below carries the
				// new one.
				OnColumnChanging(LanguageColumn.Id, entityData.Id);

				entityData.Id = value;

				// Update the EntityId value also.
				EntityId.Id = value;

				// check property enum flag state for IsDirty to change
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				OnColumnChanged(LanguageColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		} // End Id
		
		/// <summary>
		/// 	Gets or sets the Name.
		/// </summary>
		/// <value>This property is mapped to the <see cref="LanguageColumn.Name" /> column in the Language table.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 100)]
		public virtual String Name 
		{
			get { return entityData.Name; }
				
			set
			{
				// String equality here is by value, so setting the same text again is a no-op.
				if (entityData.Name == value)
					return;

				OnColumnChanging(LanguageColumn.Name, entityData.Name);

				entityData.Name = value;

				// check property enum flag state for IsDirty to change
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				OnColumnChanged(LanguageColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		} // End Name
		/// <summary>
		/// 	Gets or sets the LocalizedNameCollection for this entity
		/// </summary>
		/// <value>This Collection is part of a 1:N relationship, mapped to the LocalizedNameCollection field in the LocalizedName Table</value>	
		[Bindable(BindableSupport.Yes)]
		public virtual TList<LocalizedName> LocalizedNameCollection
		{
			get { return entityData.LocalizedNameCollection; }
			// This setter raises no events and does not touch EntityState, so replacing the
			// collection does not mark the entity dirty.
			set { entityData.LocalizedNameCollection = value; }
		}
		
		#endregion
		
		#region Validation
		
		/// <summary>
		/// Adds the name of the validation rule to the entity object is it does not exist
		/// </summary>
		protected override void AddValidationRules()
		{		
			// Name
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Name", "Name"));			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name", 100));				
		}
		
		#endregion
		
		#region Source
		
		/// <summary>
		/// 	Gets or sets the source name (table name or sql) for this Language object.
		/// </summary>
		/// <value>The name of the source.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override string TableName
		{
			get { return "Language"; }
		}
		
		/// <summary>
		/// 	Gets an array of the source columns for this Language's table.
		/// </summary>
		/// <value>The string array of column names.</value>
		[Browsable(false)]
		[XmlIgnore()]
		public override string[] TableColumns
		{
			get 
			{
				string[] columns = new string[2];
				columns[0] = "id";
				columns[1] = "name";
				return columns;

			}
		}
		#endregion
	
		#region Delegates

		/// <summary>
		/// Delegate declaration.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		///		Occurs when the EditableChildBehavior.CancelNew method is called.
		/// </summary>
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
		}

		/// <summary>
		/// Called when the value of the IsNew flag has been set to false.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = cancelAddNew;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		#endregion
		
		
		#region IEditableObject
		
		/// <summary>
		/// A second BeginEdit while a transaction is open is ignored, so the first snapshot is the
		/// one CancelEdit restores.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (inTxn == false)
			{
				backupData = entityData.Clone() as LanguageEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn == true)
			{
				// Swaps in the snapshot taken at BeginEdit, dropping every property change made
				// since then, including EntityState.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row added through data binding and then cancelled is taken back out of its
				// list.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove(this as Language);
				} // End of bindingIsNew
				
			} // End of inTxn
		}
		
		/// <summary>
		/// EndEdit without an open BeginEdit does nothing.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn == true)
			{
				backupData = null;
				if (this.IsDirty)
				{
					// A row that came from binding and was edited becomes Added, so it is inserted
					// rather than updated.
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}

				// Cleared whether or not the row was dirty, so a later cancel will not remove it
				// from the list.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		#endregion
		
		#region Parent Collection
		
		/// <summary>
		/// 	Gets or sets the paret IEntityCollection of this business object.
		/// </summary>
		/// <value>The parent IEntityCollection that contains this business object.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				// Anything that is not a TList<Language> becomes null, detaching the entity from
				// change notifications.
				this.parentCollection = value as TList<Language>;
			}
		}

		#endregion
		
		#region Entity Changed Event/Listener
	
		/// <summary>
		/// Raises the entity change event.
		/// </summary>
		private void OnEntityChanged()
		{
			// Notification to the list is held back during an edit transaction and while events
			// are suppressed.
			if(!this.SuppressEntityEvents && !inTxn && parentCollection != null )
			{
				// Notify the parent object that this object has been updated
				parentCollection.EntityChanged(this as Language);
			} // End Listener Notification
		}
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns a typed Language entity which is a deep copy of the current entity.
		/// </summary>
		/// <returns>A new Language object.</returns>
		public virtual Language Copy()
		{
			//shallow copy entity
			Language copy = new Language();
			// Events are turned off so that copying the values does not fire change events or
			// notify any list.
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.Name = this.Name;
			// The child list is cloned through ICloneable, not shared with the source.
			copy.LocalizedNameCollection = (TList<LocalizedName>) MakeCopyOf(LocalizedNameCollection);
			// Set last because the setters above could move a new copy's state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return (Language)this.Copy();
		}
		
		/// <summary>
		/// Makes a copy of the specified object if it implements ICloneable.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A copy of the object, or null if the object is null.</returns>
		public static object MakeCopyOf(object x)
		{
			// A null source gives null; a non-null object that is not ICloneable throws
			// NotSupportedException.
			if (x == null) return null;
			
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw (new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."));
		} //MakeCopyOf
		
		/// <summary>
		/// Returns a Typed Language Entity which is a deep copy of the current entity.
		/// </summary>
		/// <returns>A new Language object.</returns>
		public virtual Language DeepCopy()
		{
			return EntityHelper.Clone<Language>(this as Language);
		}
		
		#region Cancel Changes
		
		/// <summary>
		/// Cancel all changes made to the object since the previous AcceptChanges was called.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
		
			// With no prior AcceptChanges, entityData is kept.
			if (_originalData != null)
			{
				//reset the backup entity
				entityData = _originalData.Clone() as LanguageEntityData;
			}
		}
		
		#endregion
	
		#region AcceptChanges
		/// <summary>
		/// Commits all the changes made to this row since the last time AcceptChanges was called.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call, so it records the state that call leaves
			// behind.
			base.AcceptChanges();
		
			//reset the data changed backup copy
			this._originalData = null;
			
			//copy new data to the data changed backup copy
			this._originalData = entityData.Clone() as LanguageEntityData;
		}
		#endregion

		#region IsDataChanged Method
		/// <summary>
		/// Returns a boolean value to indicate if the specific column has changed.
		/// </summary>
		/// <param name="column">The enumerated value of the specific column to test</param>
		/// <returns>A boolean value indicating if the structure has changed</returns>
		public bool IsPropertyChanged(LanguageColumn column)
		{
			switch (column)
			{
				case LanguageColumn.Id:
					// _originalData is set only by AcceptChanges; before that this comparison
					// dereferences null.
					return (this.entityData.Id != this._originalData.Id);
				case LanguageColumn.Name:
					return (this.entityData.Name != this._originalData.Name);
				default:
					return false;
			}
		} // IsDataChanged method

		/// <summary>
		/// Returns a boolean value to indicate if the data portion has changed.
		/// </summary>
		/// <returns>A boolean value indicating if the data portion has changed.</returns>
		public bool HasDataChanged()
		{
			bool retVal = false;
			// Short-circuits on the first differing column; LocalizedNameCollection and
			// EntityState are not compared.
			retVal = retVal || (this.entityData.Id != this._originalData.Id);
			retVal = retVal || (this.entityData.Name != this._originalData.Name);
			return retVal;
		} // HasDataChanged method
		#endregion		
		
		#region Comparision
		/// <summary>
		/// Determines whether the specified object is equal to the current instance.
		/// </summary>
		/// <param name="Object1">An object to compare with this instance.</param>
		/// <returns>true if the object is a LanguageBase with the same values; otherwise, false.</returns>
		public override bool Equals(object Object1)
		{

			// Equality is by Id and Name only, so two distinct instances with the same values are
			// equal.
			return (Object1 is LanguageBase) && Equals(this, (LanguageBase)Object1);

		}
				
		/// <summary>
		/// A hash function for LanguageBase
		/// </summary>
		/// <returns>A hash code representing the value for the current instance.</returns>
		public override int GetHashCode()
		{
			// Name must be non-null here or GetHashCode throws; for example, Id 5 with Name "en"
			// XORs 5 with the string's hash.
			return Id.GetHashCode() ^ Name.GetHashCode();   
		}
		
		/// <summary>
		/// Provides a way to compare the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns>true if equal; otherwise, false.</returns>
		public virtual bool Equals(LanguageBase toObject)
		{
			if (toObject == null)
				return false;
			
			return Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified Object instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first Object to compare. </param>
		/// <param name="Object2">The second Object to compare. </param>
		/// <returns>true if Object1 is equal to Object2; otherwise, false.</returns>
		public static bool Equals(LanguageBase Object1, LanguageBase Object2)
		{
		
			// both are null consider them equal
			if (Object1 == null && Object2 == null)
				return true;
				
			// one is null but not the other?  then not equal
			if ((Object1 == null ^ Object2 == null))
				return false;
				
			bool equal = true;
			
			// compare all the columns
			
			if (Object1.Id != Object2.Id)
				return false;

			// Ordinal string comparison, so case differences count as unequal.
			if (Object1.Name != Object2.Name)
				return false;

			
			return equal;
		}
	
		#endregion

		#region IComponent Members
		
		/// <summary>
		/// Gets or sets the site of the <see cref="TrackableBase"/>.
		/// </summary>
		/// <value>An <see cref="ISite"/>
		/// implementation which represents the binding context of this instance.</value>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}

		#endregion
		
		#region IDisposable Members
		/// <summary>
		/// Occurs after the component is disposed by a call to the <see cref="LanguageBase.Dispose()">Dispose</see> method.
		/// </summary>
		public event EventHandler Disposed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{ disposed += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{ disposed -= value;}
		}
		
		/// <summary>
		/// Disposes this object.
		/// </summary>
		public virtual void Dispose()
		{
			// Detaches from the list before Disposed fires so handlers do not see this item as
			// still in the list.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Free up any resources associated with this object.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		#endregion
		
		#region Keys

		/// <summary>
		/// 	Access to the Id property using the LanguageKey class.
		/// </summary>
		[XmlIgnore()]
		public virtual LanguageKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// Created lazily and bound to this entity, so it is never null to callers.
					_entityId = new LanguageKey(this);
				}

				return _entityId;
			}
		
			set
			{
				// The key is pointed back at this entity before it is stored, so an assigned key
				// follows this entity.
				if (value != null) value.Entity = this;
				
				_entityId = value;
			}
		}
		
		#endregion
		#region EntityState
	
		/// <summary>
		/// The EntityState of the entity
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		#region EntityTrackingKey
		
		/// <summary>
		/// Gets an entity tracking key
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from the Id at first read and not rebuilt after Id
				// changes; with Id 7 it is "Language|7".
				if (entityTrackingKey == null)
				{
					// Generate key as "Language|Id"
					entityTrackingKey =
						new System.Text.StringBuilder("Language")
						.Append("|").Append( Id.ToString()).ToString();	
				}
	
				return entityTrackingKey;
			}
		
			set
			{
				// A null value is ignored, so the key can be replaced but never cleared.
				if (value != null) entityTrackingKey = value;
			}
		}
		
		#endregion

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{3}{2}- Id: {0}{2}- Name: {1}{2}",
	Id, Name, Environment.NewLine, GetType());		}

		#region OnColumnChanging / OnColumnChanged

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LanguageColumn"/> which is changing.</param>
		public void OnColumnChanging(LanguageColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LanguageColumn"/> which has changed.</param>
		public void OnColumnChanged(LanguageColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LanguageColumn"/> which is changing.</param>
		/// <param name="value">The value of the column.</param>
		public void OnColumnChanging(LanguageColumn column, object value)
		{
			// When changed entities are not tracked, a tracked entity that is not new is dropped
			// from the tracker before it is edited.
			if (IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if (!SuppressEntityEvents)
			{
				LanguageEventHandler handler = columnChanging;
				if (handler != null)
					handler(this, new LanguageEventArgs(column, value));
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LanguageColumn"/> which has changed.</param>
		/// <param name="value">The value of the column.</param>
		public void OnColumnChanged(LanguageColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				LanguageEventHandler handler = columnChanged;
				if (handler != null)
					handler(this, new LanguageEventArgs(column, value));

				// The list is notified only after the changed event handlers have run.
				OnEntityChanged();
			}
		}

		#endregion
		#endregion
		
		#region EntityData Class
		/// <summary>
		/// 	Holds the inner data of Language object.
		/// </summary>
#region LanguageEntityData Class
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class LanguageEntityData : System.ICloneable
	{
		#region Variable Declarations
		/// <summary>
		/// These defaults give a fresh entity Id 0 and an empty, non-null Name.
		/// </summary>
		public System.Int32 Id = (int)0;
		public System.String Name = string.Empty;
		private TList<LocalizedName> localizedNameIdLanguage;
		/// <summary>
		/// New data starts as Added, so an entity built by the constructor counts as a new row.
		/// </summary>
		private EntityState currentEntityState = EntityState.Added;
		#endregion
		
		#region Properties
		public TList<LocalizedName> LocalizedNameCollection
		{
			get
			{
				// Created on first read, so the property never returns null.
				if (localizedNameIdLanguage == null)
					localizedNameIdLanguage = new TList<LocalizedName>();
			
				return localizedNameIdLanguage;
			}
			set { localizedNameIdLanguage = value; }
		}
		#endregion

		#region ICloneable Members
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
		    LanguageEntityData _tmp = new LanguageEntityData();
			
			_tmp.Id = this.Id;
			_tmp.Name = this.Name;
			// The backing field is checked instead of the property so that Clone does not create
			// an empty list.
			if (this.localizedNameIdLanguage != null)
			    _tmp.LocalizedNameCollection = (TList<LocalizedName>)LanguageBase.MakeCopyOf(this.LocalizedNameCollection);
			_tmp.EntityState = this.EntityState;
			
			return _tmp;
		}
		
		#endregion
		
		#region EntityState
	
		/// <summary>
		/// The EntityState of the entity
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public EntityState EntityState
		{
		  get{ return this.currentEntityState;}
		  set{this.currentEntityState = value;}
		}
		#endregion
		
		
	}
	#endregion


		#endregion
		
	} // End of Class
	#endregion

} // End of NameSpace

namespace obtenia.Entities
{
	#region Language
	/// <summary>
	/// Represents a Language object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class Language : LanguageBase
	{
		///<summary>
		/// Initializes a new instance of the <see cref="Language"/> class.
		/// </summary>
		public Language() : base()
		{
		}
		
	} // End of Class
	#endregion
} // End of NameSpace

namespace obtenia.Entities
{
	#region LanguageEventArgs
	/// <summary>
	/// This class is used for Language changes to the 
	/// specified <see cref="Column"/> and is passed as a parameter the the event handler.
	/// </summary>
	public class LanguageEventArgs : System.EventArgs
	{
		private LanguageColumn column;
		private object value;
			
		/// <summary>
		/// This class is used for Language changes to the 
		/// specified <see cref="Column"/>.
		/// </summary>
		/// <param name="column">The specified column that is being changed.</param>
		public LanguageEventArgs(LanguageColumn column) 
		{
			this.column = column;
		}
		
		/// <summary>
		/// This class is used for Language changes to the 
		/// specified <see cref="Column"/>.
		/// </summary>
		/// <param name="column">The specified column that is being changed.</param>
		/// <param name="value">The value of the column.</param>
		public LanguageEventArgs(LanguageColumn column, object value) 
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column that was changed.
		/// </summary>
		public LanguageColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the value of the column.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
		
	}
	#endregion
}

namespace obtenia.Entities
{
	#region LanguageComparer
	
	/// <summary>
	/// LanguageComparer
	/// </summary>
	public class LanguageComparer : System.Collections.Generic.IComparer<Language>
	{
		LanguageColumn whichComparison;
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public LanguageComparer()
		{
		}
	
		/// <summary>
		/// Constructor
		/// </summary>
		public LanguageComparer(LanguageColumn column)
		{
			this.whichComparison = column;
		}
		#endregion Constructors

		#region Comparison Members
	
		/// <summary>
		/// Equals
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public bool Equals(Language a, Language b)
		{
			return Compare(a, b) == 0;
		}
		
		///<summary>
		/// GetHashCode
		///</summary>
		public int GetHashCode(Language entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Notifies whether a Language is greater, smaller, or same in value/
		/// </summary>
		/// <param name="a">Language a</param>
		/// <param name="b">Language b</param>
		/// <returns>An Int32 as an indicator of inequality.</returns>
		/// <remarks></remarks>
		public int Compare(Language a, Language b)
		{
			// A comparer made with the default constructor compares by the enum's zero value,
			// which is not one of the LanguageColumn members.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>
		/// Property to set or get the comparison
		/// </summary>
		public LanguageColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		
		#endregion Comparison Members	
	} // End of Comparer
	
	#endregion Language Comparer
} // End of NameSpace
