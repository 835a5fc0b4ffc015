/*
 * Static, process-wide event bus over one MessageBus; handler exceptions go to Debug.LogException
 * and repeat subscriptions are allowed.
 */
using System;

namespace Selvovan.Standoff.Core {
  public class EventPublisher {
    private static readonly MessageBus _messageBus = new MessageBus(UnityEngine.Debug.LogException, false);
    public static void Publish<T>(T @event) where T : BaseEvent { _messageBus.Publish(@event); }
    public static void Subscribe<T>(Action<T> handler) where T : BaseEvent { _messageBus.Subscribe(handler); }
  }
}
