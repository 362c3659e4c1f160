using System;

namespace obtenia.Entities
{
	/// <summary>
	/// A list of view entities, which are read only.
	/// </summary>
	[Serializable]
	public class VList<T> : ListBase<T> where T : new()
	{
	}
}
