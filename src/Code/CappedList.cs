/*
 * A List<T> that keeps the newest item at index 0, drops the oldest once Count exceeds the cap,
 * and raises ItemAdded after each Add.
 */
using System;
using System.Collections.Generic;

namespace PredictionVisualizer.Code
{
    public class CappedList<T> : List<T>
    {
        public event Action<CappedList<T>, T> ItemAdded;
        private int maxSize = 3;

        public CappedList(int maxSize)
        {
            this.maxSize = maxSize; 
        }

        public int MaxSize
        {
            get { return maxSize; }
        }

        /// <summary>
        /// Hides List&lt;T&gt;.Add, so only calls typed as CappedList trim the list and raise the
        /// event.
        /// </summary>
        public void Add(T value)
        {
            base.Insert(0, value);

            int currSize = base.Count;
            if (currSize > maxSize)
            {
                base.RemoveAt(currSize - 1);
            }

            RaiseItemAdded(value);
        }

        public void RaiseItemAdded(T value)
        {
            if (ItemAdded != null)
            {
                ItemAdded(this, value);
            }
        }


    }
}
