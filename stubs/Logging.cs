// Stand-in for the logging library's interfaces.
using System;

namespace Selvovan.Logging.Abstractions {
  public interface ILoggerProvider {
    ILevelLogger CreateLogger(string label);
  }

  public interface IDebugLogger {
    void Debug(string message, params object[] args);
  }

  public interface IInfoLogger {
    void Info(string message, params object[] args);
  }

  public interface IWarningLogger {
    void Warning(string message, params object[] args);
  }

  public interface IErrorLogger {
    void Error(string message, params object[] args);
  }

  public interface ICriticalLogger {
    void Critical(string message, params object[] args);
    void Critical(Exception exception, params object[] args);
  }

  public interface ILevelLogger : IDebugLogger, IInfoLogger, IWarningLogger, IErrorLogger, ICriticalLogger { }
}
