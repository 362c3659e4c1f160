/*
 * Holds two shared static string-to-integer dictionaries, both null until code assigns them.
 */
using System.Collections.Generic;

internal class LookupTables
{
    internal static Dictionary<string, int> PrimaryIds;
    internal static Dictionary<string, int> SecondaryIds;
}
