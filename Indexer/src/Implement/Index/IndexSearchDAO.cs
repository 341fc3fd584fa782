/*
 * Runs a keyword search on one index, then orders and pages the hits in memory and turns each hit
 * into a row string. Lucene returns at most maxHits documents, in its relevance order, so sorting
 * and paging only see those, while totalHits counts every match.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lucene.Net.Documents;
using Indexer.Implement.Index.Viewer;
using SaciEntities.Indexer;

namespace Indexer.Implement.Index
{
    /// <summary>Searches one index.</summary>
    public class IndexSearchDAO
    {
        /// <summary>
        /// The default cap on documents fetched per search.
        /// </summary>
        public const int DEFAULT_MAX_HITS = 10000;

        private readonly string _root;
        private readonly string _indexName;
        private readonly int _maxHits;

        public IndexSearchDAO(string root, string indexName) : this(root, indexName, DEFAULT_MAX_HITS) { }

        public IndexSearchDAO(string root, string indexName, int maxHits)
        {
            _root = root;
            _indexName = indexName;
            _maxHits = maxHits;
        }

        /// <summary>The paths of the files that the keyword finds.</summary>
        public QueryViewerRows Search(string keyword)
        {
            // The default gives the path of each hit, in Lucene's order, with no sort and no
            // paging.
            return Search(keyword, null, false, LuceneIndex.PATH, null, (int)SortFieldType.STRING, false);
        }

        public QueryViewerRows Search(string keyword, string sortKeyword, bool sortReverse, string sortField)
        {
            return Search(keyword, sortKeyword, sortReverse, sortField, null, (int)SortFieldType.STRING, false);
        }

        /// <summary>
        /// What the keyword finds, ordered by the field sortKeyword (as text, or as a number for the
        /// numeric sort types) and cut to the page [beginRange, endRange): per document the value of
        /// returnField, or all its fields as JSON when multipleValuesReturn is set.
        /// </summary>
        public QueryViewerRows Search(string keyword, string sortKeyword, bool sortReverse, string returnField, Paging paging, int sortFieldType, bool multipleValuesReturn)
        {
            int total;
            IEnumerable<Document> found = LuceneIndex.Search(_root, _indexName, keyword, _maxHits, out total);
            if (!string.IsNullOrEmpty(sortKeyword))
            {
                bool numeric = sortFieldType != (int)SortFieldType.STRING && sortFieldType != (int)SortFieldType.CUSTOM;
                // Example: for a numeric type, "12.5" sorts as 12.5, and an empty or unparsable
                // value sorts as double.MinValue, so it comes first in ascending order. STRING and
                // CUSTOM compare the raw text.
                Func<Document, IComparable> key = d =>
                {
                    string value = LuceneIndex.Value(d, sortKeyword);
                    double number;
                    if (numeric && double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    return numeric ? (IComparable)double.MinValue : value;
                };
                found = sortReverse ? found.OrderByDescending(key) : found.OrderBy(key);
            }
            if (paging != null)
            {
                // Example: beginRange 20 and endRange 30 skip 20 hits and take 10. An endRange at
                // or below beginRange gives an empty page.
                found = found.Skip(Math.Max(0, paging.beginRange)).Take(Math.Max(0, paging.endRange - paging.beginRange));
            }
            QueryViewerRows rows = new QueryViewerRows { totalHits = total };
            foreach (Document document in found)
            {
                // A null returnField falls back to path, and a document that lacks the field gives
                // "".
                rows.rows.Add(multipleValuesReturn ? LuceneIndex.Terms(document) : LuceneIndex.Value(document, returnField ?? LuceneIndex.PATH));
            }
            // sizePage is this page's row count, which may be below the page's span at the end of
            // the hits.
            rows.sizePage = rows.rows.Count;
            return rows;
        }
    }
}
