// Stand-in for Microsoft Enterprise Library Caching (not served by any registry here): the types IEntityCacheItem names.
namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
	/// <summary>
	/// The priority of a cache item when the cache scavenges.
	/// </summary>
	public enum CacheItemPriority
	{
	}

	/// <summary>
	/// Decides when a cache item expires.
	/// </summary>
	public interface ICacheItemExpiration
	{
	}

	/// <summary>
	/// Refreshes a cache item that was removed.
	/// </summary>
	public interface ICacheItemRefreshAction
	{
	}
}
