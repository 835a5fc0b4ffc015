using System.Text;
using System.Threading;
using UnityEngine;

namespace Selvovan.Standoff.Core.LoggerProviders {
  public class LoggerFile {
    /// <summary>
    /// Static, so a single semaphore guards file access across all LoggerFile instances.
    /// </summary>
    private static readonly SemaphoreSlim _semaphore;
    private readonly string _pathToFile;
    private readonly string _extansionFile;
    private readonly StringBuilder _stringBuilder;
    /// <summary>
    /// Async void: callers cannot await completion or catch write errors.
    /// </summary>
    public async void WriteAsync(string message) { }
    private async void CreateFile(string header) { }
    private string GetFullPath() { return null; }

    static LoggerFile() {
    }
  }
}
