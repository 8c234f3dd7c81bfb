/*
 * Appends timestamped lines to ef-sql.log in the working directory through one shared writer,
 * opened on first use. The file is opened with read-write sharing so that other readers can open
 * it too.
 */
using System.IO;
using System;

namespace Shared.DB.Util;

public static class EfSqlFileLogger
{
    private static readonly object _lock = new();
    private static StreamWriter? _writer;
    private static TextWriter? _syncWriter;

    public static TextWriter Writer
    {
        get
        {
            // The lock guards only creating the writer, and the Synchronized wrapper serializes
            // each write call.
            lock (_lock)
            {
                if (_writer == null)
                {
                    _writer = new StreamWriter(File.Open("ef-sql.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    {
                        AutoFlush = true
                    };
                }

                return _syncWriter ??= TextWriter.Synchronized(_writer);
            }
        }
    }

    public static void WriteLine(string line)
    {
        // Prefixes local time in round-trip O format; AutoFlush sends every line to the file at
        // once.
        Writer.WriteLine($"{DateTime.Now:O} {line}");
    }
}
