/*
 * Holds WorkItems in first-in, first-out order. Push appends, and Pop removes the oldest item or
 * returns null when empty, both under one lock. IsFull is set only to false here, so Push never
 * drops items.
 */
using System.Collections.Generic;

namespace PCMPluginLibrary
{
    public class WorkQueue
    {
        private Queue<WorkItem> _waitWorkQueue;

        public bool IsFull { get; private set; }
        /// <summary>
        /// This count is read without taking the lock.
        /// </summary>
        public int WaitWorkItemCount { get { return _waitWorkQueue.Count; } }
        public int TotalWorkItemCount;
        /// <summary>
        /// The lock is static, so Push and Pop on every WorkQueue instance serialize against each
        /// other.
        /// </summary>
        private static readonly object threadLock = new object();

        public WorkQueue()
        {
            IsFull = false;
            _waitWorkQueue = new Queue<WorkItem>();
        }

        public WorkItem Pop()
        {
            lock (threadLock)
            {
                if (_waitWorkQueue.Count > 0)
                {
                    return _waitWorkQueue.Dequeue();
                }
                else
                {
                    return null;
                }
            }
        }

        public void Push(WorkItem workItem)
        {
            lock (threadLock)
            {
                if (IsFull) return;
                _waitWorkQueue.Enqueue(workItem);
            }
        }
    }
}
