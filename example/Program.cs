/*
 * Exercises each part of the core library in turn. A MonoMessageBus is added to a GameObject and
 * then used through its static Instance, and a RoundEnded event goes through the static
 * EventPublisher. Log lines are written to a file, and the file is read back once it holds the
 * header and both lines. It then formats a price, reads the bullet layer mask and serializes a
 * one-byte team message.
 */
using System;
using System.IO;
using System.Threading;
using Selvovan.NetCode.Serialization.Serializers;
using Selvovan.Standoff.Core;
using Selvovan.Standoff.Core.LoggerProviders;
using UnityEngine;

// The tests show Instance is the component added here, so this must run before Instance is used.
new GameObject().AddComponent<MonoMessageBus>();
MonoMessageBus.Instance.Subscribe<string>(message => Console.WriteLine("Bus message: " + message));
MonoMessageBus.Instance.Publish("round started");

EventPublisher.Subscribe<RoundEnded>(@event => Console.WriteLine("Event: round ended, winner " + @event.Winner));
EventPublisher.Publish(new RoundEnded { Winner = Team.Tr });

var path = Path.Combine(Path.GetTempPath(), "example", "log");
var logger = new FileLoggerProvider(new LoggerFile(path, ".txt", "Example log")).CreateLogger("game");
logger.Info("Player {0} joined", "Alice");
// The file is polled rather than read at once, and the loop waits for three lines: the header and
// these two.
logger.Warning("Ping {0} ms", 250);
while (!File.Exists(path + ".txt") || File.ReadAllLines(path + ".txt").Length < 3) Thread.Sleep(10);
Console.Write("Log file:\n" + File.ReadAllText(path + ".txt"));

Console.WriteLine("Price 1999 in \"1 234,56 ₽\": " + 1999m.ToLocalizedPriceN2Format("1 234,56 ₽"));
Layers.UseBulletLayer = true;
// Bullet is layer 8 in the stub's layer table, so this prints 256, as the layer tests assert.
Console.WriteLine("Bullet layer mask: " + Layers.GetBulletOrDefaultLayerMask());
var stream = new BinaryStream();
new TeamMessage { Team = Team.Ct }.Serialize(stream);
// Team.Ct casts to byte 2, so this prints "02".
Console.WriteLine("Team.Ct message bytes: " + BitConverter.ToString(stream.ToArray()));

class RoundEnded : BaseEvent {
  public Team Winner;
}

class TeamMessage : SerializableMessage {
  public Team Team;
  public override void Serialize(BinaryStream writer) { writer.WriteByte((byte)Team); }
  public override void Deserialize(BinaryStream reader) { Team = (Team)reader.ReadByte(); }
}
