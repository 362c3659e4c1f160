using System;
using System.Security.Cryptography;
using System.Collections;


using System.Xml.Serialization;


using System.Collections.Generic;
using obtenia.Entities.Validation;

namespace obtenia.Entities
{
	#region EntityKey
	[CLSCompliant(true)]
	[Serializable()]
	public abstract class EntityKeyBase : EntityKeyBaseCore
	{
	
	}
	#endregion


	#region EntityKeyBaseCore
	/// <summary>
	/// Represents the key to any <see cref="IEntityBase"/> object.
	/// </summary>
	
	[Serializable()]
	[CLSCompliant(true)]
	public abstract class EntityKeyBaseCore : IEntityKey
    {
	    #region Properties



        #endregion

		#region Methods
		
		/// <summary>
		/// Determines whether the given object is a key of the same type 
		/// with the same string representation.
		/// </summary>
	    public override bool Equals(object obj)
	    {
	        // Keys of different concrete types never compare equal, even with identical text.
	        if (obj == null || this.GetType() != obj.GetType())
				return false;
				
	        // Equality rests entirely on ToString; derived keys must render every key field there
	        // or distinct keys will match.
	        return this.ToString() == obj.ToString();		
	    }
	
        /// <summary>
        /// returns the hashCode of the <see cref="EntityKeyBase.ToString"/>.
        /// </summary>
	    public override int GetHashCode()
	    {
			// Hash follows the same string used by Equals, keeping equal keys in the same hash
			// bucket.
			return this.ToString().GetHashCode();
		}
        #endregion
        #region IEntityKey Members

	    /// <summary>
		/// Loads an <see cref="IDictionary"/> into an <see cref="EntityKeyBase"/> object.
		/// </summary>
		/// <param name="values">
		/// The <see cref="IDictionary"/> to load.
		/// </param>
        public abstract void Load(IDictionary values);
        
        /// <summary>
        /// Returns an <see cref="IDictionary"/> representation of this 
        /// <see cref="EntityKeyBase"/> object..
        /// </summary>
        public abstract IDictionary ToDictionary();
        
        #endregion
    }
    
    #endregion

}
