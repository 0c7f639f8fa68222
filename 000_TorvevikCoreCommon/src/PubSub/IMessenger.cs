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
		public Subscription(object subscriber, Action<T> action)
		{
			Subscriber = subscriber;
			Action = action;
		}

		public object Subscriber { get; private set; }
		public Action<T> Action { get; private set; }
	}
}
