using System;

namespace obtenia.Entities
{
	public abstract partial class CategoryWithLocalizedNameBase
	{
		#region CompareTo
		/// <summary>
		/// Comparing instances of this type is not supported, as in the other entities.
		/// </summary>
		/// <returns>Never returns; always throws.</returns>
		public virtual int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
