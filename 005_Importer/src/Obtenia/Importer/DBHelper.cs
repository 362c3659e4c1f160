using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Xml;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;
using Obtenia.Importer.Properties;

namespace Obtenia.Importer
{
    /// <summary>
    /// Imports the RDF file into the database.
    /// </summary>
    public sealed class DBHelper
    {
        /// <summary>
        /// The file holds XML despite the .txt extension.
        /// </summary>
        private const string _importTextfilename = "Import.txt";

        /// <summary>
        /// Counters are static, so only one Process run at a time can be correct.
        /// </summary>
        private static int _categoryCount;

        private static string _catid;

        private static XmlTextWriter _importWriter;

        private static int _numberOfLog;

        private static int _resourceCount;

        private static int _rowCount;

        private static TypeOfLog _typeOfLog;

        /// <summary>
        /// Gets and sets the _catid.
        /// </summary>
        /// <value>The catid.</value>
        public static string Catid
        {
            get { return _catid; }
            set { _catid = value; }
        }

        private DBHelper()
        {
            // Nothing to do here....
        }

        /// <summary>
        /// Processes the RDF to the import data table.
        /// </summary>
        /// <param name="pathToRDF">The path To RDF.</param>
        public static void Process(Uri pathToRDF)
        {
            // Lite logging during parsing prints a summary every 500 log calls instead of each
            // event.
            _typeOfLog = TypeOfLog.Lite;
            _numberOfLog = 0;
            _rowCount = 0;
            _categoryCount = 0;
            _catid = null;

            var obteniaRdfHelper = new ObteniaRdfHelper(pathToRDF);
            obteniaRdfHelper.TopicLoaded += Parser_TopicLoaded;
            obteniaRdfHelper.NarrowLoaded += Parser_NarrowLoaded;
            obteniaRdfHelper.SymbolicLoaded += Parser_SymbolicLoaded;
            obteniaRdfHelper.RelatedLoaded += Parser_RelatedLoaded;
            obteniaRdfHelper.AltlangLoaded += Parser_AltlangLoaded;
            obteniaRdfHelper.EditorLoaded += Parser_EditorLoaded;
            obteniaRdfHelper.NewsgroupLoaded += Parser_NewsgroupLoaded;
            obteniaRdfHelper.TopicLeft += _obteniaRdfHelper_TopicLeft;

            string outputPathSX = Settings.Default.OutputPath;

            // Adds a trailing backslash when missing. For example "C:\out" becomes
            // "C:\out\Import.txt".
            string outputPath = outputPathSX.EndsWith(@"\")
                                                       ? outputPathSX
                                                       : outputPathSX + @"\";
            outputPath += _importTextfilename;

            _resourceCount = 0;


            _importWriter = new XmlTextWriter(outputPath, Encoding.UTF8);
            // The XML declaration says standalone. All rows go under a ROOT element.
            _importWriter.WriteStartDocument(true);
            _importWriter.WriteStartElement("ROOT");

            try
            {
                // Handlers write rows into _importWriter during this call, so the writer has to be
                // open first.
                obteniaRdfHelper.Parse();

                // Closes any elements still open, including ROOT.
                _importWriter.WriteEndDocument();
            }
            finally
            {
                _importWriter.Close();
            }


            #region Bulk Insert Code

            // Full logging from here on; _rowCount now counts copied rows, not rows written.
            _typeOfLog = TypeOfLog.Full;
            _rowCount = 0;

            XmlImportDataReader xmlImportDataReader = new XmlImportDataReader(outputPath);
            // The connection string comes from the .netTiers repository configuration under
            // "netTiersConnectionString".
            using (SqlBulkCopy bulkCopy =
                        new SqlBulkCopy(DataRepository.ConnectionStrings["netTiersConnectionString"].ConnectionString))
            {
                bulkCopy.DestinationTableName = "dbo.Import";
                // In seconds. A batch that runs longer aborts WriteToServer.
                bulkCopy.BulkCopyTimeout = 300;
                // The same value for notification and batch size gives one progress line per
                // committed batch.
                bulkCopy.NotifyAfter = Properties.Settings.Default.BatchRowsNumber;
                bulkCopy.BatchSize = Properties.Settings.Default.BatchRowsNumber;
                bulkCopy.SqlRowsCopied += bulkCopy_SqlRowsCopied;
                DataRepository.ImportProvider.DataRequesting += ImportProvider_DataRequesting;
                try
                {
                    //The bulkcopy provides the contents of xmlImportDataReader
                    //to our database provider.
                    //batchsize and notifyafter entities provide logging for increments
                    //of effecting the database at one time and logging the amoutn .

                    Log("Truncating OBTENIA tables ...");
                    // Tables are emptied before the copy starts. If the copy then fails, they stay
                    // empty.
                    DataRepository.ImportProvider.TruncateMainTables();
                    Log("Tables truncated. Ready to import!");
                    Log("Bulk importing the data ...");

                    // Columns map by position, following Import.xsd's column order.
                    bulkCopy.WriteToServer(xmlImportDataReader);

                    Log("Bulk import complete.");
                    Log("Post-process the data on database side ...");

                    // Runs only after every row is copied; any exception earlier skips it.
                    DataRepository.ImportProvider.PostProcess();

                    Log("All is done now! Enjoy!");
                }
                finally
                {
                    xmlImportDataReader.Close();
                }
            }
            #endregion
            Log("END");
        }

        /// <summary>
        /// Handles the DataRequesting event of the ImportProvider control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="obtenia.Data.Bases.CommandEventArgs"/> instance containing the event datas.</param>
        private static void ImportProvider_DataRequesting(object sender, CommandEventArgs e)
        {
            // Applies the provider's default timeout to every import-provider command, including
            // truncate and post-process.
            e.Command.CommandTimeout = DataRepository.Provider.DefaultCommandTimeout;
        }

        /// <summary>
        /// Handles the SqlRowsCopied event of the bulkCopy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.SqlClient.SqlRowsCopiedEventArgs"/> instance containing the event data.</param>
        private static void bulkCopy_SqlRowsCopied(object sender, SqlRowsCopiedEventArgs e)
        {
            // Adds the full batch size on each notification, so the count is always a multiple of
            // it. WriteToServer does not notify for a final partial batch.
            _rowCount += Properties.Settings.Default.BatchRowsNumber;
            // Left over from Lite mode; Full logging does not read it.
            _numberOfLog = 499;

            Log(string.Format(CultureInfo.InvariantCulture, "Import file rows : {0} items", _rowCount));
        }

        /// <summary>
        /// Processes the resource.
        /// </summary>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        /// <param name="resourceType">Type of the resource.</param>
        private static void ProcessResource(NodeLoadedEventArgs args, ResourceTypeList resourceType)
        {
            // Resources take the catid of the topic being parsed. Outside a topic it is null.
            args.Catid = _catid;
            // Row numbers start at 1 and keep rising across topics and resources.
            args.WriteXml(resourceType, _importWriter, ++_rowCount);
            _resourceCount++;
        }

        /// <summary>
        /// Handles the TopicLeft event of the _obteniaRdfHelper control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void _obteniaRdfHelper_TopicLeft(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "TOPIC LEFT : {0}", _catid));
            // Cleared so that resources after a topic closes are not given to it.
            _catid = null;
        }

        /// <summary>
        /// Parsers the newsgroup loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void Parser_NewsgroupLoaded(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "NEWSGROUP : {0}", args.Value));

            ProcessResource(args, ResourceTypeList.newsgroup);
        }

        /// <summary>
        /// Parsers the editor loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void Parser_EditorLoaded(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "EDITOR : {0}", args.Value));

            ProcessResource(args, ResourceTypeList.editor);
        }

        /// <summary>
        /// Parsers the altlang loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void Parser_AltlangLoaded(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "ALTLANG : {0} {1}", args.Language, args.Value));

            ProcessResource(args, ResourceTypeList.altlang);
        }

        /// <summary>
        /// Parsers the related loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void Parser_RelatedLoaded(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "RELATED : {0}", args.Value));

            ProcessResource(args, ResourceTypeList.related);
        }

        /// <summary>
        /// Parsers the symbolic loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void Parser_SymbolicLoaded(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "SYMBOLIC : {0} {1}", args.Value, args.Title));

            ProcessResource(args, ResourceTypeList.symbolic);
        }

        /// <summary>
        /// Parsers the narrow loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void Parser_NarrowLoaded(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "NARROW : {0}", args.Value));

            ProcessResource(args, ResourceTypeList.narrow);
        }

        /// <summary>
        /// Parsers the topic loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Obtenia.Importer.NodeLoadedEventArgs"/> instance containing the event data.</param>
        private static void Parser_TopicLoaded(object sender, NodeLoadedEventArgs args)
        {
            Log(string.Format(CultureInfo.InvariantCulture, "TOPIC : {0} {1} {2}", args.Value, args.Catid, args.Title));

            args.WriteXml(ResourceTypeList.topic, _importWriter, ++_rowCount);

            _categoryCount++;
            // Set after the row is written; later resources in this topic use this catid.
            _catid = args.Catid;
        }

        /// <summary>
        /// Logs the specified MSG.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        private static void Log(string msg)
        {
            switch (_typeOfLog)
            {
                case TypeOfLog.Full:
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} : {1}", DateTime.Now, msg));
                    break;
                case TypeOfLog.Lite:
                    {
                        _numberOfLog++;

                        // Example: with Lite logging, calls 500, 1000 and so on print the
                        // counters, and other calls print nothing.
                        if ((_numberOfLog % 500) == 0)
                        {
                            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "-- {0} -----------------------------", DateTime.Now));
                            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Import file rows : {0} items",
                                                            _rowCount));
                            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Category : {0} items",
                                                            _categoryCount));
                            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Resource : {0} items",
                                                            _resourceCount));
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
