#region Using directives

using System; 
using System.Data; 
using System.ComponentModel;
using System.Xml.Serialization;
#endregion

namespace obtenia.Entities
{
	/// <summary>
	///	Summary description for IEntity.
	/// </summary>
	public interface IEntity
	{
		#region Properties
		/// <summary>
		/// Source table name that the data layer uses for this entity.
		/// </summary>
		string TableName {get;}
		
		/// <summary>
		/// Gets if the instance is dirty.
		/// </summary>
		/// <value>A boolean indicating whether this instance is dirty.</value>
		bool IsDirty {get;}
		
		/// <summary>
		/// Gets if the instance is new or has been saved.
		/// </summary>
		/// <value>A boolean indicating the add/save status of this instance.</value>
		bool IsNew  {get;}
		
		/// <summary>
		/// Gets whether the instance has been deleted.
		/// </summary>
		/// <value>A boolean indicating whether this instance has been deleted.</value>
		bool IsDeleted  {get;}
		
		/// <summary>
		/// Gets if instance is in valid state.
		/// </summary>
		/// <value>A boolean indicating whether this instance is valid.</value>
		bool IsValid  {get;}
		
		/// <summary>
		/// Lifecycle state used to choose between insert, update and delete when saving.
		/// </summary>
		EntityState EntityState {get;}

		#endregion
		
		#region Methods
				
		/// <summary>
		/// Accepts all the changes made to this object since the last acceptchanges were called.
		/// </summary>
		void AcceptChanges();
		
		/// <summary>
		/// Marks this entity to be deleted.
		/// </summary>
		void MarkToDelete();

		/// <summary>
		/// Gets or sets the parent entity collection.
		/// </summary>
		/// <value></value>
		object ParentCollection {get; set;}

		#endregion
		
		#region DAL Information
		/// <summary>
		/// Gets an array of the source columns for this object's table.
		/// </summary>
		/// <value>The string array of column names.</value>
		string[] TableColumns {get;}

		#endregion
		#region Other
		/// <summary>
		/// Gets or sets an object to be used for Tagging this 
		/// object during application specific operations.
		/// </summary>
		/// <value>This property allows storing an object 
		/// (reference or value type) persistently as long 
		/// as the object is alive and within the current scope.</value>
		object Tag {get; set;}
		#endregion
	
		#region Events
		
		/// <summary>
		/// Fires when a property of the object is changed.
		/// </summary>
		[field: NonSerialized()]
		event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;  
		
		#endregion

		#region EntityTracking
		/// <summary>
		/// Check whether the object is tracked by the EntityTracker.
		/// </summary>
		bool IsEntityTracked {get; set;}
		/// <summary>
		/// Gets the value of the EntityTracking Hashcode
		/// </summary>
		string EntityTrackingKey {get; set;}
		#endregion
		
	}  // End of interface
}  // end of namespace
