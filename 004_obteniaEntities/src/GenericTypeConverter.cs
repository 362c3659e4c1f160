/*
 * A type converter that can describe any object as an InstanceDescriptor built from its public
 * parameterless constructor, and passes every other conversion to the base TypeConverter.
 */
namespace obtenia.Entities
{
	#region using directives

	using System;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Globalization;

	#endregion

	public class GenericTypeConverter : TypeConverter
	{
		public GenericTypeConverter()
		{}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object val, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// Uses the runtime type of val, not the declared type, so a derived object is
				// described by its own constructor.
				Type type1 = val.GetType();
				System.Reflection.ConstructorInfo ci = type1.GetConstructor(Type.EmptyTypes);
				// No arguments and isComplete false: the descriptor only recreates the object, so
				// further state must be set by other means.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
			}			
			return base.ConvertTo(context, culture, val, destinationType);
		}
	}	
}
