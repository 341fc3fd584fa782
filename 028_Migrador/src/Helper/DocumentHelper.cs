/*
 * Offers XmlReader-based reads of a document file through a lazily created shared instance. One
 * method returns chosen attributes of the first element with a given name. Another returns the
 * inner XML of the Document element that follows a named node, together with that element's
 * attributes. A third checks that a name ends in a dotted letter extension. The two readers log
 * errors instead of throwing: the attribute read returns what it had collected, and the document
 * read returns null.
 */
using DSLCommon.ErrorHandling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using DSLCommon;

namespace Migrador.Helper {
    public class DocumentHelper {
        #region "Singelton"

        /// <summary>
        /// volatile together with the second null check inside the lock keeps two threads from
        /// creating separate instances.
        /// </summary>
        private static volatile DocumentHelper instance = null;
        private static object syncInst = new object();
       
        public static DocumentHelper Instance {
	        get {
		        if (instance == null) {
			        lock (syncInst) {
				        if (instance == null) instance = new DocumentHelper();
			        }
		        }

		        return instance;
	        }
        }

        #endregion

        #region "Members"

        /// <summary>
        /// Compared case-sensitively in getDocument, so only the exact text "Other" takes the
        /// child-skipping path.
        /// </summary>
        private String _typeOther = "Other";

        #endregion

        #region "Functions"

        public Dictionary<String, String> getNodeAttributes(String pathDocument, String node, List<String> attrs) {
          Dictionary<String, String> results = new Dictionary<String, String>();

            try {
                using (XmlReader reader = XmlReader.Create(pathDocument)) {
                    while (reader.Read()) {
                        if (reader.IsStartElement()) {
                            // Only the first element with this name is used, and the method
                            // returns right after it, even when no attributes were found.
                            if (reader.Name.Equals(node)) {
                                if(attrs.Count > 0) {
                                    foreach(String attr in attrs) {
                                        String value = reader[attr];
                                        // A name listed twice makes Add throw; the catch then
                                        // returns the attributes gathered so far.
                                        if (value != null) 
                                            results.Add(attr, value);
                                    }
                                }

                                return results;
                            }
                        }
                    }

                    return results;
                }
            } catch(Exception ex) {
                LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return results;
            }
        } 

        public String getDocument(String pathDocument, String node, String typeDocument, List<String> attrs, out Dictionary<String, String> results)  {
            results = new Dictionary<String, String>();
            String content = String.Empty;

            try
            {
                using (XmlReader reader = XmlReader.Create(pathDocument))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name.Equals(node))
                            {
                                // Moves to the next element named Document after the matched node.
                                // When the caller passes "Document" as the node, this lands on the
                                // nested one. If there is none, the reader reaches the end and the
                                // content stays empty.
                                reader.ReadToFollowing("Document");

                                if (attrs.Count > 0)
                                {
                                    foreach (String attr in attrs)
                                    {
                                        String value = reader[attr];
                                        if (value != null)
                                            results.Add(attr, value);
                                    }

                                }

                                if (typeDocument.Equals(_typeOther))
                                {
                                    // Advances one node before ReadInnerXml, so the content is
                                    // taken from Document's first child rather than from Document
                                    // itself.
                                    reader.Read();
                                    content = reader.ReadInnerXml();
                                    break;
                                }
                                else
                                {
                                    content = reader.ReadInnerXml();
                                    break;
                                }
                            }
                        }
                    }
                }

                return content;
            }
            catch (Exception ex)
            {
                LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return null;
            }            
        }

        public Boolean isNameValid(String name) {
            // Requires a dot followed only by letters at the end: "scan.pdf" matches, while
            // "scan.p7m" and "scan" do not. A null name makes Regex.Match throw.
            String patternName = @"(\." + @"[a-zA-Z]+)$";
            Match matchName = Regex.Match(name, patternName, RegexOptions.IgnoreCase);

            return matchName.Success;
        }

        #endregion
    }
}
