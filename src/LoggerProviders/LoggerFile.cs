/*
 * Appends text lines to one file, whose path is the given path plus the extension, after first
 * overwriting that file with a header. A static semaphore shared by all instances lets only one
 * file operation run at a time.
 */
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Selvovan.Standoff.Core.LoggerProviders {
  public class LoggerFile {
    private static readonly SemaphoreSlim _semaphore;
    private readonly string _pathToFile;
    private readonly string _extensionFile;
    private readonly StringBuilder _stringBuilder;
    public LoggerFile(string pathToFile, string extensionFile, string header) {
      _pathToFile = pathToFile;
      _extensionFile = extensionFile;
      _stringBuilder = new StringBuilder();
      // The free semaphore is taken synchronously before the constructor returns, so later
      // WriteAsync calls wait until the header is written.
      CreateFile(header);
    }
    public async void WriteAsync(string message) {
      await _semaphore.WaitAsync();
      try {
        await File.AppendAllTextAsync(GetFullPath(), message + "\n");
      } finally {
        _semaphore.Release();
      }
    }
    private async void CreateFile(string header) {
      await _semaphore.WaitAsync();
      try {
        var fullPath = Path.GetFullPath(GetFullPath());
        Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
        await File.WriteAllTextAsync(fullPath, header + "\n");
      } finally {
        _semaphore.Release();
      }
    }
    /// <summary>
    /// The extension is appended verbatim, so "Logs/game" and ".log" give "Logs/game.log".
    /// </summary>
    private string GetFullPath() { return _stringBuilder.Clear().Append(_pathToFile).Append(_extensionFile).ToString(); }

    static LoggerFile() {
      _semaphore = new SemaphoreSlim(1, 1);
    }
  }
}
