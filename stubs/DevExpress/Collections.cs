// Part of the DevExpress stand-in: the collection type behind the stand-in's collection
// properties (Bars, Items, Columns, TabPages, ...), so their owners hear of every change.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    /// <summary>
    /// A list that tells its owner when an item is added or the list changes.
    /// </summary>
    public class ItemList<T> : Collection<T>
    {
        internal Action<T> ItemAdded;
        internal Action<T> ItemRemoved;
        internal Action Changed;

        public void AddRange(T[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            ItemAdded?.Invoke(item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            ItemRemoved?.Invoke(item);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            var items = new T[Count];
            CopyTo(items, 0);
            base.ClearItems();
            if (ItemRemoved != null)
            {
                foreach (var item in items)
                {
                    ItemRemoved(item);
                }
            }

            Changed?.Invoke();
        }
    }
}
