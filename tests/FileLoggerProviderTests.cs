/*
 * Two loggers from one provider share one file. The header goes first, then lines as "[label]
 * Level message" with the arguments filled in. Critical with an exception writes its message
 * followed by the exception text.
 */
using System;
using System.IO;
using System.Threading;
using Selvovan.Logging.Abstractions;
using Selvovan.Standoff.Core.LoggerProviders;
using Xunit;

public class FileLoggerProviderTests {
  [Fact]
  public void EveryLevelWritesALineAfterTheHeader() {
    // A fresh folder under the temp path keeps runs apart, and it does not exist before the
    // provider writes.
    var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "log");
    var provider = new FileLoggerProvider(new LoggerFile(path, ".txt", "header"));
    ILevelLogger game = provider.CreateLogger("game"), net = provider.CreateLogger("net");
    game.Debug("d{0}", 1);
    net.Info("i{0}", 2);
    game.Warning("w");
    net.Error("e");
    game.Critical("c");
    net.Critical(new InvalidOperationException("boom"));
    var lines = new string[0];
    // Polls for up to 250 × 20 ms, about five seconds, until all seven lines are there.
    for (int i = 0; i < 250 && lines.Length < 7; i++) {
      Thread.Sleep(20);
      if (File.Exists(path + ".txt")) lines = File.ReadAllLines(path + ".txt");
    }
    Assert.Equal(new[] { "header", "[game] Debug d1", "[net] Info i2", "[game] Warning w", "[net] Error e", "[game] Critical c",
      "[net] Critical boom System.InvalidOperationException: boom" }, lines);
  }
}
