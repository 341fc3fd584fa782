using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Util;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Util;
using LuceneDirectory = Lucene.Net.Store.Directory;
using FSDirectory = Lucene.Net.Store.FSDirectory;

namespace Indexer.Implement.Index
{
    /// <summary>
    /// The file index: each index is a folder under the index location holding the indexed files
    /// (e.g. a document's metadata "&lt;guid&gt;.xml") and, in ".index", the Lucene index of their
    /// fields. A document's "path" field is the file's path relative to the index location.
    /// Queries are the indexer's keyword form: "field:value" groups (quoted or not), "field:NOT
    /// value" excludes, "field:[a TO b]" is a range; every group must hold, but the groups on both sides
    /// of a bare OR are one group that holds when either holds. A group without a field searches the
    /// file's whole text ("contents").
    /// </summary>
    internal static class LuceneIndex
    {
        internal const string PATH = "path";
        internal const string LUCENE_FOLDER = ".index";
        internal const string CONTENTS = "contents";

        /// <summary>The dates that the site (034) queries as ranges of DateTime.Ticks; they are kept in that form.</summary>
        private static readonly HashSet<string> TicksFields = new HashSet<string> { "fecha", "timeStamp" };

        /// <summary>
        /// The CFDI values (by "element attribute" in lower case) that the viewer's rows read under the names of
        /// 043's IndexerConstants (ViewerProvider), and those of them that the site queries under the element's
        /// name (043's IndexDataConstants: "emisor rfc", ...).
        /// </summary>
        private static readonly Dictionary<string, string> RowNames = new Dictionary<string, string>
        {
            { "comprobante fecha", "Fecha" }, { "comprobante serie", "Serie" }, { "comprobante folio", "Folio" },
            { "comprobante total", "Total" }, { "comprobante tipodecomprobante", "TipoComprobante" },
            { "emisor rfc", "RFCEmisor" }, { "emisor nombre", "NombreEmisor" }, { "receptor rfc", "RFCReceptor" },
            { "receptor nombre", "NombreReceptor" }, { "timbrefiscaldigital uuid", "UUID" }
        };
        private static readonly HashSet<string> QualifiedNames = new HashSet<string> { "emisor rfc", "emisor nombre", "receptor rfc", "receptor nombre" };
        internal static readonly LuceneVersion Version = LuceneVersion.LUCENE_48;
        internal static readonly Analyzer Analyzer = new TermAnalyzer();

        internal static string IndexFolder(string root, string index)
        {
            return Path.Combine(root ?? string.Empty, index ?? string.Empty);
        }

        internal static bool Exists(string root, string index)
        {
            string folder = Path.Combine(IndexFolder(root, index), LUCENE_FOLDER);
            return System.IO.Directory.Exists(folder) && DirectoryReader.IndexExists(FSDirectory.Open(new DirectoryInfo(folder)));
        }

        private static LuceneDirectory Open(string root, string index)
        {
            string folder = Path.Combine(IndexFolder(root, index), LUCENE_FOLDER);
            System.IO.Directory.CreateDirectory(folder);
            return FSDirectory.Open(new DirectoryInfo(folder));
        }

        /// <summary>Runs a change on the index under its writer's lock and commits it.</summary>
        internal static void Write(StringLock writerLock, string root, string index, Action<IndexWriter> change)
        {
            lock ((writerLock ?? new StringLock()).GetLock(index))
            {
                using (LuceneDirectory directory = Open(root, index))
                using (IndexWriter writer = new IndexWriter(directory, new IndexWriterConfig(Version, Analyzer) { OpenMode = OpenMode.CREATE_OR_APPEND }))
                {
                    change(writer);
                    writer.Commit();
                }
            }
        }

        /// <summary>The documents that match the keyword, at most max of them, and how many matched.</summary>
        internal static List<Document> Search(string root, string index, string keyword, int max, out int totalHits)
        {
            totalHits = 0;
            List<Document> found = new List<Document>();
            if (!Exists(root, index))
            {
                return found;
            }
            using (LuceneDirectory directory = Open(root, index))
            using (DirectoryReader reader = DirectoryReader.Open(directory))
            {
                IndexSearcher searcher = new IndexSearcher(reader);
                TopDocs top = searcher.Search(Parse(keyword), Math.Max(1, max));
                totalHits = top.TotalHits;
                foreach (ScoreDoc hit in top.ScoreDocs)
                {
                    found.Add(searcher.Doc(hit.Doc));
                }
            }
            return found;
        }

        /// <summary>Every document of the index with its Lucene number.</summary>
        internal static List<Document> All(string root, string index)
        {
            int total;
            return Search(root, index, string.Empty, int.MaxValue - 1, out total);
        }

        internal static Query Parse(string keyword)
        {
            BooleanQuery query = new BooleanQuery();
            bool positive = false, or = false;
            foreach (Match group in Regex.Matches(keyword ?? string.Empty, "\"([^\"]*)\"|(\\S+)"))
            {
                if (group.Groups[2].Value == "OR")
                {
                    or = true;
                    continue;
                }
                string text = group.Groups[1].Success ? group.Groups[1].Value : group.Groups[2].Value;
                int colon = text.IndexOf(':');
                string field = colon > 0 ? text.Substring(0, colon).Trim() : CONTENTS;
                string value = colon > 0 ? text.Substring(colon + 1).Trim() : text.Trim();
                Occur occur = Occur.MUST;
                if (value.StartsWith("NOT ", StringComparison.Ordinal))
                {
                    occur = Occur.MUST_NOT;
                    value = value.Substring(4).Trim();
                }
                Query clause = Clause(field, value);
                if (clause == null)
                {
                    continue;
                }
                if (or && query.Clauses.Count > 0)
                {
                    BooleanClause last = query.Clauses[query.Clauses.Count - 1];
                    query.Clauses.Remove(last);
                    clause = new BooleanQuery { { Holds(last.Query, last.Occur), Occur.SHOULD }, { Holds(clause, occur), Occur.SHOULD } };
                    occur = Occur.MUST;
                }
                or = false;
                query.Add(clause, occur);
                positive |= occur == Occur.MUST;
            }
            if (!positive)
            {
                query.Add(new MatchAllDocsQuery(), Occur.MUST);
            }
            return query;
        }

        /// <summary>The query of the documents on which a group holds: those without what an excluding group names.</summary>
        private static Query Holds(Query clause, Occur occur)
        {
            return occur == Occur.MUST_NOT ? new BooleanQuery { { new MatchAllDocsQuery(), Occur.MUST }, { clause, Occur.MUST_NOT } } : clause;
        }

        private static Query Clause(string field, string value)
        {
            Match range = Regex.Match(value, @"^([\[{])\s*(\S*)\s+TO\s+(\S*?)\s*([\]}])\*?$");
            if (range.Success)
            {
                return TermRangeQuery.NewStringRange(field, range.Groups[2].Value.ToLower(), range.Groups[3].Value.ToLower(),
                    range.Groups[1].Value == "[", range.Groups[4].Value == "]");
            }
            List<string> tokens = Tokens(field, value);
            if (tokens.Count == 0)
            {
                return null;
            }
            if (tokens.Count == 1)
            {
                return tokens[0].EndsWith("*") ? (Query)new PrefixQuery(new Term(field, tokens[0].TrimEnd('*'))) : new TermQuery(new Term(field, tokens[0]));
            }
            PhraseQuery phrase = new PhraseQuery();
            foreach (string token in tokens)
            {
                phrase.Add(new Term(field, token));
            }
            return phrase;
        }

        internal static List<string> Tokens(string field, string value)
        {
            List<string> tokens = new List<string>();
            using (TokenStream stream = Analyzer.GetTokenStream(field, new StringReader(value ?? string.Empty)))
            {
                Lucene.Net.Analysis.TokenAttributes.ICharTermAttribute term = stream.AddAttribute<Lucene.Net.Analysis.TokenAttributes.ICharTermAttribute>();
                stream.Reset();
                while (stream.IncrementToken())
                {
                    tokens.Add(term.ToString());
                }
                stream.End();
            }
            return tokens;
        }

        /// <summary>The Lucene document of an indexed file: its path and the fields read from its XML.</summary>
        internal static Document ToDocument(string relativePath, string content)
        {
            Document document = new Document();
            document.Add(new StringField(PATH, relativePath.Replace('\\', '/'), Field.Store.YES));
            List<KeyValuePair<string, string>> fields = Fields(content);
            foreach (KeyValuePair<string, string> field in fields)
            {
                DateTime date;
                string value = TicksFields.Contains(field.Key) && DateTime.TryParse(field.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    ? date.Ticks.ToString(CultureInfo.InvariantCulture) : field.Value;
                document.Add(new TextField(field.Key, value ?? string.Empty, Field.Store.YES));
            }
            document.Add(new TextField(CONTENTS, content ?? string.Empty, Field.Store.NO));
            return document;
        }

        /// <summary>
        /// The fields of a file. A document's metadata gives guid, type, hash, timeStamp, status,
        /// DocumentReferences (its references as JSON), guidReference and appTypeReference (per
        /// reference), one field per application element (its name, its text) and the attributes of
        /// the document's body (their names in lower case); any other XML gives its attributes. Last come
        /// the names that the viewer's rows read: GuidDocument, TimeStamp and those of RowNames.
        /// </summary>
        internal static List<KeyValuePair<string, string>> Fields(string content)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(content ?? string.Empty);
            }
            catch (XmlException)
            {
                fields.Add(new KeyValuePair<string, string>("content", content));
                return fields;
            }
            XmlElement root = xml.DocumentElement;
            if (root.LocalName == "Metadata")
            {
                Add(fields, "guid", root.GetAttribute("GuidDocument"));
                Add(fields, "type", root.GetAttribute("Type"));
                Add(fields, "hash", root.GetAttribute("Hash"));
                Add(fields, "timeStamp", root.GetAttribute("TimeStamp"));
                Add(fields, "status", root.GetAttribute("Status"));
                List<Dictionary<string, string>> references = new List<Dictionary<string, string>>();
                foreach (XmlElement reference in Children(root, "Reference").SelectMany(r => Children(r, "DocumentRef")))
                {
                    Dictionary<string, string> values = Children(reference, null).ToDictionary(c => c.LocalName, c => c.InnerText);
                    references.Add(values);
                    string guid, application;
                    if (values.TryGetValue("Guid", out guid)) Add(fields, "guidReference", guid);
                    if (values.TryGetValue("ApplicationType", out application)) Add(fields, "appTypeReference", application);
                }
                if (references.Count > 0)
                {
                    Add(fields, "DocumentReferences", Newtonsoft.Json.JsonConvert.SerializeObject(references));
                }
                foreach (XmlElement app in Children(root, "MetadataApp").SelectMany(a => Children(a, null)))
                {
                    Add(fields, app.LocalName, app.InnerText);
                }
                List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
                foreach (XmlElement document in Children(root, "Document"))
                {
                    Attributes(document, fields, rows);
                }
                Add(rows, "GuidDocument", root.GetAttribute("GuidDocument"));
                Add(rows, "TimeStamp", root.GetAttribute("TimeStamp"));
                fields.AddRange(rows);
            }
            else
            {
                Attributes(root, fields, new List<KeyValuePair<string, string>>());
            }
            return fields;
        }

        private static IEnumerable<XmlElement> Children(XmlElement parent, string localName)
        {
            return parent.ChildNodes.OfType<XmlElement>().Where(e => localName == null || e.LocalName == localName);
        }

        private static void Attributes(XmlElement element, List<KeyValuePair<string, string>> fields, List<KeyValuePair<string, string>> rows)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.Prefix != "xmlns" && attribute.LocalName != "xmlns" && attribute.NamespaceURI != "http://www.w3.org/2001/XMLSchema-instance")
                {
                    Add(fields, attribute.LocalName.ToLower(), attribute.Value);
                    string qualified = element.LocalName.ToLower() + " " + attribute.LocalName.ToLower();
                    if (QualifiedNames.Contains(qualified))
                    {
                        Add(fields, qualified, attribute.Value);
                    }
                    string row;
                    if (RowNames.TryGetValue(qualified, out row))
                    {
                        Add(rows, row, attribute.Value);
                    }
                }
            }
            foreach (XmlElement child in Children(element, null))
            {
                Attributes(child, fields, rows);
            }
        }

        private static void Add(List<KeyValuePair<string, string>> fields, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                fields.Add(new KeyValuePair<string, string>(name, value));
            }
        }

        /// <summary>The stored value of a field of a document ("" when it lacks it).</summary>
        internal static string Value(Document document, string field)
        {
            return document.Get(field) ?? string.Empty;
        }

        /// <summary>All the stored fields of a document as the JSON list of IndexTerm.</summary>
        internal static string Terms(Document document)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(document.Fields.Select(f => new IndexTerm(f.Name, f.GetStringValue())).ToList());
        }

        /// <summary>Splits on what is not a letter, a digit or one of - _ . @ / and lowers the case.</summary>
        private sealed class TermAnalyzer : Analyzer
        {
            protected override TokenStreamComponents CreateComponents(string fieldName, TextReader reader)
            {
                Tokenizer tokenizer = new TermTokenizer(reader);
                return new TokenStreamComponents(tokenizer, new LowerCaseFilter(Version, tokenizer));
            }
        }

        private sealed class TermTokenizer : CharTokenizer
        {
            public TermTokenizer(TextReader reader) : base(Version, reader) { }

            protected override bool IsTokenChar(int c)
            {
                return char.IsLetterOrDigit((char)c) || c == '-' || c == '_' || c == '.' || c == '@' || c == '/' || c == '*';
            }
        }
    }
}
