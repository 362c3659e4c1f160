// Stand-in for Microsoft Enterprise Library (Logging and Security Application Blocks): the project only names these namespaces in using directives, so each holds one internal placeholder type.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
	/// <summary>
	/// Placeholder that makes the namespace exist; no member of this block is called.
	/// </summary>
	internal sealed class LoggingPlaceholder
	{
	}
}

namespace Microsoft.Practices.EnterpriseLibrary.Security
{
	/// <summary>
	/// Placeholder that makes the namespace exist; no member of this block is called.
	/// </summary>
	internal sealed class SecurityPlaceholder
	{
	}
}
