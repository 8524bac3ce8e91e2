using System;
using System.Collections.Generic;
using System.Linq;

namespace Utils {
    /// <summary>
    /// Holds one page of a larger result along with the total item count, so callers can tell how
    /// many pages exist.
    /// </summary>
    public class PagedList<T> {
        public int Size {
            get;
            private set;
        } // public int Size {...

        public int Page {
            get;
            private set;
        } // public int Page {...

        public int Count {
            get;
            private set;
        } // public int Count {...

        public List<T> Contents {
            get;
            private set;
        } // public List<T> Contents {...

        /// <summary>
        /// An empty page: Count 0 and no contents.
        /// </summary>
        public PagedList(int size, int page) : this(size, page, null) {
        } // public PagedList(int size, int page) {

        /// <summary>
        /// Page is zero-based: page 2 with size 10 skips 20 items and keeps items 20 to 29.
        /// </summary>
        public PagedList(int size, int page, IOrderedQueryable<T> queryable) {
            Size = size;
            Page = page;
            if (queryable != null) {
                // Count is taken before paging, so it is the total of all items rather than the
                // number on this page.
                Count = queryable.Count();
                Contents = queryable
                    .Skip(Page * Size)
                    .Take(Size)
                    .ToList();
            } // if (queryable != null) {
            else {
                // A null source gives an empty page with Count 0 instead of throwing.
                Count = 0;
                Contents = new List<T>();
            } // else {
        } // public PagedList(int size, int page, IOrderedQueryable<T> queryable) {

        /// <summary>
        /// The bool only sets this overload apart from the queryable one and is never read.
        /// </summary>
        public PagedList(int size, int page, IEnumerable<T> enumerable, bool bIsEnumerable) {
            Size = size;
            Page = page;
            if (enumerable != null) {
                // The sequence is enumerated twice, once to count and once to page.
                Count = enumerable.Count();
                Contents = enumerable
                    .Skip(Page * Size)
                    .Take(Size)
                    .ToList();
            } // if (enumerable != null) {
            else {
                Count = 0;
                Contents = new List<T>();
            } // else {
        } // public PagedList(int size, int page, IEnumerable<T> enumerable, bool bIsEnumerable) {
    } // public class PagedList<T> {
} // namespace Utils {
