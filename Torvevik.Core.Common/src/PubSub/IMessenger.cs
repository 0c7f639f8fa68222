/*
 * Declares in-process publish/subscribe keyed by message type. Subscribe returns a Subscription
 * that wraps the action, and that same object is what Unsubscribe takes.
 */
using System;

namespace Torvevik.Core.Common.PubSub
{
    /// <summary>
    /// In-process publish/subscribe by message type.
    /// </summary>
    public interface IMessenger
    {
        Subscription<T> Subscribe<T>(object subscriber, Action<T> action);
        void Unsubscribe<T>(Subscription<T> subscription);
        void Publish<T>(T message);
    }

    public class Subscription<T>
    {
        public Subscription(Action<T> action)
        {
            Action = action;
        }

        public Action<T> Action { get; private set; }
    }
}
