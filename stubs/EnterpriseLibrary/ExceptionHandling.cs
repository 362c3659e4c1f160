// Stand-in for Microsoft Enterprise Library (Exception Handling Application Block): only ExceptionPolicy.HandleException.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
	/// <summary>
	/// Applies an exception policy to an exception.
	/// </summary>
	public static class ExceptionPolicy
	{
		/// <summary>
		/// Handles an exception under the named policy. No policy is configured, so the answer is
		/// always that the caller should rethrow.
		/// </summary>
		/// <returns><c>true</c>: rethrow the exception.</returns>
		public static bool HandleException(Exception exceptionToHandle, string policyName)
		{
			return true;
		}
	}
}
