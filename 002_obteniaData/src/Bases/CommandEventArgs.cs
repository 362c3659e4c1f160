#region Using Directives
using System;
using System.Collections;
using System.Data.Common;

using obtenia.Entities;
#endregion

namespace obtenia.Data.Bases
{
	/// <summary>
	/// Data of the DataRequesting and DataRequested events: the command sent, the provider method
	/// that sends it and the entity or list it reads or writes.
	/// </summary>
	public class CommandEventArgs : EventArgs
	{
		#region Fields
		private readonly DbCommand command;
		private readonly string methodName;
		private readonly IEntity entity;
		private readonly IList entityList;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandEventArgs"/> class.
		/// </summary>
		/// <param name="command">The command.</param>
		/// <param name="methodName">The name of the provider method.</param>
		public CommandEventArgs(DbCommand command, string methodName)
		{
			this.command = command;
			this.methodName = methodName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandEventArgs"/> class for one entity.
		/// </summary>
		public CommandEventArgs(DbCommand command, string methodName, IEntity entity)
			: this(command, methodName)
		{
			this.entity = entity;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandEventArgs"/> class for a list of
		/// entities.
		/// </summary>
		public CommandEventArgs(DbCommand command, string methodName, IList entityList)
			: this(command, methodName)
		{
			this.entityList = entityList;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the command, which a DataRequesting handler may still change.
		/// </summary>
		public DbCommand Command
		{
			get { return command; }
		}

		/// <summary>
		/// Gets the name of the provider method.
		/// </summary>
		public string MethodName
		{
			get { return methodName; }
		}

		/// <summary>
		/// Gets the entity given, or null.
		/// </summary>
		public IEntity Entity
		{
			get { return entity; }
		}

		/// <summary>
		/// Gets the list given, or null.
		/// </summary>
		public IList EntityList
		{
			get { return entityList; }
		}

		#endregion
	}
}
