/*
 * MonoBehaviourRef is made by implicit conversion. It has a value for a live behaviour, but not
 * for one passed to Object.Destroy or for null.
 */
using Selvovan.Standoff.Core;
using UnityEngine;
using Xunit;

public class MonoBehaviourRefTests {
  [Fact]
  public void OnlyABehaviourAliveAtWrappingHasAValue() {
    var alive = new MonoBehaviour();
    MonoBehaviourRef<MonoBehaviour> aliveRef = alive;
    Assert.True(aliveRef.HasValue);
    Assert.Same(alive, aliveRef.Value);

    var destroyed = new MonoBehaviour();
    Object.Destroy(destroyed);
    Assert.False(((MonoBehaviourRef<MonoBehaviour>)destroyed).HasValue);
    Assert.False(((MonoBehaviourRef<MonoBehaviour>)null).HasValue);
  }
}
