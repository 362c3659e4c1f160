#region Using Directives
using System;
using System.Collections.Generic;
#endregion

namespace obtenia.Data.Bases
{
	/// <summary>
	/// The state of one deep load or deep save: the child types asked for, and the properties
	/// already handled, so that self-referencing graphs do not loop.
	/// </summary>
	public sealed class DeepSession
	{
		#region Fields
		private readonly List<string> childTypeNames = new List<string>();
		private readonly Dictionary<string, object> innerList = new Dictionary<string, object>();
		private int skipChildren;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="DeepSession"/> class.
		/// </summary>
		/// <param name="childTypes">The child types of the deep load or save; a list type such as
		/// <c>TList&lt;Category&gt;</c> is named as in the property keys, <c>List&lt;Category&gt;</c>.</param>
		internal DeepSession(Type[] childTypes)
		{
			foreach (Type type in childTypes)
			{
				childTypeNames.Add(type.IsGenericType ? "List<" + type.GetGenericArguments()[0].Name + ">" : type.Name);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether child collections are skipped, which is the case
		/// while a parent property is deep loaded. Setting it counts: parents loaded within parents
		/// each set it and clear it, and it stays set until the outermost one clears it.
		/// </summary>
		public bool SkipChildren
		{
			get { return skipChildren > 0; }
			set { skipChildren += value ? 1 : -1; }
		}

		/// <summary>
		/// Gets the names of the child types given.
		/// </summary>
		internal List<string> ChildTypeNames
		{
			get { return childTypeNames; }
		}

		/// <summary>
		/// Records that a property has been handled.
		/// </summary>
		/// <param name="key">The owner's identity and the property key.</param>
		/// <param name="item">The instance handled, compared by reference; null when the key alone
		/// identifies it.</param>
		/// <returns><c>false</c> when it was already handled in this session.</returns>
		internal bool Add(string key, object item)
		{
			object handled;
			if (innerList.TryGetValue(key, out handled) && ReferenceEquals(handled, item))
			{
				return false;
			}
			innerList[key] = item;
			return true;
		}
	}
}
