using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using obtenia.Entities.Mapping;
using obtenia.Entities.Validation;

namespace obtenia.Entities
{
	///	<summary>
	/// Object that represents an entity provider object.
	///	</summary>
	[Serializable, CLSCompliant(true)]
	public class LocalizedName : LocalizedNameBase
	{
		///	<summary>
		/// The default constructor.
		///	</summary>
		public LocalizedName() {}

    }
}
