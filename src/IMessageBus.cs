/*
 * Type-keyed publish/subscribe contract, implemented by MessageBus and MonoMessageBus.
 */
using System;

namespace Selvovan.Standoff.Core {
  public interface IMessageBus {
    void Publish<T>(T message);
    void Subscribe<T>(Action<T> handler);
    void Unsubscribe<T>(Action<T> handler);
  }
}
