// Stand-in for Prime31 MessageKit: observers by message code, one table per payload type, called synchronously by post.
using System;
using System.Collections.Generic;

namespace Prime31.MessageKit
{
    /// <summary>
    /// The observer table behind each MessageKit class. Observers are called in the order added;
    /// a handler added twice is kept once. Post calls a snapshot, skipping handlers removed
    /// meanwhile, so handlers may add or remove, and any thread may post.
    /// </summary>
    internal class ObserverTable<D> where D : Delegate
    {
        private readonly Dictionary<int, List<D>> table = new Dictionary<int, List<D>>();

        public void Add(int code, D handler)
        {
            lock (table)
            {
                List<D> list;
                if (!table.TryGetValue(code, out list))
                    table[code] = list = new List<D>();
                if (!list.Contains(handler))
                    list.Add(handler);
            }
        }

        public void Remove(int code, D handler)
        {
            lock (table)
            {
                List<D> list;
                if (table.TryGetValue(code, out list))
                    list.Remove(handler);
            }
        }

        public void Post(int code, Action<D> call)
        {
            D[] snapshot;
            lock (table)
            {
                List<D> list;
                if (!table.TryGetValue(code, out list))
                    return;
                snapshot = list.ToArray();
            }
            foreach (D handler in snapshot)
            {
                lock (table)
                {
                    if (!table[code].Contains(handler))
                        continue;
                }
                call(handler);
            }
        }
    }

    public static class MessageKit
    {
        private static readonly ObserverTable<Action> observers = new ObserverTable<Action>();

        public static void addObserver(int messageType, Action handler)
        {
            observers.Add(messageType, handler);
        }

        public static void removeObserver(int messageType, Action handler)
        {
            observers.Remove(messageType, handler);
        }

        public static void post(int messageType)
        {
            observers.Post(messageType, h => h());
        }
    }

    public static class MessageKit<T>
    {
        private static readonly ObserverTable<Action<T>> observers = new ObserverTable<Action<T>>();

        public static void addObserver(int messageType, Action<T> handler)
        {
            observers.Add(messageType, handler);
        }

        public static void removeObserver(int messageType, Action<T> handler)
        {
            observers.Remove(messageType, handler);
        }

        public static void post(int messageType, T param)
        {
            observers.Post(messageType, h => h(param));
        }
    }

    public static class MessageKit<T, U>
    {
        private static readonly ObserverTable<Action<T, U>> observers = new ObserverTable<Action<T, U>>();

        public static void addObserver(int messageType, Action<T, U> handler)
        {
            observers.Add(messageType, handler);
        }

        public static void removeObserver(int messageType, Action<T, U> handler)
        {
            observers.Remove(messageType, handler);
        }

        public static void post(int messageType, T first, U second)
        {
            observers.Post(messageType, h => h(first, second));
        }
    }
}
