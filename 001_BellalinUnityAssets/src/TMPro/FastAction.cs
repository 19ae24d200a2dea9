/*
 * Ordered, duplicate-free lists of callbacks taking zero to three arguments. Each class keeps its
 * handlers in a linked list, which Call walks in the order they were added. A dictionary maps each
 * handler to its list node, so duplicate checks and removals need no scan. The dictionary and the
 * list must always hold the same handlers, which is why Add and Remove update both together.
 */
using System;
using System.Collections.Generic;

namespace TMPro
{
    public class FastAction
    {
        /// <summary>
        /// Handlers in the order they were added; Call walks this list from the head.
        /// </summary>
        LinkedList<Action> delegates = new LinkedList<Action>();
        /// <summary>
        /// Delegates compare equal when they share target and method, so two separately created
        /// delegates for the same method on the same object count as one handler. A null handler
        /// throws ArgumentNullException as a dictionary key.
        /// </summary>
        Dictionary<Action, LinkedListNode<Action>> lookup = new Dictionary<Action, LinkedListNode<Action>>();

        public void Add(Action rhs)
        {
            // Adding a handler already present does nothing, so it still runs once per Call and
            // keeps its first position.
            if (lookup.ContainsKey(rhs)) return;

            lookup[rhs] = delegates.AddLast(rhs);
        }

        public void Remove(Action rhs)
        {
            LinkedListNode<Action> node;
            // Removing a handler that was never added, or was already removed, is ignored.
            if (lookup.TryGetValue(rhs, out node))
            {
                lookup.Remove(rhs);
                delegates.Remove(node);
            }
        }

        public void Call()
        {
            // A handler added by another handler during this walk is appended at the tail, so it
            // is reached in the same Call.
            for (var node = delegates.First; node != null; node = node.Next)
            {
                node.Value();
            }
        }
    }



    /// <summary>
    /// Same scheme as FastAction, with Call passing one argument to each handler in order.
    /// </summary>
    public class FastAction<A>
    {
        LinkedList<Action<A>> delegates = new LinkedList<Action<A>>();
        Dictionary<Action<A>, LinkedListNode<Action<A>>> lookup = new Dictionary<Action<A>, LinkedListNode<Action<A>>>();

        public void Add(Action<A> rhs)
        {
            if (lookup.ContainsKey(rhs)) return;

            lookup[rhs] = delegates.AddLast(rhs);
        }

        public void Remove(Action<A> rhs)
        {
            LinkedListNode<Action<A>> node;
            if (lookup.TryGetValue(rhs, out node))
            {
                lookup.Remove(rhs);
                delegates.Remove(node);
            }
        }

        public void Call(A a)
        {
            for (var node = delegates.First; node != null; node = node.Next)
            {
                node.Value(a);
            }
        }
    }
    /// <summary>
    /// Two-argument version; Call passes a and b to each handler in the order added.
    /// </summary>
    public class FastAction<A, B>
    {
        LinkedList<Action<A, B>> delegates = new LinkedList<Action<A, B>>();
        Dictionary<Action<A, B>, LinkedListNode<Action<A, B>>> lookup = new Dictionary<Action<A, B>, LinkedListNode<Action<A, B>>>();

        public void Add(Action<A, B> rhs)
        {
            if (lookup.ContainsKey(rhs)) return;

            lookup[rhs] = delegates.AddLast(rhs);
        }

        public void Remove(Action<A, B> rhs)
        {
            LinkedListNode<Action<A, B>> node;
            if (lookup.TryGetValue(rhs, out node))
            {
                lookup.Remove(rhs);
                delegates.Remove(node);
            }
        }

        public void Call(A a, B b)
        {
            for (var node = delegates.First; node != null; node = node.Next)
            {
                node.Value(a, b);
            }
        }
    }
    /// <summary>
    /// Three-argument version of the same scheme, with its own list and lookup.
    /// </summary>
    public class FastAction<A, B, C>
    {
        LinkedList<Action<A, B, C>> delegates = new LinkedList<Action<A, B, C>>();
        Dictionary<Action<A, B, C>, LinkedListNode<Action<A, B, C>>> lookup = new Dictionary<Action<A, B, C>, LinkedListNode<Action<A, B, C>>>();

        public void Add(Action<A, B, C> rhs)
        {
            if (lookup.ContainsKey(rhs)) return;

            lookup[rhs] = delegates.AddLast(rhs);
        }

        public void Remove(Action<A, B, C> rhs)
        {
            LinkedListNode<Action<A, B, C>> node;
            if (lookup.TryGetValue(rhs, out node))
            {
                lookup.Remove(rhs);
                delegates.Remove(node);
            }
        }

        public void Call(A a, B b, C c)
        {
            for (var node = delegates.First; node != null; node = node.Next)
            {
                node.Value(a, b, c);
            }
        }
    }
}
