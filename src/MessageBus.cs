/*
 * Routes messages to handlers keyed by the exact generic type argument, so a message published as
 * a base type reaches only handlers subscribed to that base type. Each type gets a HandlerInfo
 * that holds its handler list. Handler exceptions go to the supplied callback, and the remaining
 * handlers still run.
 */
using System;
using System.Collections.Generic;

namespace Selvovan.Standoff.Core {
  public class MessageBus : IMessageBus {
    public MessageBus(Action<Exception> onCatchUnhandledException, bool throwIfReSubscription) {
      _onCatchUnhandledException = onCatchUnhandledException;
      _throwIfReSubscription = throwIfReSubscription;
      handlers = new Dictionary<Type, IHandlerInfo>();
    }

    public void Subscribe<T>(Action<T> handler) {
      if (!handlers.TryGetValue(typeof(T), out var handlerInfo)) {
        handlers[typeof(T)] = handlerInfo = new HandlerInfo<T>(_onCatchUnhandledException);
      }
      var typedHandlerInfo = (HandlerInfo<T>)handlerInfo;
      // With the flag off, a handler can be added twice and then runs twice per publish; Remove
      // drops one copy at a time.
      if (_throwIfReSubscription && typedHandlerInfo.HasAction(handler)) {
        throw new InvalidOperationException("Handler is already subscribed to " + typeof(T));
      }
      typedHandlerInfo.Add(handler);
    }
    public void Unsubscribe<T>(Action<T> handler) {
      if (handlers.TryGetValue(typeof(T), out var handlerInfo)) {
        var typedHandlerInfo = (HandlerInfo<T>)handlerInfo;
        typedHandlerInfo.Remove(handler);
        // A removal made during a publish is only queued, so the entry stays until a later
        // Unsubscribe finds the list empty.
        if (!typedHandlerInfo.HasActions()) handlers.Remove(typeof(T));
      }
    }

    public void Publish<T>(T message) {
      if (handlers.TryGetValue(typeof(T), out var handlerInfo)) handlerInfo.Invoke(message);
    }
    
    private readonly Action<Exception> _onCatchUnhandledException;
    private readonly bool _throwIfReSubscription;
    private readonly Dictionary<Type, IHandlerInfo> handlers;
    /// <summary>
    /// A non-generic view lets one dictionary hold a HandlerInfo for every message type; Invoke
    /// casts the object back to T.
    /// </summary>
    private interface IHandlerInfo {
      void Invoke(object value);
    }

    private sealed class HandlerInfo<T> : IHandlerInfo {
      private readonly Action<Exception> _onCatchException;
      private readonly List<Action<T>> actions;
      private readonly List<Action<T>> removed;
      private bool invokeProcess;
      public HandlerInfo(Action<Exception> onCatchException) {
        _onCatchException = onCatchException;
        actions = new List<Action<T>>();
        removed = new List<Action<T>>();
      }
      public void Invoke(object value) { Invoke((T)value); }
      public void Add(Action<T> action) { actions.Add(action); }
      public void Remove(Action<T> action) {
        if (invokeProcess) removed.Add(action);
        else actions.Remove(action);
      }
      public bool HasActions() { return actions.Count > 0; }
      public bool HasAction(Action<T> action) { return actions.Contains(action); }
      
      private void Invoke(T value) {
        invokeProcess = true;
        // Count is reread on each pass, so a handler added by another handler runs in the same
        // publish. A handler removed mid-publish still runs if the loop has not reached it yet.
        for (int i = 0; i < actions.Count; i++) {
          try {
            actions[i](value);
          } catch (Exception exception) {
            _onCatchException(exception);
          }
        }
        invokeProcess = false;
        foreach (var action in removed) actions.Remove(action);
        removed.Clear();
      }
    }
  }

}
