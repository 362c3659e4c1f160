using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections;

using obtenia.Entities.Mapping;
using obtenia.Entities.Validation;


namespace obtenia.Entities
{
	/// <summary>
	/// This class provides access to the unique key constraints from the data source.
	/// </summary>
	/// <remarks>
	/// This key type class was generated because the table had primary keys that were
	/// enforced within the datasource. This is the recommended method of implementing 
	/// having primary and unique keys.
	/// </remarks>
	[Serializable(), CLSCompliant(true)]
	public class ImportKey : EntityKeyBase
		{
			ImportBase _entity;
			
			int _idRow;
			
			#region Constructors

			/// <summary>
			/// The default constructor.
			/// </summary>
			public ImportKey()
			{
			}

			///<summary>
			/// The constructor that accepts an entity
			///</summary>
			public ImportKey(ImportBase entity)
			{
				// The entity is set before IdRow, so the assignment below writes the entity's own
				// IdRow back to it, which its setter ignores as unchanged.
				this.Entity = entity;
				if (entity != null)
				{
					this.IdRow = entity.IdRow;
				}
			}

			/// <summary>
			/// The constructor that accepts primary key values.
			/// </summary>
			public ImportKey( int idRow )
			{
				this.IdRow = idRow;
			}
			#endregion


			#region Properties
			
			/// <summary>
			/// The unique entity.
			/// </summary>
			public ImportBase Entity
			{
				get
				{
					return _entity;
				}
				set
				{
					_entity = value;
				}
			}
			
			/// <summary>
			/// Property synchronized with related the entity.
			/// </summary>
			public int IdRow
			{
				get
				{
					return _idRow;
				}
				set
				{
					if (this.Entity != null)
					{
						// Writing the key also changes the bound entity's IdRow.
						this.Entity.IdRow = value;
					}
					_idRow = value;
				}
			}
			#endregion
			
			#region Load Method.

			public override void Load(IDictionary values)
			{
				if( null != values )
				{
					
					// A missing or null "IdRow" entry loads as 0.
					this.IdRow = ( values["IdRow"] == null ? 0 : (int) EntityUtil.ChangeType(values["IdRow"], typeof(int)) );
				}
			}

			#endregion
			
			#region ToDictionary method

			public override IDictionary ToDictionary()
			{
				IDictionary values = new Hashtable();
				
				// The dictionary key "IdRow" matches the one Load reads, so the two round-trip.
				values.Add("IdRow", this.IdRow);
				
				return values;
			}

			#endregion
			
			#region ToString method.

			public override String ToString()
			{
				return String.Format("IdRow: {0}{1}", 
									 this.IdRow,
									 Environment.NewLine);
			}
			#endregion
		}
}
