/*
 * Lists the cache settings an entity carries for the Enterprise Library caching block: duration,
 * priority, expiration and refresh action.
 */
#region Using directives

using System;
using Microsoft.Practices.EnterpriseLibrary.Caching;

#endregion

namespace obtenia.Entities
{
    /// <summary>
    /// Internal, so only code in this assembly can implement or reference it.
    /// </summary>
    internal interface IEntityCacheItem        
    {
        TimeSpan EntityCacheDuration { get; set; }
        CacheItemPriority EntityCacheItemPriority { get; set; }
        ICacheItemExpiration EntityCacheItemExpiration { get; set; }
        ICacheItemRefreshAction EntityCacheItemRefreshAction { get; set; }
    }
}
