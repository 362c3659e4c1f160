#region Using Directives
using System;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using obtenia.Entities;
#endregion

namespace obtenia
{
	/// <summary>
	/// Helpers shared by the services.
	/// </summary>
	[CLSCompliant(true)]
	public static class DomainUtil
	{
		/// <summary>
		/// Hands the exception to the named exception handling policy.
		/// </summary>
		/// <param name="ex">The exception caught by the service.</param>
		/// <param name="policyName">The name of the policy.</param>
		/// <returns><c>true</c> when the caller must rethrow the exception.</returns>
		public static bool HandleException(Exception ex, string policyName)
		{
			return ExceptionPolicy.HandleException(ex, policyName);
		}

		/// <summary>
		/// Gathers the errors of the invalid entities of the list, one line each.
		/// </summary>
		/// <param name="list">The list to look through.</param>
		/// <returns>The errors of the invalid entities.</returns>
		public static string GetErrorsFromList<Entity>(TList<Entity> list) where Entity : IEntity, new()
		{
			StringBuilder errors = new StringBuilder();
			foreach (Entity entity in list)
			{
				if (!entity.IsValid)
				{
					errors.AppendLine(((EntityBase)(object)entity).Error);
				}
			}
			return errors.ToString();
		}
	}
}
