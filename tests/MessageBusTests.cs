/*
 * Tests the MessageBus and the static front ends built on it. Each test gets its own instance of
 * this class and a fresh list. Handlers, the exception callback and EventPublisher subscribers all
 * record into that list. Strict duplicate checks, error isolation and unsubscribing during a
 * publish are each checked against the list's final contents.
 */
using System;
using System.Collections.Generic;
using Selvovan.Standoff.Core;
using UnityEngine;
using Xunit;

public class MessageBusTests {
  private class TestEvent : BaseEvent { }

  private readonly List<object> calls = new List<object>();
  private readonly MessageBus bus;

  public MessageBusTests() {
    // The first argument receives exceptions thrown by handlers. The flag makes a second Subscribe
    // of the same handler throw InvalidOperationException.
    bus = new MessageBus(calls.Add, false);
  }

  [Fact]
  public void PublishReachesSubscribersUntilTheyUnsubscribe() {
    // The handler is kept in a variable so the same delegate is passed to Unsubscribe.
    Action<string> handler = calls.Add;
    bus.Subscribe(handler);
    bus.Publish("hi");
    bus.Unsubscribe(handler);
    bus.Publish("gone");
    Assert.Equal(new object[] { "hi" }, calls);
  }

  [Fact]
  public void ThrowingHandlerGoesToCallbackAndNextStillRuns() {
    var error = new InvalidOperationException();
    bus.Subscribe<string>(message => throw error);
    bus.Subscribe<string>(calls.Add);
    bus.Publish("hi");
    // The error is listed before "hi", so the throwing handler ran first and the second handler
    // still ran.
    Assert.Equal(new object[] { error, "hi" }, calls);
  }

  [Fact]
  public void SubscribingTwiceThrowsOnlyWhenSwitchedOn() {
    Action<string> handler = calls.Add;
    bus.Subscribe(handler);
    // Without the flag, a duplicate Subscribe does not throw.
    bus.Subscribe(handler);
    var strict = new MessageBus(calls.Add, true);
    strict.Subscribe(handler);
    Assert.Throws<InvalidOperationException>(() => strict.Subscribe(handler));
  }

  [Fact]
  public void HandlerUnsubscribingItselfIsGoneOnNextPublish() {
    Action<string> once = null;
    once = message => { calls.Add("once"); bus.Unsubscribe(once); };
    bus.Subscribe(once);
    bus.Subscribe<string>(calls.Add);
    bus.Publish("1");
    bus.Publish("2");
    // Unsubscribing inside Publish still lets the later handler get "1", and the removed handler
    // misses "2".
    Assert.Equal(new object[] { "once", "1", "2" }, calls);
  }

  [Fact]
  public void MonoMessageBusAddedByTheEngineIsTheInstance() {
    var monoBus = new GameObject().AddComponent<MonoMessageBus>();
    Assert.Same(monoBus, MonoMessageBus.Instance);
    MonoMessageBus.Instance.Subscribe<string>(calls.Add);
    monoBus.Publish("hi");
    Assert.Equal(new object[] { "hi" }, calls);
  }

  [Fact]
  public void EventPublisherHandsEventsToSubscribers() {
    // EventPublisher is static, so handlers from other tests stay subscribed but add to their own
    // lists.
    EventPublisher.Subscribe<TestEvent>(calls.Add);
    var @event = new TestEvent();
    EventPublisher.Publish(@event);
    Assert.Same(@event, Assert.Single(calls));
  }
}
