using System;

namespace Selvovan.Standoff.Core {
  /// <summary>
  /// Exposes a message bus as a scene component, with the last instance reachable through Instance.
  /// </summary>
  public class MonoMessageBus : UnityEngine.MonoBehaviour, IMessageBus {
    private readonly IMessageBus _messageBus;
    private static MonoMessageBus _instance;
    /// <summary>
    /// Null until an instance exists in the scene.
    /// </summary>
    public static MonoMessageBus Instance {
      get { return _instance; }
    }

    private void Awake() { }
    public void Publish<T>(T message) { }
    public void Subscribe<T>(Action<T> handler) { }
    public void Unsubscribe<T>(Action<T> handler) { }
  }
}
