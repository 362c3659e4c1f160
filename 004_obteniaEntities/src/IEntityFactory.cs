#region Using Directives

using System;
using System.Xml.Serialization;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// EntityFactory provides an object factory that allows you to define at runtime which instances of an 
	/// object is created. It allows you to replace the underlying instance that is created with where you cannot 
	/// hard-coded which instance is created. It defines a Factory interface for creating objects, allowing subclasses 
	/// to provide the actual object instance implementation. This isolates the creation of the specific 
	/// object instance from the code that uses it.
	///
	/// The \IEntityFactory interface enables you to defines an interface for creating a business object.
	/// </summary>
	public interface IEntityFactory
	{
		/// <summary>
		///  Creates an instance of an <see cref="IEntity" /> object.
		/// </summary>
		/// <param name="typeString">The name of the type to create.</param>
		/// <param name="defaultType">The default type to use if the typeString argument is empty or null.</param>
		/// <returns>The <see cref="IEntity"/> object.</returns>
		IEntity CreateEntity(string typeString, Type defaultType);
		
		/// <summary>
		///  Creates an instance of an view generic object.
		/// </summary>
		/// <param name="typeString">The name of the type to create.</param>
		/// <param name="defaultType">The default type to use if the typeString argument is empty or null.</param>
		/// <returns>The object.</returns>
		object CreateViewEntity(string typeString, Type defaultType);
		
		/// <summary>
		/// Gets or sets the assembly that contains the entity classes.
		/// </summary>
		/// <value>The Entity assembly <see cref="Type" />.</value>
		System.Reflection.Assembly CurrentEntityAssembly{get;set;}
	}
} // End of namespace
