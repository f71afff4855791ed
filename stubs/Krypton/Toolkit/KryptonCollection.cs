// Stand-in replacement of the Krypton toolkit, built on plain WinForms controls.
// The collection behind the toolkit's Items, Pages, Groups and ButtonSpecs properties.
using System;
using System.Collections.ObjectModel;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A list that tells its owner when an entry is added or removed, so the WinForms controls
    /// that show the entries stay in step.
    /// </summary>
    public class KryptonCollection<T> : Collection<T>
    {
        private readonly Action<T> inserted;
        private readonly Action<T> removed;

        internal KryptonCollection(Action<T> inserted = null, Action<T> removed = null)
        {
            this.inserted = inserted;
            this.removed = removed;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (inserted != null)
                inserted(item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            if (removed != null)
                removed(item);
        }
    }
}
