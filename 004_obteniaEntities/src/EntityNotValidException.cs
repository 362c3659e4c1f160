using System;

namespace obtenia.Entities
{
	/// <summary>
	/// Thrown when an entity or list that breaks validation rules is handed to an operation.
	/// </summary>
	[Serializable]
	public class EntityNotValidException : Exception
	{
		/// <summary>
		/// Creates the exception for the given entity or list and operation.
		/// </summary>
		public EntityNotValidException(object entity, string operation)
			: this(entity, operation, null)
		{
		}

		/// <summary>
		/// Creates the exception with the broken rules' descriptions.
		/// </summary>
		public EntityNotValidException(object entity, string operation, string error)
			: base(string.Format("{0} cannot run on an invalid {1}. {2}", operation, entity == null ? "entity" : entity.GetType().Name, error))
		{
		}
	}
}
