/*
 * Declares a priority queue built on an array of non-generic Queue objects, with a public
 * prioritySize, an Enqueue whose priority defaults to -1, and Dequeue, Peek, Clear and count
 * members.
 */
using System;
using System.Collections;

namespace obmeno.pricefeed.Pelvodex
{
    [Serializable]
    public class PriorityQueue
    {
        public int prioritySize;
        private Queue[] queue;

        public PriorityQueue()
        {
        }

        public PriorityQueue(int a_prioritySize)
        {
        }

        public void Enqueue(object a_item, int a_priority = -1)
        {
        }

        public object Dequeue()
        {
            return null;
        }
        public object Peek()
        {
            return null;
        }

        public void Clear()
        {
        }

        public int GetCount()
        {
            return 0;
        }

        public int Count
        {
            get
            {
                // Count delegates to GetCount, so both always report the same value.
                return GetCount();
            }
        }

        public string getCountStat()
        {
            return null;
        }
    }
}
