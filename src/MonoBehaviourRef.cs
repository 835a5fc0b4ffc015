/*
 * Wraps a MonoBehaviour with a null check done once at conversion, using Unity's equality, which
 * treats destroyed objects as null.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Selvovan.Standoff.Core {
  public struct MonoBehaviourRef<T> where T : MonoBehaviour {
    private readonly T _value;

    private MonoBehaviourRef(T value) {
      _value = value;
      // HasValue is cached, so it stays true if the object is destroyed later; a default struct
      // reports false.
      _hasValue = value != null;
    }
    public bool HasValue => _hasValue;

    public T Value {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return _value; }
    }

    public static implicit operator MonoBehaviourRef<T>(T value) {
      return new MonoBehaviourRef<T>(value); 
    }

    private readonly bool _hasValue;
  }
}
