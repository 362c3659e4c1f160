using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Globalization;

namespace obtenia.Entities
{
    #region CategoryWithLocalizedNameBase

    /// <summary>
    /// This object represents the properties and methods of a CategoryWithLocalizedName.
    /// </summary>
    
	[Serializable]
	[CLSCompliant(true)]
    [ToolboxItem("CategoryWithLocalizedNameBase")]
	public abstract partial class CategoryWithLocalizedNameBase : IComparable, ICloneable, INotifyPropertyChanged
    {

		private int id = 0;
		private int idLabel = 0;
		/// <summary>
		/// A record built with the default constructor has parent 0, not null.
		/// </summary>
		private int? parentId = 0;
		private string localizedName = string.Empty;
		private int idLanguage = 0;
		private string languageName = string.Empty;
		private object _tag = null;
		private bool _isDeleted = false;
		private bool _isDirty = false;
		/// <summary>
		/// Subscribers such as forms are not serialized with the record. A deserialized instance
		/// starts with no handlers.
		/// </summary>
		[NonSerializedAttribute]private PropertyChangedEventHandler propertyChanged;
		/// <summary>
		/// The record stays new until AcceptChanges runs or IsNew is set.
		/// </summary>
		private bool _isNew = true;

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="CategoryWithLocalizedNameBase"/> instance.
        /// </summary>
        public CategoryWithLocalizedNameBase()
        {
        }

        /// <summary>
        /// Creates a new <see cref="CategoryWithLocalizedNameBase"/> instance.
        /// </summary>
		/// <param name="id">The id value.</param>
		/// <param name="idLabel">The idLabel value.</param>
		/// <param name="parentId">The parentId value.</param>
		/// <param name="localizedName">The localizedName value.</param>
		/// <param name="idLanguage">The idLanguage value.</param>
		/// <param name="languageName">The languageName value.</param>
        public CategoryWithLocalizedNameBase(int id, int idLabel, int? parentId, string localizedName, int idLanguage, string languageName)
        {
			// Fields are assigned directly, so this constructor raises no events, leaves the
			// record clean and new, and does not apply the setters' null checks on the two names.
			this.id = id;
			this.idLabel = idLabel;
			this.parentId = parentId;
			this.localizedName = localizedName;
			this.idLanguage = idLanguage;
			this.languageName = languageName;
        }
        #endregion // Constructors

		#region CreateCategoryWithLocalizedName
        /// <summary>
        /// create a new <see cref="CategoryWithLocalizedName"/> instance.
        /// </summary>
		/// <param name="id">The id value.</param>
		/// <param name="idLabel">The idLabel value.</param>
		/// <param name="parentId">The parentId value.</param>
		/// <param name="localizedName">The localizedName value.</param>
		/// <param name="idLanguage">The idLanguage value.</param>
		/// <param name="languageName">The languageName value.</param>
        public static CategoryWithLocalizedName CreateCategoryWithLocalizedName(int id, int idLabel, int? parentId, string localizedName, int idLanguage, string languageName)
        {
            // Going through the setters marks the entity dirty, leaves it new, and throws
            // ArgumentNullException if either name is null.
            CategoryWithLocalizedName entity = new CategoryWithLocalizedName();
			entity.Id = id;
			entity.IdLabel = idLabel;
			entity.ParentId = parentId;
			entity.LocalizedName = localizedName;
			entity.IdLanguage = idLanguage;
			entity.LanguageName = languageName;
            return entity;
        }
		#endregion

        #region Public Properties

        [Bindable(BindableSupport.Yes)]
        [DescriptionAttribute("")]
		public virtual int Id
		{
			get { return id; }
			set
			{
				// Assigning the current value returns here, so the record is neither marked dirty
				// nor notified.
				if ((id == value))
					return;
				id = value;
				_isDirty = true;
                // The enum member's name is raised as the property name, so it must stay spelled
                // like the property for binding to match.
                OnPropertyChanged(CategoryWithLocalizedNameColumn.Id.ToString());
			}
		}

        [Bindable(BindableSupport.Yes)]
        [DescriptionAttribute("")]
		public virtual int IdLabel
		{
			get { return idLabel; }
			set
			{
				if ((idLabel == value))
					return;
				idLabel = value;
				_isDirty = true;
                OnPropertyChanged(CategoryWithLocalizedNameColumn.IdLabel.ToString());
			}
		}

        [Bindable(BindableSupport.Yes)]
        [DescriptionAttribute("")]
		public virtual int? ParentId
		{
			get { return parentId; }
			set
			{
				// The early return happens only when the old value is non-null and equal.
				// Assigning null over null therefore still marks the record dirty and raises the
				// change event.
				if ((parentId == value && parentId != null && ParentId == value))
					return;
				parentId = value;
				_isDirty = true;
                OnPropertyChanged(CategoryWithLocalizedNameColumn.ParentId.ToString());
			}
		}

		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		public virtual string LocalizedName
		{
			get { return localizedName; }
			set
			{
				// Null is rejected before the equality test, so even a record already holding null
				// cannot be assigned null.
				if (value == null)
					throw new ArgumentNullException(@"value", @"LocalizedName does not allow null values.");
				if ((localizedName == value))
					return;
				localizedName = value;
				_isDirty = true;
                OnPropertyChanged(CategoryWithLocalizedNameColumn.LocalizedName.ToString());
			}
		}

		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		public virtual int IdLanguage
		{
			get { return idLanguage; }
			set
			{
				if ((idLanguage == value))
					return;
				idLanguage = value;
				_isDirty = true;
                OnPropertyChanged(CategoryWithLocalizedNameColumn.IdLanguage.ToString());
			}
		}

		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		public virtual string LanguageName
		{
			get { return languageName; }
			set
			{
				if (value == null)
					throw new ArgumentNullException(@"value", @"LanguageName does not allow null values.");
				if ((languageName == value))
					return;
				languageName = value;
				_isDirty = true;
                OnPropertyChanged(CategoryWithLocalizedNameColumn.LanguageName.ToString());
			}
		}
		
		/// <summary>
		/// Gets or Sets the Tag object.
		/// </summary>
		/// <value>The Tag object.</value>
		/// <remarks>
		/// You can store other objects in this property like Forms or 
		/// other complex objects.
		/// </remarks>
		[Description("Object containing data to be associated with this object")]
        [Localizable(false)]
        [Bindable(false)]
		public virtual object Tag
		{
			get { return _tag; }
			set
			{
				// Tag is compared by reference and is outside change tracking. Setting it never
				// marks the record dirty or raises an event.
				if (_tag == value)
					return;
				_tag = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is deleted.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </value>
		[XmlIgnore]
		[Browsable(false)]
		public virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is dirty or has changes that have not
		/// been saved to the database.
		/// </summary>
		/// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
		[XmlIgnore]
		[Browsable(false)]
		public virtual bool IsDirty
		{
			get { return this._isDirty; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public virtual bool IsNew
		{
			get { return this._isNew; }
			set { _isNew = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public string ViewName
		{
			get { return @"CategoryWithLocalizedName"; }
		}

		#endregion Public Properties

		#region reset of code

		/// <summary>
		/// Acecepts the changes made to this object. Any deleted objects are
		/// released and dirty objects are now considered unchanged.
		/// </summary>
		public virtual void AcceptChanges()
		{
			this._isDeleted = false;
			this._isDirty = false;
			this._isNew = false;
			// An empty property name tells bound controls that every property may have changed.
			OnPropertyChanged(string.Empty);
		}

		public virtual void CancelChanges()
		{
			throw new NotSupportedException("Method currently not Supported.");
		}

		/// <summary>
		/// Marks this object to be deleted. If this object is passed into the Save method,
		/// it will be deleted from the database.
		/// </summary>
		public virtual void MarkToDelete()
		{
			// Deleting sets neither the dirty flag nor an event. AcceptChanges clears the deleted
			// flag again.
			this._isDeleted = true;
		}

		/// <summary>
		/// Makes a copy of this object.
		/// </summary>
        /// <remarks>
        /// It is important to know that this is NOT a deep copy. So any 
        /// reference property will not be cloned.
        /// </remarks>
		public virtual CategoryWithLocalizedNameBase Copy()
		{
			CategoryWithLocalizedName copy = new CategoryWithLocalizedName();
			copy.Id = this.Id;
			copy.IdLabel = this.IdLabel;
			copy.ParentId = this.ParentId;
			copy.LocalizedName = this.LocalizedName;
			copy.IdLanguage = this.IdLanguage;
			copy.LanguageName = this.LanguageName;
			// The setters above mark the fresh copy dirty, so this resets it to unchanged and not
			// new. Tag and the deleted flag are not carried over.
			copy.AcceptChanges();
			return copy;
		}

		#region ICloneable Members

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
		/// <returns>The new cloned object.</returns>
        public object Clone()
        {
            // This is the shallow Copy, which returns an unchanged, non-new record.
            return this.Copy();
        }

        /// <summary>
        /// clone a new object.
        /// </summary>
        public static object MakeCopyOf(object x)
        {
            // A null argument is not ICloneable, so it also ends in NotSupportedException.
            if (x is System.ICloneable)
            {
                return ((System.ICloneable)x).Clone();
            }
            else
            {
                throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
            }
        }
        #endregion

        #region Equals
        /// <summary>
        /// Determines whether the specified <See cref="CategoryWithLocalizedNameBase"/> is equal to the current <See cref="CategoryWithLocalizedNameBase"/>.
        /// </summary>
        /// <param name="toObject">The <See cref="CategoryWithLocalizedNameBase"/> to compare with the current <See cref="CategoryWithLocalizedNameBase"/>.</param>
        /// <returns><c>true</c> if the specified <See cref="CategoryWithLocalizedNameBase"/> equals the current <See cref="CategoryWithLocalizedNameBase"/>; otherwise, <c>false</c>.</returns>
		public virtual bool Equals(CategoryWithLocalizedNameBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			return Equals(this, toObject);
		}

        /// <summary>
        /// Determines whether the specified <See cref="CategoryWithLocalizedNameBase"/> objects are equal.
        /// </summary>
        /// <param name="Object1">The first <See cref="CategoryWithLocalizedNameBase"/> to compare.</param>
        /// <param name="Object2">The second <See cref="CategoryWithLocalizedNameBase"/> to compare.</param>
        /// <returns><c>true</c> if the two <See cref="CategoryWithLocalizedNameBase"/> objects are equal; otherwise, <c>false</c>.</returns>
		public static bool Equals(CategoryWithLocalizedNameBase Object1, CategoryWithLocalizedNameBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
			{
				return true;
			}

			// one or the other is null, but not both
			if ((Object1 == null ^ Object2 == null) == true)
			{
				return false;
			}

			// All six data fields are compared. Tag and the new, dirty and deleted flags are
			// ignored, and strings compare ordinally and case-sensitively.
			bool retVal = true;

			if (Object1.Id != Object2.Id)
				retVal = false;

			if (Object1.IdLabel != Object2.IdLabel)
				retVal = false;

			// Two null parents count as equal and exactly one null counts as different. For
			// example, null and null match, null and 0 differ, and 5 and 5 match.
			if ((Object1.ParentId != null && Object2.ParentId != null && (Object1.ParentId != Object2.ParentId)) || (Object1.ParentId == null ^ Object2.ParentId == null))
				retVal = false;

			if (Object1.LocalizedName != Object2.LocalizedName)
				retVal = false;

			if (Object1.IdLanguage != Object2.IdLanguage)
				retVal = false;

			if (Object1.LanguageName != Object2.LanguageName)
				retVal = false;

			return retVal;
		}

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event that is fired when a DataObject Property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChanged -= value;
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="e">Existing instance of the <see cref="PropertyChangedEventArgs"/> class.</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // When nothing is subscribed, raising the event does nothing.
            if (this.propertyChanged != null)
                this.propertyChanged(this, e);
        }
        #endregion

		/// <summary>
		/// Gets a property value by its name.
		/// </summary>
		/// <param name="entity">the object that contains the property</param>
		/// <param name="propertyName">String containing the property to retreive.</param>
		public static object GetPropertyValueByName(CategoryWithLocalizedName entity, string propertyName)
		{
			// Matching is case-sensitive. An unknown name returns null, which is the same result
			// as a ParentId that has no value.
			switch (propertyName)
			{
				case "Id" :
					return entity.Id;
				case "IdLabel" :
					return entity.IdLabel;
				case "ParentId" :
					return entity.ParentId;
				case "LocalizedName" :
					return entity.LocalizedName;
				case "IdLanguage" :
					return entity.IdLanguage;
				case "LanguageName" :
					return entity.LanguageName;
				default :
					return null;
			}
		}

		/// <summary>
		/// Gets a property value by its name.
		/// </summary>
		/// <param name="propertyName">String containing the property to retreive.</param>
		public object GetPropertyValueByName(string propertyName)
		{
			// This requires the instance to be a CategoryWithLocalizedName. For any other subclass
			// the cast yields null.
			return GetPropertyValueByName(this as CategoryWithLocalizedName, propertyName);
		}

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="CategoryWithLocalizedNameBase"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="CategoryWithLocalizedNameBase"/>.
        /// </returns>
		public override string ToString()
		{
			// The type name comes first, and then each field follows on its own line. A ParentId
			// with no value prints as empty, and numbers use the invariant culture.
			return string.Format(CultureInfo.InvariantCulture, "{7}{6}- Id: {0}{6}- IdLabel: {1}{6}- ParentId: {2}{6}- LocalizedName: {3}{6}- IdLanguage: {4}{6}- LanguageName: {5}{6}"
				, this.Id
				, this.IdLabel
				, !this.ParentId.HasValue ? string.Empty : this.ParentId.ToString()
				, this.LocalizedName
				, this.IdLanguage
				, this.LanguageName
				, Environment.NewLine
				, this.GetType());
		}
		#endregion //End Default Code
    }
	#endregion
}
