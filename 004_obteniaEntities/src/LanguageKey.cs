/*
 * Identifies a language record by its integer Id, keeping that Id in step with any attached entity
 * and converting it to and from a dictionary.
 */
using System;
using System.Collections;

namespace obtenia.Entities
{
	[Serializable]
	[System.CLSCompliant(true)]
	public class LanguageKey : EntityKeyBase
	{
		private LanguageBase _entity;
		private int _id;

		public LanguageKey()
		{
		}

		public LanguageKey(LanguageBase entity)
		{
			Entity = entity;
			if ( entity != null )
			{
				Id = entity.Id;
			}
		}

		public LanguageKey(int id)
		{
			Id = id;
		}

		public LanguageBase Entity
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

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				// Writes the new Id through to an attached entity so both hold the same value.
				if ( Entity != null )
				{
					Entity.Id = value;
				}
				_id = value;
			}
		}
		
		
		public override void Load(IDictionary values)
		{
			if ( values != null )
			{
				// A missing or null "Id" entry resets the key to 0; other values are converted to
				// Int32.
				Id = (values["Id"] != null) ? (int) EntityUtil.ChangeType(values["Id"], typeof(System.Int32)) : 0;
			}
		}
		
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Id", Id);
			return values;
		}
		
		public override string ToString()
		{
			return string.Format("Id: {0}{1}", Id, Environment.NewLine);
		}
	}
}
