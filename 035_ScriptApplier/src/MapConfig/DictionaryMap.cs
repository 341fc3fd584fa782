/*
 * Wraps a List of IDictionaryElement and passes every IList and ICollection member straight to it,
 * so the script maps can store inventory rows and query them with LINQ. Rows stay in insertion
 * order, and nothing is sorted, checked or deduplicated here.
 */
using ScriptApplier.MapConfig.Interface;
using System.Collections;
using System.Collections.Generic;

namespace ScriptApplier.MapConfig
{
    public class DictionaryMap : IList<IDictionaryElement>, IEnumerable
    {
        /// <summary>
        /// Backing list that holds all of the state. The class adds no checks of its own, so index
        /// and argument errors come straight from List.
        /// </summary>
        private System.Collections.Generic.List<IDictionaryElement> _this;

        public DictionaryMap()
        {
            this._this = new System.Collections.Generic.List<IDictionaryElement>();
        }

        #region IList<T> Members

        public IDictionaryElement this[int index]
        {
            get
            {
                return this._this[index];
            }
            set
            {
                this._this[index] = value;
            }
        }

        #endregion IList<T> Members

        #region ICollection<T> Members

        public int Count
        {
            get
            {
                return this._this.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // Reports false, and rows can be changed freely through the indexer, Insert,
                // Remove and Clear.
                return false;
            }
        }

        public void Add(IDictionaryElement item)
        {
            this._this.Add(item);
        }

        public void Clear()
        {
            this._this.Clear();
        }

        public bool Contains(IDictionaryElement item)
        {
            return this._this.Contains(item);
        }

        public void CopyTo(IDictionaryElement[] array, int arrayIndex)
        {
            this._this.CopyTo(array, arrayIndex);
        }

        #endregion ICollection<T> Members

        #region IEnumerable<T> Members

        /// <summary>
        /// Returns the List's own enumerator, so adding or removing rows while a LINQ query over
        /// the map is running makes that enumeration throw.
        /// </summary>
        public IEnumerator<IDictionaryElement> GetEnumerator()
        {
            return this._this.GetEnumerator();
        }
        public int IndexOf(IDictionaryElement item)
        {
            return this._this.IndexOf(item);
        }

        public void Insert(int index, IDictionaryElement item)
        {
            this._this.Insert(index, item);
        }

        public bool Remove(IDictionaryElement item)
        {
            return this._this.Remove(item);
        }

        public void RemoveAt(int index)
        {
            this._this.RemoveAt(index);
        }

        #endregion IEnumerable<T> Members

        #region IEnumerable Members

        /// <summary>
        /// The non-generic path uses the same List enumerator, so both kinds of foreach see the
        /// same order.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._this.GetEnumerator();
        }

        #endregion IEnumerable Members
    }
}
