using System;
using System.Collections.Generic;

namespace Selvovan.Standoff.Core {
  public class MessageBus : IMessageBus {
    public void Subscribe<T>(Action<T> handler) { }
    public void Unsubscribe<T>(Action<T> handler) { }

    public void Publish<T>(T message) { }
    
    /// <summary>
    /// Receives exceptions thrown by handlers.
    /// </summary>
    private readonly Action<Exception> _onCatchUnhandledException;
    /// <summary>
    /// Chooses whether subscribing the same handler twice throws.
    /// </summary>
    private readonly bool _throwIfReSubscription;
    /// <summary>
    /// One entry per message type, so Invoke takes object and each HandlerInfo works with its own
    /// T.
    /// </summary>
    private readonly Dictionary<Type, IHandlerInfo> handlers;
    private interface IHandlerInfo {
      void Invoke(object value);
    }

    private sealed class HandlerInfo<T> : IHandlerInfo {
      private readonly Action<Exception> _onCatchException;
      private readonly List<Action<T>> actions;
      /// <summary>
      /// Holds handlers unsubscribed mid-invoke, so the actions list is not changed while it is
      /// being iterated.
      /// </summary>
      private readonly List<Action<T>> removed;
      /// <summary>
      /// Set while handlers run, so removals during a publish can be deferred through the removed
      /// list.
      /// </summary>
      private bool invokeProcess;
      public void Invoke(object value) { }
      public void Add(Action<T> action) { }
      public void Remove(Action<T> action) { }
      public bool HasActions() { return false; }
      public bool HasAction(Action<T> action) { return false; }
      
      private void Invoke(T value) { }
    }
  }

}
