#region Using directives

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// The base class of every table entity: state, tracking, events and validation.
	/// </summary>
	[Serializable]
	public abstract class EntityBase : IEntity, INotifyPropertyChanged
	{
		#region Variable Declarations

		private object tag;
		private bool isEntityTracked;
		private bool suppressEntityEvents;
		[NonSerialized] private ValidationRules validationRules;

		/// <summary>
		/// True for an item that data binding added and that EndEdit has not committed yet.
		/// </summary>
		protected bool bindingIsNew;

		#endregion

		#region Events

		/// <summary>
		/// Fires when a property of the object is changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> unless entity events are suppressed.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (!SuppressEntityEvents && handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Abstract members

		/// <summary>
		/// Source table name that the data layer uses for this entity.
		/// </summary>
		public abstract string TableName { get; }

		/// <summary>
		/// The source columns of this entity's table.
		/// </summary>
		public abstract string[] TableColumns { get; }

		/// <summary>
		/// Lifecycle state used to choose between insert, update and delete when saving.
		/// </summary>
		public abstract EntityState EntityState { get; set; }

		/// <summary>
		/// The key of this entity in the entity tracking cache.
		/// </summary>
		public abstract string EntityTrackingKey { get; set; }

		/// <summary>
		/// The list that holds this entity, if any.
		/// </summary>
		public abstract object ParentCollection { get; set; }

		/// <summary>
		/// Discards the changes made since the last <see cref="AcceptChanges"/>.
		/// </summary>
		public abstract void CancelChanges();

		#endregion

		#region State

		/// <summary>
		/// True while the entity holds changes not yet saved (added, changed or deleted).
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsDirty
		{
			get { return EntityState != EntityState.Unchanged; }
		}

		/// <summary>
		/// True for an entity not yet saved.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsNew
		{
			get { return EntityState == EntityState.Added; }
		}

		/// <summary>
		/// True for an entity marked to be deleted.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsDeleted
		{
			get { return EntityState == EntityState.Deleted; }
		}

		/// <summary>
		/// Marks the current values as saved: the state becomes <c>Unchanged</c>.
		/// </summary>
		public virtual void AcceptChanges()
		{
			this.EntityState = EntityState.Unchanged;
		}

		/// <summary>
		/// Marks this entity to be deleted by the next save.
		/// </summary>
		public virtual void MarkToDelete()
		{
			this.EntityState = EntityState.Deleted;
		}

		/// <summary>
		/// While true, column and property change events are not raised.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool SuppressEntityEvents
		{
			get { return suppressEntityEvents; }
			set { suppressEntityEvents = value; }
		}

		/// <summary>
		/// An application object carried with the entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// Whether the <see cref="EntityManager"/> tracks this entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsEntityTracked
		{
			get { return isEntityTracked; }
			set { isEntityTracked = value; }
		}

		#endregion

		#region Validation

		/// <summary>
		/// The validation rules of this entity, built by <see cref="AddValidationRules"/> on first use.
		/// </summary>
		protected ValidationRules ValidationRules
		{
			get
			{
				if (validationRules == null)
				{
					validationRules = new ValidationRules(this);
					AddValidationRules();
				}
				return validationRules;
			}
		}

		/// <summary>
		/// Adds the validation rules of the entity.
		/// </summary>
		protected virtual void AddValidationRules()
		{
		}

		/// <summary>
		/// Checks every rule and refreshes <see cref="BrokenRulesList"/>.
		/// </summary>
		public virtual void Validate()
		{
			ValidationRules.ValidateRules();
		}

		/// <summary>
		/// Validates the entity and tells whether no rule is broken.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual bool IsValid
		{
			get
			{
				Validate();
				return ValidationRules.IsValid;
			}
		}

		/// <summary>
		/// The rules broken at the last validation.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public BrokenRulesList BrokenRulesList
		{
			get { return ValidationRules.GetBrokenRules(); }
		}

		/// <summary>
		/// The descriptions of the broken rules, one a line.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual string Error
		{
			get { return BrokenRulesList.ToString(); }
		}

		#endregion
	}
}
