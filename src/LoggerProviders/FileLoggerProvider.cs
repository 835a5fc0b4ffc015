using System;
using System.Text;
using Selvovan.Logging.Abstractions;
using UnityEngine;

namespace Selvovan.Standoff.Core.LoggerProviders {
  public class FileLoggerProvider : ILoggerProvider {
    private readonly LoggerFile _writer;
    public ILevelLogger CreateLogger(string label) { return null; }
    /// <summary>
    /// One logger per label; every level passes through Send into the shared file writer.
    /// </summary>
    private class Logger : ILevelLogger, IDebugLogger, IInfoLogger, IWarningLogger, IErrorLogger, ICriticalLogger {
      /// <summary>
      /// Per-logger buffer, reused for each message.
      /// </summary>
      private readonly StringBuilder _stringBuilder;
      private readonly LoggerFile _writer;
      private readonly string _label;
      private string Label => _label;
      void IDebugLogger.Debug(string message, params object[] args) { }
      void IInfoLogger.Info(string message, params object[] args) { }
      void IWarningLogger.Warning(string message, params object[] args) { }
      void IErrorLogger.Error(string message, params object[] args) { }
      void ICriticalLogger.Critical(string message, params object[] args) { }
      /// <summary>
      /// Critical has an exception overload so the exception can be formatted apart from the
      /// message.
      /// </summary>
      void ICriticalLogger.Critical(Exception exception, params object[] args) { }
      private void Send(Exception ex, string message) { }
      private static string FormatException(Exception exception) { return null; }
    }
  }
}
