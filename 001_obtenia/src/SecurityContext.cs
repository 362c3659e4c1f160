using System;

namespace obtenia
{
	/// <summary>
	/// Authorization of the service methods of one entity type.
	/// </summary>
	/// <typeparam name="Entity">The entity type whose service methods are checked.</typeparam>
	[CLSCompliant(true)]
	public class SecurityContext<Entity>
	{
		/// <summary>
		/// Tells whether the current user may call the named service method.
		/// No method rules are configured, so every call is allowed.
		/// </summary>
		/// <param name="method">The name of the service method.</param>
		/// <returns>Always <c>true</c>.</returns>
		public bool IsAuthorized(string method)
		{
			return true;
		}
	}
}
