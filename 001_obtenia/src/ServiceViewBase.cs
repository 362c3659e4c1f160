using System;
using obtenia.Data;
using obtenia.Entities;

namespace obtenia
{
    /// <summary>
    /// Represents a business service for object of type 'T'.    
    /// </summary>
    /// <typeparam name="Entity"></typeparam>
    [CLSCompliant(true)]
    public abstract class ServiceViewBase<Entity> : ServiceViewBaseCore<Entity> where Entity : new()
    {
        /// <summary>
        /// Initializes a new instance of the service.
        /// </summary>
        protected ServiceViewBase()
        {
        }
    }
}
