using System;

using obtenia.Data;
using obtenia.Entities;


namespace obtenia
{
	/// <summary>
	/// This class is the 'service' class for <c>Language</c> related operations.
	/// This class can be used independently of any datasource. But if there is a foreign
	/// key constraint constraint between a datasource and <c>Language</c> 
	/// then those child elements will not be updated (inserted or deleted) in a non-transactional manner.
	/// </summary>
	[CLSCompliant(true)]
	public class LanguageService : LanguageServiceBase
	{	
	}
} // end namespace
