using System;
using System.Collections.Generic;
using Selvovan.Standoff.Core;
using UnityEngine;
using Xunit;

public class MessageBusTests {
  private class TestEvent : BaseEvent { }

  private readonly List<Exception> caught = new List<Exception>();
  private readonly List<string> calls = new List<string>();

  [Fact]
  public void PublishReachesSubscribersUntilTheyUnsubscribe() {
    var bus = new MessageBus(caught.Add, false);
    Action<string> handler = calls.Add;
    bus.Subscribe(handler);
    bus.Publish("hi");
    bus.Publish(1);
    bus.Unsubscribe(handler);
    bus.Publish("gone");
    Assert.Equal(new[] { "hi" }, calls);
  }

  [Fact]
  public void ThrowingHandlerGoesToCallbackAndNextStillRuns() {
    var bus = new MessageBus(caught.Add, false);
    var error = new InvalidOperationException();
    bus.Subscribe<string>(m => throw error);
    bus.Subscribe<string>(calls.Add);
    bus.Publish("hi");
    Assert.Same(error, Assert.Single(caught));
    Assert.Equal(new[] { "hi" }, calls);
  }

  [Fact]
  public void SubscribingTwiceThrowsOnlyWhenSwitchedOn() {
    Action<string> handler = calls.Add;
    var lenient = new MessageBus(caught.Add, false);
    lenient.Subscribe(handler);
    lenient.Subscribe(handler);
    var strict = new MessageBus(caught.Add, true);
    strict.Subscribe(handler);
    Assert.Throws<InvalidOperationException>(() => strict.Subscribe(handler));
  }

  [Fact]
  public void HandlerUnsubscribingItselfIsGoneOnNextPublish() {
    var bus = new MessageBus(caught.Add, false);
    Action<string> once = null;
    once = m => { calls.Add("once " + m); bus.Unsubscribe(once); };
    bus.Subscribe(once);
    bus.Subscribe<string>(m => calls.Add("stays " + m));
    bus.Publish("1");
    bus.Publish("2");
    Assert.Equal(new[] { "once 1", "stays 1", "stays 2" }, calls);
    Assert.Empty(caught);
  }

  [Fact]
  public void MonoMessageBusAddedByTheEngineIsTheInstance() {
    var bus = new GameObject().AddComponent<MonoMessageBus>();
    Assert.Same(bus, MonoMessageBus.Instance);
    MonoMessageBus.Instance.Subscribe<string>(calls.Add);
    bus.Publish("hi");
    Assert.Equal(new[] { "hi" }, calls);
  }

  [Fact]
  public void EventPublisherHandsEventsToSubscribers() {
    var received = new List<TestEvent>();
    EventPublisher.Subscribe<TestEvent>(received.Add);
    var @event = new TestEvent();
    EventPublisher.Publish(@event);
    Assert.Same(@event, Assert.Single(received));
  }
}
