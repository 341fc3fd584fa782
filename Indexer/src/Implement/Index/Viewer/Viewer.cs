using System;

namespace Indexer.Implement.Index.Viewer
{
    /// <summary>A page of a search: the results from beginRange up to, not including, endRange.</summary>
    [Serializable]
    public class Paging
    {
        public Paging() { }

        public Paging(int beginRange, int endRange)
        {
            this.beginRange = beginRange;
            this.endRange = endRange;
        }

        public int beginRange { get; set; }
        public int endRange { get; set; }
    }

    // The page viewer's request and answer shapes, as the service's clients have them (no members).
    [Serializable] public class TermViewer { }
    [Serializable] public class QueryTerm { }
    [Serializable] public class Range { }
    [Serializable] public class PageInfo { }
    [Serializable] public class SortOrder { }
    [Serializable] public class PageViewer { }

    public class PageViewerServices
    {
        /// <summary>The page of the viewer; its request carries no terms to search, so the page is empty.</summary>
        public PageViewer SearchByPageViwer(TermViewer[] terms, QueryTerm[] queryTerms, Range[] range, PageInfo pageInfo, SortOrder sort)
        {
            return new PageViewer();
        }
    }
}
