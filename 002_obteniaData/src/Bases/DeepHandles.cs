using System;
using obtenia.Entities;

namespace obtenia.Data.Bases
{
	/// <summary>
	/// Deep loads a list of entities.
	/// </summary>
	internal delegate void DeepLoadHandle<Entity>(TransactionManager transactionManager, TList<Entity> entityList, bool goDeep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession list)
		where Entity : IEntity, new();

	/// <summary>
	/// Deep loads a single entity.
	/// </summary>
	internal delegate void DeepLoadSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, bool goDeep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession list)
		where Entity : IEntity, new();

	/// <summary>
	/// Deep saves a list of entities.
	/// </summary>
	internal delegate bool DeepSaveHandle<Entity>(TransactionManager transactionManager, TList<Entity> entityList, DeepSaveType saveType, Type[] childTypes, DeepSession list)
		where Entity : IEntity, new();

	/// <summary>
	/// Deep saves a single entity.
	/// </summary>
	internal delegate bool DeepSaveSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, DeepSaveType saveType, Type[] childTypes, DeepSession list)
		where Entity : IEntity, new();
}
