using System;
using System.Collections;

namespace obtenia.Entities
{
	/// <summary>
	/// The key of a ResourcePerCategory: its category and resource ids.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ResourcePerCategoryKey : EntityKeyBase
	{
		#region .ctor
		public ResourcePerCategoryKey(){}

		public ResourcePerCategoryKey(ResourcePerCategoryBase entity)
		{
			// Entity is set first so the setters also write the ids to the entity.
			Entity = entity;
			if(entity != null)
			{
				IdCategory = entity.IdCategory;
				IdResource = entity.IdResource;
			}
		}
		
		public ResourcePerCategoryKey(int idCategory, int idResource)
		{
			IdCategory = idCategory;
			IdResource = idResource;
		}
		#endregion

		#region Properties
		private ResourcePerCategoryBase _entity;
		public ResourcePerCategoryBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		private int _idCategory;
		public int IdCategory
		{
			get { return _idCategory; }
			set
			{
				// Keeps the linked entity's IdCategory in step with this key.
				if(Entity != null)
				{
					Entity.IdCategory = value;
				}
				_idCategory = value;
			}
		}
		
		private int _idResource;
		public int IdResource
		{
			get { return _idResource; }
			set
			{
				if(Entity != null)
				{
					Entity.IdResource = value;
				}
				_idResource = value;
			}
		}
		#endregion

		#region Methods
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry yields 0; a null dictionary leaves the key unchanged.
				IdCategory = values["IdCategory"] != null ?
					(int)EntityUtil.ChangeType(values["IdCategory"], typeof(int)) : 0;
				IdResource = values["IdResource"] != null ?
					(int)EntityUtil.ChangeType(values["IdResource"], typeof(int)) : 0;
			}
		}

		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("IdCategory", IdCategory);
			values.Add("IdResource", IdResource);
			return values;
		}

		public override string ToString()
		{
			return String.Format("IdCategory: {0}{2}IdResource: {1}{2}", IdCategory, IdResource, Environment.NewLine);
		}
		#endregion		
	}
}
