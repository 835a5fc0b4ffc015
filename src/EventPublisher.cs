using System;

namespace Selvovan.Standoff.Core {
  public class EventPublisher {
    /// <summary>
    /// Static and restricted to BaseEvent types, not tied to an IMessageBus instance.
    /// </summary>
    public static void Publish<T>(T @event) where T : BaseEvent { }
    public static void Subscribe<T>(Action<T> handler) where T : BaseEvent { }
  }
}
