using System;
using System.Collections.Generic;

namespace DalsaRio.SongEditor
{
    //
    // Implements an interface for storing, retrieving and deleting SongPages
    //
    public class SongPageManager
    {
        /// <summary>
        /// Pages keep the order they were added in, and a removal shifts every later index down by
        /// one.
        /// </summary>
        private List<SongPage> songPages;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public SongPageManager()
        {
            songPages = new List<SongPage>();
        }

        /// <summary>
        /// Retrieve a list of all pages
        /// </summary>
        /// <returns></returns>
        public List<SongPage> getPages()
        {
            // This returns the live list, not a copy, so changes made through it also change this
            // manager.
            return songPages;
        }

        /// <summary>
        /// Retrieve a single page
        /// </summary>
        /// <param name="index">The index of the page</param>
        /// <returns>The requested page, or null if an invalid index is provided</returns>
        public SongPage getPage(int index)
        {
            SongPage page = null;
            try
            {
                // A negative index, or one at or past Count, throws here; the catch below turns
                // that into a null return.
                page = songPages[index];
            }
            catch (ArgumentOutOfRangeException e)
            {
                Console.Write(e.StackTrace + "\n");
            }
            return page;
        }

        /// <summary>
        /// Add a page
        /// </summary>
        /// <param name="page">The new page to store</param>
        public void addPage(SongPage page)
        {
            // Null and duplicate pages are accepted.
            songPages.Add(page);
        }

        /// <summary>
        /// Remove a page by index
        /// </summary>
        /// <param name="index">The index of the page to remove</param>
        public void removePage(int index)
        {
            try
            {
                // An out-of-range index removes nothing and only writes the stack trace.
                songPages.RemoveAt(index);
            }
            catch (ArgumentOutOfRangeException e)
            {
                Console.Write(e.StackTrace + "\n");
            }
        }

        /// <summary>
        /// Remove a page
        /// </summary>
        /// <param name="page">The page to remove</param>
        public void removePage(SongPage page)
        {
            try
            {
                // Only the first matching entry is removed; a page not in the list is ignored.
                songPages.Remove(page);
            }
            catch (Exception e)
            {
                Console.Write(e.StackTrace + "\n");
            }
        }
    }
}
