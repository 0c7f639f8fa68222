/*
 * Keeps, per message type, a list of subscriptions in the order they were made, and calls their
 * actions when a message of that exact type is published. One lock on the dictionary guards every
 * change to it and every read of it. Subscribe returns the handle that Unsubscribe later takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvevik.Core.Common.PubSub
{
    /// <summary>
    /// Delivers each published message to the subscriptions of its type, in the order they were made.
    /// </summary>
    public class Messenger : IMessenger
    {
        /// <summary>
        /// Keyed by the compile-time T; each list holds only Subscription&lt;T&gt; of that key,
        /// stored as object so different T fit one dictionary.
        /// </summary>
        readonly Dictionary<Type, List<object>> subscriptions = new Dictionary<Type, List<object>>();

        public Subscription<T> Subscribe<T>(object subscriber, Action<T> action)
        {
            var subscription = new Subscription<T>(action);
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(typeof(T), out var list))
                {
                    subscriptions[typeof(T)] = list = new List<object>();
                }
                list.Add(subscription);
            }
            return subscription;
        }

        public void Unsubscribe<T>(Subscription<T> subscription)
        {
            lock (subscriptions)
            {
                if (subscriptions.TryGetValue(typeof(T), out var list))
                {
                    // An unknown or already removed subscription leaves the list unchanged; an
                    // emptied list stays in the dictionary.
                    list.Remove(subscription);
                }
            }
        }

        /// <summary>
        /// Matching is by exact T, so a message published as a derived type doesn't reach
        /// subscriptions made for its base.
        /// </summary>
        public void Publish<T>(T message)
        {
            List<Subscription<T>> current;
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(typeof(T), out var list))
                {
                    return;
                }
                // A copy, so a handler may subscribe or unsubscribe while the message is delivered.
                current = list.Cast<Subscription<T>>().ToList();
            }
            // Handlers run outside the lock on the publisher's thread; one that throws stops
            // delivery to those after it.
            foreach (var subscription in current)
            {
                subscription.Action(message);
            }
        }
    }
}
