#region Using Directives

using System;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Enumerates the entity tracking policies.
	/// </summary>
	[Flags]
	public enum TrackingPolicy : int
	{
		/// <summary>
		/// Tracks unchanged entities.
		/// </summary>
		TrackingUnchanged = 1,
		/// <summary>
		/// Tracks changed entities.
		/// </summary>
		TrackingChanged = 2
	}
}
