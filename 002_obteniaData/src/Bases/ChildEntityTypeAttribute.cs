using System;

namespace obtenia.Data.Bases
{
	/// <summary>
	/// Names the type that a member of a *ChildEntityTypes enum stands for in a deep load or save.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ChildEntityTypeAttribute : Attribute
	{
		private readonly Type entityType;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChildEntityTypeAttribute"/> class.
		/// </summary>
		/// <param name="entityType">The entity or list type.</param>
		public ChildEntityTypeAttribute(Type entityType)
		{
			this.entityType = entityType;
		}

		/// <summary>
		/// Gets the entity or list type.
		/// </summary>
		public Type EntityType
		{
			get { return entityType; }
		}
	}
}
