/*
 * Identifies a resource type by an integer Id, optionally linked to a ResourceTypeBase instance.
 * Setting Id writes the value through to the linked entity, keeping both in step. Load and
 * ToDictionary read and write the Id under the same "Id" dictionary key.
 */
using System;

namespace obtenia.Entities
{
    [Serializable]
    [CLSCompliant(true)]
    public class ResourceTypeKey : EntityKeyBase
    {
        #region   Constructors

        public ResourceTypeKey()
        {
        }

        public ResourceTypeKey(ResourceTypeBase entity)
        {
            // Entity is set before Id so the Id setter writes back into this same entity; a null
            // entity leaves Id at 0.
            Entity = entity;
            if (entity != null)
            {
                Id = entity.Id;
            }
        }

        public ResourceTypeKey(int id)
        {
            Id = id;
        }

        #endregion Constructors

        #region   Private Fields

        private ResourceTypeBase _entity = null;
        private int _id;

        #endregion Private Fields

        #region   Public Properties

        public ResourceTypeBase Entity
        {
            get { return _entity; }
            // Assigning Entity does not copy its Id into the key.
            set { _entity = value; }
        }

        public int Id
        {
            get { return _id; }
            set
            {
                if (Entity != null)
                {
                    Entity.Id = value;
                }
                _id = value;
            }
        }

        #endregion Public Properties

        #region   Public Methods

        public override void Load(System.Collections.IDictionary values)
        {
            if (values != null)
            {
                // A null "Id" entry sets Id to 0; a null dictionary leaves Id unchanged.
                Id = values["Id"] != null ? (int) EntityUtil.ChangeType(values["Id"], typeof (int)) : 0;
            }
        }

        public override System.Collections.IDictionary ToDictionary()
        {
            System.Collections.IDictionary dict = new System.Collections.Hashtable();
            dict.Add("Id", Id);
            return dict;
        }

        public override string ToString()
        {
            // Id 5 yields "Id: 5" plus the platform newline.
            return String.Format("Id: {0}{1}", Id, Environment.NewLine);
        }

        #endregion Public Methods
    }
}
