using System;
using System.Collections;

namespace obtenia.Entities
{
	/// <summary>
	/// This file represents the Primary Key class <see cref="LocalizedNameKey"/>
	/// that is used to uniquely identify an instance of <see cref="LocalizedNameBase"/>.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class LocalizedNameKey : EntityKeyBase
	{
		#region Private Members
		// reference to the entity
		private LocalizedNameBase _entity;
		
		// member variables for each PrimaryKey Property
		private int _id;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public LocalizedNameKey()
		{
		}

		/// <summary>
		/// One to One Relationship Constructor
		/// </summary>
		public LocalizedNameKey(LocalizedNameBase entity)
		{
			//Set Properties
			this.Entity = entity;
			// Entity is set before Id, so this assignment writes the entity's own id back to it. A
			// null entity leaves Id at 0.
			if (entity != null)
			{
				Id = entity.Id;
			}
		}

		/// <summary>
		/// Custom Key Constructor
		/// </summary>
		public LocalizedNameKey (int id)
		{
				this.Id = id;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Entity Property
		/// </summary>
		public LocalizedNameBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
		
		/// <summary>
		/// Id Property
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				// Setting the key also writes the value into the linked entity, so the two stay in
				// step. With no entity, only the key changes.
				if (this.Entity != null)
				{
					this.Entity.Id = value;
				}
				_id = value;
			}
		}
		#endregion

		#region Public Overridden Methods

		/// <summary>
		/// Deserialize provided collection of values into this object
		/// </summary>
		/// <param name="values">Dictionary of values</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A null "Id" entry loads as 0. A null dictionary leaves the key unchanged.
				this.Id = values["Id"] != null ? (System.Int32) EntityUtil.ChangeType(values["Id"], typeof(System.Int32)) : default(int);
			}
		}

		/// <summary>
		/// Serializes the Key into collection
		/// </summary>
		/// <returns>Dictionary containing serialized values</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary results = new Hashtable();
			// Uses the same "Id" name that Load reads, so the result can be loaded back.
			results.Add("Id", this.Id);
			return results; 
		}

		/// <summary>
		/// ToString Implementation
		/// </summary>
		/// <returns>String representation of the key elements</returns>
		public override string ToString()
		{
			// Ends with a newline, so an id of 7 gives "Id: 7" and then a line break.
			return string.Format("Id: {0}{1}", this.Id, System.Environment.NewLine);
		}
		#endregion
	}
}
