using System;
using System.Collections.Generic;
using ComponentFactory.Krypton.Navigator;

namespace DalsaRio.SongEditor
{
    //
    // Implements an interface for storing, retrieving and deleting KryptonPages
    //
	public class PageManager
	{
        /// <summary>
        /// Pages keep the order they were added in, and removing one shifts later indexes down by
        /// one.
        /// </summary>
        private List<KryptonPage> pages;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public PageManager()
        {
            pages = new List<KryptonPage>();
        }

        /// <summary>
        /// Retrieve a list of all pages
        /// </summary>
        /// <returns></returns>
        public List<KryptonPage> getPages()
        {
            // The caller gets the internal list itself, so edits through it bypass addPage and
            // removePage.
            return pages;
        }

        /// <summary>
        /// Retrieve a single page
        /// </summary>
        /// <param name="index">The index of the page</param>
        /// <returns>The requested page, or null if an invalid index is provided</returns>
        public KryptonPage getPage(int index)
        {
            KryptonPage page = null;
            try
            {
                // Out-of-range indexes, negatives included, are caught below and give null.
                page = pages[index];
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
        public void addPage(KryptonPage page)
        {
            // Null and duplicate pages are accepted.
            pages.Add(page);
        }

        /// <summary>
        /// Remove a page by index
        /// </summary>
        /// <param name="index">The index of the page to remove</param>
        public void removePage(int index)
        {
            try
            {
                // An out-of-range index leaves the list unchanged.
                pages.RemoveAt(index);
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
        public void removePage(KryptonPage page)
        {
            try
            {
                // If the page appears twice, only its first occurrence is removed; an absent page
                // changes nothing.
                pages.Remove(page);
            }
            catch (Exception e)
            {
                Console.Write(e.StackTrace + "\n");
            }
        }


	}
}
