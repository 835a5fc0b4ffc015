// Plain stand-in for the engine's scripting API: only the members the library, its tests and example call.
using System;
using System.Reflection;

namespace UnityEngine {
  public class Object {
    private bool _destroyed;

    public static void Destroy(Object obj) {
      // Marks the object destroyed at once, unlike Unity, which destroys it after the current
      // frame's update.
      obj._destroyed = true;
    }

    public static bool operator ==(Object x, Object y) {
      bool xNull = x is null || x._destroyed, yNull = y is null || y._destroyed;
      return xNull || yNull ? xNull == yNull : ReferenceEquals(x, y);
    }

    public static bool operator !=(Object x, Object y) {
      return !(x == y);
    }
  }

  public class MonoBehaviour : Object { }

  public class GameObject : Object {
    public T AddComponent<T>() where T : MonoBehaviour, new() {
      var component = new T();
      // Only a non-public Awake is found here, while Unity also calls a public one.
      typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
      return component;
    }
  }

  public static class Debug {
    public static void LogException(Exception exception) {
      Console.Error.WriteLine(exception);
    }
  }

  public struct LayerMask {
    private static readonly string[] _layerNames = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI",
      null, null, "Bullet", "DynamicOcclusion", "VisibilityObstructor" };

    public static int NameToLayer(string layerName) {
      return Array.IndexOf(_layerNames, layerName);
    }

    public static int GetMask(params string[] layerNames) {
      int mask = 0;
      foreach (var layerName in layerNames) {
        int layer = NameToLayer(layerName);
        if (layer >= 0) mask |= 1 << layer;
      }
      return mask;
    }
  }
}
