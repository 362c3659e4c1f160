using System;

namespace obtenia
{
	/// <summary>
	/// The base class of the processors that <see cref="ProcessorEventArgs"/> carries.
	/// </summary>
	public abstract class ProcessorBase
	{
	}
}
