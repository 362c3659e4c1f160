/*
 * Reads an RDF/XML file forward-only and turns each recognised element into a synchronous event
 * carrying a NodeLoadedEventArgs, so a subscriber such as DBHelper can write rows while the file
 * is still being read. A topic start element yields its r:id attribute, the text of the catid
 * child that must follow it, and its d:Title text if present. The topic's end raises TopicLeft,
 * which marks where a subscriber should stop attaching later links to that topic. Element names
 * are lower-cased before matching, so case does not matter. Because handlers run inside Parse, an
 * exception thrown by a handler stops the parse.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Obtenia.Importer
{
    /// <summary>
    /// Reads the RDF file and raises an event for each node found.
    /// </summary>
    internal class ObteniaRdfHelper
    {
        /// <summary>
        /// Only read by Parse, which opens the file from the string form of this Uri.
        /// </summary>
        private Uri _pathtoRdf;

        public event TopicLoadedEventHandler TopicLoaded;
        public event NarrowLoadedEventHandler NarrowLoaded;
        public event SymbolicLoadedEventHandler SymbolicLoaded;
        public event EditorLoadedEventHandler EditorLoaded;
        public event NewsgroupLoadedEventHandler NewsgroupLoaded;
        public event RelatedLoadedEventHandler RelatedLoaded;
        public event AltlangLoadedEventHandler AltlangLoaded;
        public event TopicLeftEventHandler TopicLeft;

        public ObteniaRdfHelper(Uri pathToRdf)
        {
            _pathtoRdf = pathToRdf;
        }

        /// <summary>
        /// Each raiser does nothing when no handler is attached, so unsubscribed kinds of node are
        /// read and dropped.
        /// </summary>
        private void OnTopicLoaded(string catid, string title, string value)
        {
            if (TopicLoaded != null)
            {
                // The topic's catid text is passed as Catid and its r:id as Value.
                TopicLoaded(this, new NodeLoadedEventArgs(catid, title, value));
            }
        }

        private void OnNarrowLoaded(string value)
        {
            if (NarrowLoaded != null)
            {
                NarrowLoaded(this, new NodeLoadedEventArgs(value));
            }
        }

        private void OnSymbolicLoaded(string title, string value)
        {
            if (SymbolicLoaded != null)
            {
                // Catid is null here; DBHelper fills it with the current topic's catid before
                // writing the row.
                SymbolicLoaded(this, new NodeLoadedEventArgs(null, title, value));
            }
        }

        private void OnEditorLoaded(string value)
        {
            if (EditorLoaded != null)
            {
                EditorLoaded(this, new NodeLoadedEventArgs(value));
            }
        }

        private void OnNewsgroupLoaded(string value)
        {
            if (NewsgroupLoaded != null)
            {
                NewsgroupLoaded(this, new NodeLoadedEventArgs(value));
            }
        }
        private void OnRelatedLoaded(string value)
        {
            if (RelatedLoaded != null)
            {
                RelatedLoaded(this, new NodeLoadedEventArgs(value));
            }
        }
        private void OnAltlangLoaded(string language, string value)
        {
            if (AltlangLoaded != null)
            {
                AltlangLoaded(this, new NodeLoadedEventArgs(language, value));
            }
        }

        private void OnTopicLeft()
        {
            if (TopicLeft != null)
            {
                // Carries empty args; subscribers rely on their own state to know which topic
                // ended.
                TopicLeft(this, new NodeLoadedEventArgs());
            }
        }

        /// <summary>
        /// Parses this instance.
        /// </summary>
        public void Parse()
        {
            XmlTextReader reader = new XmlTextReader(_pathtoRdf.ToString());
            // Whitespace nodes are skipped, so the single Read calls in the topic case land
            // directly on the catid element and its text.
            reader.WhitespaceHandling = WhitespaceHandling.None;
            // With no resolver, external resources referenced by the file are not fetched.
            reader.XmlResolver = null;
            while (reader.Read())
            {
                // A node is either an end tag or a start tag, so at most one of these two blocks
                // runs per Read.
                if (reader.NodeType == XmlNodeType.EndElement)
                {
                    string vElement = reader.Name.ToLower(CultureInfo.InvariantCulture);

                    switch (vElement)
                    {
                        case "topic":
                            OnTopicLeft();
                            break;
                        default:
                            break;
                    }
                }

                if (reader.NodeType == XmlNodeType.Element)
                {
                    string vElement = reader.Name.ToLower(CultureInfo.InvariantCulture);

                    switch (vElement)
                    {
                        case "topic":
                            string cid;
                            string cname;
                            string title;
                            // Matched by the qualified name as written in the file, prefix
                            // included.
                            reader.MoveToAttribute("r:id");
                            cid = reader.Value;
                            // Leaves the attribute and moves to the next node, which must be the
                            // catid start tag.
                            reader.Read();
                            if (String.Compare(reader.Name, "catid", true,
                                               CultureInfo.InvariantCulture) !=
                                0)
                            {
                                throw new XmlException(
                                    string.Format(CultureInfo.InvariantCulture,
                                                  "there should be a <catid> element, I found a <{0}> !",
                                                  reader.Name));
                            }

                            // Moves onto the catid text, then onto the catid end tag.
                            reader.Read();
                            cname = reader.Value;
                            reader.Read();
                            // Skips every node up to d:Title. A topic with no title stops at its own
                            // end tag instead, so it keeps an empty title and later topics are kept.
                            while (String.Compare(reader.Name, "d:Title", true,
                                                  CultureInfo.InvariantCulture) !=
                                   0 && !(reader.NodeType == XmlNodeType.EndElement &&
                                          String.Compare(reader.Name, "topic", true, CultureInfo.InvariantCulture) == 0))
                            {
                                reader.Read();
                            }

                            // The scan stops either on the d:Title start tag, an Element, or on
                            // the topic end tag, an EndElement, which tells the two cases apart.
                            bool titled = reader.NodeType == XmlNodeType.Element;
                            title = string.Empty;
                            if (titled)
                            {
                                // Reads the title text, then stops on the d:Title end tag, which
                                // the outer loop passes over.
                                reader.Read();
                                title = reader.Value;
                                reader.Read();
                            }
                            OnTopicLoaded(cname, title, cid);
                            // Without a title the reader stands on the topic's end tag, which the
                            // next Read passes, so the topic is left here.
                            if (!titled)
                            {
                                OnTopicLeft();
                            }
                            break;


                        // The numbered variants are reported the same way as plain narrow links.
                        case "narrow":
                        case "narrow1":
                        case "narrow2":
                            reader.MoveToAttribute("r:resource");
                            OnNarrowLoaded(reader.Value);
                            break;


                        case "altlang":
                            reader.MoveToAttribute("r:resource");
                            // The resource has the form "language:path", split on the first colon
                            // only. A value with no colon throws IndexOutOfRange.
                            var sl = reader.Value.Split(new[] { ':' }, 2);
                            OnAltlangLoaded(sl[0], sl[1]);
                            break;
                        // Split on the first colon: the part before it becomes the title and the
                        // rest the value, so "Foo:Top/Bar" gives title "Foo" and value "Top/Bar".
                        case "symbolic":
                        case "symbolic1":
                        case "symbolic2":
                            reader.MoveToAttribute("r:resource");
                            var sr = reader.Value.Split(new[] { ':' }, 2);
                            OnSymbolicLoaded(sr[0], sr[1]);
                            break;
                        case "editor":
                            reader.MoveToAttribute("r:resource");
                            OnEditorLoaded(reader.Value);
                            break;
                        case "newsgroup":
                            reader.MoveToAttribute("r:resource");
                            // Only the part after the first colon is kept, so "news:comp.lang" is
                            // reported as "comp.lang".
                            var strings = reader.Value.Split(new[] { ':' }, 2);
                            OnNewsgroupLoaded(strings[1]);
                            break;
                        case "related":
                            reader.MoveToAttribute("r:resource");
                            OnRelatedLoaded(reader.Value);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Reached after the last node has been read.
            reader.Close();
        }

        /// <summary>
        /// Every handler delegate has the same signature; separate types only keep the events
        /// apart.
        /// </summary>
        public delegate void TopicLoadedEventHandler(object sender, NodeLoadedEventArgs args);

        public delegate void NarrowLoadedEventHandler(object sender, NodeLoadedEventArgs args);

        public delegate void SymbolicLoadedEventHandler(object sender, NodeLoadedEventArgs args);

        public delegate void EditorLoadedEventHandler(object sender, NodeLoadedEventArgs args);

        public delegate void NewsgroupLoadedEventHandler(object sender, NodeLoadedEventArgs args);

        public delegate void RelatedLoadedEventHandler(object sender, NodeLoadedEventArgs args);

        public delegate void AltlangLoadedEventHandler(object sender, NodeLoadedEventArgs args);

        public delegate void TopicLeftEventHandler(object sender, NodeLoadedEventArgs args);

    }
}
