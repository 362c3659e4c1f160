namespace obtenia.Entities.Mapping
{
	// The namespace that ImportBase, ImportComparer, ImportKey and LocalizedName name in a using
	// directive; none of them uses a member of it.
}
