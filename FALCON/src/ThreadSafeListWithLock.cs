using System.Collections;
using System.Collections.Generic;

namespace FALCON
{
    /// <summary>
    /// A list whose every access takes one lock. Enumeration walks a copy taken under that lock, so
    /// an Add or Remove on another thread never breaks a running Where or FirstOrDefault.
    /// </summary>
    public class ThreadSafeListWithLock<T> : IEnumerable<T>
    {
        private readonly List<T> _list = new List<T>();
        private readonly object _lock = new object();

        /// <summary>
        /// Appends the item under the lock.
        /// </summary>
        public void Add(T item)
        {
            lock (_lock)
            {
                _list.Add(item);
            }
        }

        /// <summary>
        /// Removes the first occurrence of the item under the lock; false when it is not there.
        /// </summary>
        public bool Remove(T item)
        {
            lock (_lock)
            {
                return _list.Remove(item);
            }
        }

        /// <summary>
        /// Enumerates a copy of the list taken under the lock.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            lock (_lock)
            {
                return new List<T>(_list).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
