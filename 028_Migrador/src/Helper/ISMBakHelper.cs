/*
 * Reads values from one XML file whose path is given at construction. Every method opens a new
 * XmlReader and scans forward from the start, so the calls share no reader state and may run in
 * any order. The methods return the first element's inner XML, pairs of a text element and the
 * value that follows it, member guid and type pairs, security index entries, or an item under
 * indexMetadata. Reader and parse exceptions are not caught and reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Migrador.Helper {
    public class ISMBakHelper {
        private String _pathIsmFile = String.Empty;

        public ISMBakHelper(String pathIsm) {
            _pathIsmFile = pathIsm;
        }

        /// <summary>
        /// Matches on local name, so a prefixed element is found too. Returns the inner XML of the
        /// first match, or null when none exists.
        /// </summary>
        public String getISMNode(String node) {
            using (XmlReader reader = XmlReader.Create(_pathIsmFile)) {
                while (reader.Read()) {
                    if (reader.IsStartElement()) {
                        if (reader.LocalName.Equals(node)) {
                            return reader.ReadInnerXml();
                        }
                    }
                }

                return null;
            }
        }

        public List<object> getMemberTagsNode() {
            List<object> results = new List<object>();
            using (XmlReader reader = XmlReader.Create(_pathIsmFile)) {
                while (reader.Read()) {
                    if (reader.IsStartElement()) {
                        if (reader.LocalName.Equals("text")) {
                            // ReadInnerXml leaves the reader on the node after the text element.
                            // If that node is an element, one Read steps into it so its text
                            // becomes the tag. For example, <text>Total</text><value>10</value>
                            // gives tag "10" and value "Total".
                            String value = reader.ReadInnerXml();

                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Text && reader.NodeType != XmlNodeType.CDATA) {
                                reader.Read();
                            }
                            String tag = reader.Value;

                            var oResult = new { tag = tag, value = value };

                            // Items are anonymous objects, so callers can reach tag and value only
                            // through reflection or dynamic.
                            results.Add(oResult);
                        }
                    }
                }

                return results;
            }
        }

        public Dictionary<String, String>  getMemberTagsNode2()
        {
            Dictionary<String, String> results = new Dictionary<string, string>();
            using (XmlReader reader = XmlReader.Create(_pathIsmFile))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        if (reader.LocalName.Equals("text"))
                        {
                            String value = reader.ReadInnerXml();

                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Text && reader.NodeType != XmlNodeType.CDATA)
                            {
                                reader.Read();
                            }
                            String tag = reader.Value;

                            // Same pairing as getMemberTagsNode, but for a repeated tag only the
                            // first value is kept.
                            if (!results.ContainsKey(tag))
                            {
                                results.Add(tag, value);
                            }
                        }
                    }
                }

                return results;
            }
        }

        public List<object> getMemberNode() {
            List<object> results = new List<object>();

            using (XmlReader reader = XmlReader.Create(_pathIsmFile)) {
                while (reader.Read()) {
                    if (reader.IsStartElement()) {
                        if (reader.LocalName.Equals("member")) {
                            reader.MoveToContent();
                            // ReadToFollowing matches the qualified name, so the guid element must
                            // carry exactly the d2p1 prefix.
                            reader.ReadToFollowing("d2p1:guid");
                            String guid = reader.ReadInnerXml();
                            results.Add(new { tag = "guid", value = guid });

                            // type is the Value of the node one step past the guid element, which
                            // is empty unless that node carries text.
                            reader.Read();
                            String type = reader.Value;

                            results.Add(new { tag = "type", value = type });
                        }
                    }
                }

                return results;
            }
        }

        public List<object> getSecurityIndexes() {
            List<object> results = new List<object>();

            using(XmlReader reader = XmlReader.Create(_pathIsmFile)) {
                while(reader.Read()) {
                    if(reader.IsStartElement()) {
                        if(reader.LocalName.Equals("IndexSecurityMember")) {
                            // Steps into the first child of IndexSecurityMember and takes its
                            // inner XML as the group name.
                            reader.Read();
                            String groupName = reader.ReadInnerXml();
                            reader.MoveToContent();
                            reader.ReadToFollowing("d2p1:guid");
                            String guid = reader.ReadInnerXml();

                            reader.Read();
                            String guidType = reader.Value;

                            reader.MoveToContent();
                            // As with the guid above, the read flag is the inner XML of d2p1:read,
                            // and readIsRestricted is the value of the node that follows it.
                            reader.ReadToFollowing("d2p1:read");
                            String hasRead = reader.ReadInnerXml();

                            reader.Read();
                            String readIsRestricted = reader.Value;

                            // Adds one entry per IndexSecurityMember, with guid, type and read
                            // values found by searching forward from it.
                            results.Add(new { groupName, guid, guidType, hasRead, readIsRestricted });
                        }
                    }
                }

                return results;
            }
        }

        public String getIndexMetadataItem(String name) {
            using(XmlReader reader = XmlReader.Create(_pathIsmFile)) {
                while(reader.Read()) {
                    if(reader.IsStartElement()) {
                        // Matches the qualified name, so a prefixed indexMetadata element is not
                        // found.
                        if(reader.Name.Equals("indexMetadata")) {
                            while (reader.Read()) {
                                // The inner loop keeps reading past the end of indexMetadata, so
                                // any element with that local name at depth 2 (the root is depth
                                // 0) later in the file also matches.
                                if (reader.LocalName.Equals(name) && reader.Depth == 2) {
                                    return reader.ReadInnerXml();
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }
    }
}
