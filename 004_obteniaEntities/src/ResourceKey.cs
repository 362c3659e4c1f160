using System;
using System.Collections;

namespace obtenia.Entities
{
    [Serializable()]
    [System.CLSCompliant(true)]
    public class ResourceKey : EntityKeyBase
    {      
        #region Constructors
    
        public ResourceKey() {}
        
        /// <summary>
        /// Id is copied from the entity only when one is given; a null entity leaves Entity null
        /// and Id at 0.
        /// </summary>
        public ResourceKey(ResourceBase entity)
        {
            this.Entity = entity;
            if(entity != null)
            {
                this.Id = entity.Id;
            }
        }
        
        public ResourceKey(int id)
        {
            this.Id = id;
        }
        
        #endregion

        #region Public Properties
        
        public ResourceBase Entity
        {
            get{ return _entity; }
            set{ _entity = value; }
        }
        
        public int Id
        {
            get{ return _id; }
            set
            {
                // Setting Id also writes the value into any attached entity, so the key and its
                // entity keep the same Id.
                if(this.Entity != null)
                {
                    this.Entity.Id = value;               
                }
                _id = value; 
            }         
        }
        
        #endregion
        
        #region Public Methods

        public override void Load(IDictionary values)
        {
            // A null dictionary leaves the key unchanged.
            if(values != null)
            {
                // A missing or null "Id" entry resets Id to 0 rather than keeping the old value.
                this.Id = (values["Id"] != null ? (int)EntityUtil.ChangeType(values["Id"],typeof(int)) : 0);          
            }
        }

        public override IDictionary ToDictionary()
        {
            IDictionary values = new Hashtable();
           
            // The single "Id" entry matches what Load reads, so this dictionary can be passed back
            // to Load.
            values.Add("Id",Id); 
            return values;
        }   
        
        public override string ToString()
        {
            // For Id 5 this returns "Id: 5" followed by a newline.
            return String.Format("Id: {0}{1}",Id,Environment.NewLine);
        }
              
        #endregion
        
        #region Private Instance Fields
    
        private ResourceBase _entity;
        private int _id;  
        
        #endregion        
    }
}
