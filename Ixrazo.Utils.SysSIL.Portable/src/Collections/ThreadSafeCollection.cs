/*
 * Guards a private List<T> so that each single operation (read, write, insert, removal, sort or
 * copy) runs under one lock on syncObj. Each call is atomic only on its own. A Count read followed
 * by an indexer access can see the list changed by another thread between the two calls. ToArray
 * returns a copy made under the lock, which gives a consistent view.
 */
using System;
using System.Collections.Generic;


namespace Ixrazo.Utils.SysSIL.Portable.Collections
{
    public class ThreadSafeCollection<T>
    {
        List<T> data;
        private object syncObj = new object();

        public ThreadSafeCollection()
        {
            this.data = new List<T>();
        }

        public ThreadSafeCollection(IEnumerable<T> extInitData)
        {
            // The items are copied into a new list, so later changes to the source sequence do not
            // reach this collection; a null source makes the List constructor throw
            // ArgumentNullException.
            this.data = new List<T>(extInitData);
        }

        public T this[int extIndex]
        {
            get
            {
                T retValue;
                lock (syncObj)
                {
                    retValue = data[extIndex];
                }
                return retValue;
            }
            set
            {
                lock (syncObj)
                {
                    data[extIndex] = value;
                }
            }
        }

        public int Count
        {
            get
            {
                int retVal;
                lock (syncObj)
                {
                    retVal = data.Count;
                }

                return retVal;
            }
        }

        public void Add(T extItem)
        {
            lock (syncObj)
            {
                data.Add(extItem);
            }
        }

        public Boolean Remove(T extItem)
        {
            Boolean retVal;
            lock (syncObj)
            {
                // Removes only the first item equal under the default equality comparer and
                // returns false when none matches.
                retVal = data.Remove(extItem);
            }

            return retVal;
        }

        public void Clear()
        {
            lock (syncObj)
            {
                data.Clear();
            }
        }

        public void RemoveAt(int extIndex)
        {
            lock (syncObj)
            {
                data.RemoveAt(extIndex);
            }
        }

        public void Insert(int extIndex, T extItem)
        {
            lock (syncObj)
            {
                data.Insert(extIndex,extItem);
            }
        }

        public T[] ToArray()
        {
            T[] retVal;
            lock (syncObj)
            {
                retVal = data.ToArray();
            }
            return retVal;
        }

        public void Sort(Comparison<T> extComparison)
        {
            lock (syncObj)
            {
                // The comparison runs while the lock is held, so every other call on this
                // collection waits until the sort ends.
                data.Sort(extComparison);
            }
        }
    }
}
