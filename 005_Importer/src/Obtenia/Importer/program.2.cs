/*
 * Declares TypeOfLog with three values: Full, Lite and None.
 */
using System.Timers;
using System.Xml.Serialization;
using System.Data.SqlClient;
using obtenia.Entities;

namespace Obtenia.Importer
{
    enum TypeOfLog
    {
        /// <summary>
        /// Full is zero, so an unassigned TypeOfLog defaults to it.
        /// </summary>
        Full,
        Lite,
        None
    }
}
