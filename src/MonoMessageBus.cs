/*
 * A scene component that exposes its own MessageBus through a static Instance; handler exceptions
 * are logged, and repeat subscriptions are allowed.
 */
using System;

namespace Selvovan.Standoff.Core {
  public class MonoMessageBus : UnityEngine.MonoBehaviour, IMessageBus {
    private readonly IMessageBus _messageBus = new MessageBus(UnityEngine.Debug.LogException, false);
    private static MonoMessageBus _instance;
    public static MonoMessageBus Instance {
      get { return _instance; }
    }

    /// <summary>
    /// The most recently awakened component becomes Instance, which stays null until one Awake has
    /// run.
    /// </summary>
    private void Awake() { _instance = this; }
    public void Publish<T>(T message) { _messageBus.Publish(message); }
    public void Subscribe<T>(Action<T> handler) { _messageBus.Subscribe(handler); }
    public void Unsubscribe<T>(Action<T> handler) { _messageBus.Unsubscribe(handler); }
  }
}
