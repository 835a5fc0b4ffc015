/*
 * Creates labeled loggers that format each level's message as one line and hand it to a shared
 * LoggerFile, which appends it asynchronously. Every logger from one provider writes to the same
 * file, and the file's semaphore lets only one write run at a time.
 */
using System;
using System.Text;
using Selvovan.Logging.Abstractions;
using UnityEngine;

namespace Selvovan.Standoff.Core.LoggerProviders {
  public class FileLoggerProvider : ILoggerProvider {
    private readonly LoggerFile _writer;
    public FileLoggerProvider(LoggerFile writer) {
      _writer = writer;
    }
    public ILevelLogger CreateLogger(string label) { return new Logger(label, _writer); }
    private class Logger : ILevelLogger, IDebugLogger, IInfoLogger, IWarningLogger, IErrorLogger, ICriticalLogger {
      private readonly StringBuilder _stringBuilder;
      private readonly LoggerFile _writer;
      private readonly string _label;
      private string Label => _label;
      public Logger(string label, LoggerFile writer) {
        _label = label;
        _writer = writer;
        _stringBuilder = new StringBuilder();
      }
      void IDebugLogger.Debug(string message, params object[] args) { Send(null, "Debug " + string.Format(message, args)); }
      /// <summary>
      /// The message is a composite format string filled from args, so Info("hp={0}", 5) under the
      /// label "Net" yields "[Net] Info hp=5".
      /// </summary>
      void IInfoLogger.Info(string message, params object[] args) { Send(null, "Info " + string.Format(message, args)); }
      void IWarningLogger.Warning(string message, params object[] args) { Send(null, "Warning " + string.Format(message, args)); }
      void IErrorLogger.Error(string message, params object[] args) { Send(null, "Error " + string.Format(message, args)); }
      void ICriticalLogger.Critical(string message, params object[] args) { Send(null, "Critical " + string.Format(message, args)); }
      /// <summary>
      /// Puts the exception message after the level; Send then appends the full exception text,
      /// including its stack trace.
      /// </summary>
      void ICriticalLogger.Critical(Exception exception, params object[] args) { Send(exception, "Critical " + exception.Message); }
      private void Send(Exception ex, string message) {
        _stringBuilder.Append('[').Append(Label).Append("] ").Append(message);
        if (ex != null) _stringBuilder.Append(' ').Append(FormatException(ex));
        // WriteAsync is not awaited, so Send returns before the line reaches the file.
        _writer.WriteAsync(_stringBuilder.ToString());
        // Clearing lets the same builder hold the next line.
        _stringBuilder.Clear();
      }
      private static string FormatException(Exception exception) { return exception.ToString(); }
    }
  }
}
