// Stand-in for the UnityScript runtime: its Array, a growable list of objects.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public Array()
        {
        }

        public Array(IEnumerable source)
        {
            foreach (object item in source)
            {
                items.Add(item);
            }
        }

        public int length
        {
            get { return items.Count; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public void Push(object item)
        {
            items.Add(item);
        }

        public void push(object item)
        {
            items.Add(item);
        }

        // Removes and returns the last element; null when the array is empty.
        public object Pop()
        {
            if (items.Count == 0)
            {
                return null;
            }
            object last = items[items.Count - 1];
            items.RemoveAt(items.Count - 1);
            return last;
        }

        public void Clear()
        {
            items.Clear();
        }

        // Sorts comparable elements (boxed numbers, strings) in ascending order.
        public void Sort()
        {
            items.Sort((a, b) => Comparer.Default.Compare(a, b));
        }

        // Removes the first element equal to the given one.
        public void Remove(object item)
        {
            int index = items.FindIndex(x => Equals(x, item));
            if (index >= 0)
            {
                items.RemoveAt(index);
            }
        }

        public string join(string separator)
        {
            List<string> texts = new List<string>();
            foreach (object item in items)
            {
                texts.Add(item == null ? "" : System.Convert.ToString(item, CultureInfo.InvariantCulture));
            }
            return string.Join(separator, texts);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
