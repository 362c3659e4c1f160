/*
 * Wraps the integer Id that identifies a category, keeps it in step with an optional linked
 * CategoryBase, and converts it to and from a dictionary keyed "Id".
 */
using System;
using System.Collections;

namespace obtenia.Entities
{
	/// <summary>
	/// Summary description for CategoryKey.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class CategoryKey : EntityKeyBase
	{
		#region .ctor
		public CategoryKey(){}

		/// <summary>
		/// Entity is set before Id so the Id setter writes back to it; a null entity leaves Id at
		/// 0.
		/// </summary>
		public CategoryKey(CategoryBase entity)
		{
			Entity = entity;
			if(entity != null)
			{
				Id = entity.Id;
			}
		}
		
		public CategoryKey(int id)
		{
			Id = id;
		}
		#endregion

		#region Properties
		private CategoryBase _entity;
		public CategoryBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		private int _id;
		public int Id
		{
			get { return _id; }
			set
			{
				if(Entity != null)
				{
					Entity.Id = value;
				}
				_id = value;
			}
		}
		#endregion

		#region Methods
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A null dictionary leaves Id unchanged; a missing or null "Id" entry sets it to
				// 0.
				Id = values["Id"] != null ?
					(int)EntityUtil.ChangeType(values["Id"], typeof(int)) :
					0	;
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
			return String.Format("Id: {0}{1}",Id, Environment.NewLine);
		}

		#endregion		
	}
}
