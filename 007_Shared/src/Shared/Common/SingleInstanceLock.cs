/*
 * Holds a named system mutex whose name is a SHA-256 hex hash of the application's base directory,
 * so only the first process started from a folder owns it. Callers check HasOwnership and dispose
 * the lock to release it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Shared.Common;

public sealed class SingleInstanceLock : IDisposable
{
    private readonly Mutex _mutex;

    public bool HasOwnership { get; }

    private SingleInstanceLock(string name)
    {
        // With initiallyOwned true, ownership is taken only if this call creates the mutex;
        // createdNew is false when another process already holds the name.
        _mutex = new Mutex(true, name, out var createdNew);
        HasOwnership = createdNew;
    }

    public static SingleInstanceLock CreateForAppDirectory()
    {
        var basePath = AppDomain.CurrentDomain.BaseDirectory;
        var hash = ComputeHash(basePath);

        var name = OperatingSystem.IsWindows()
            ? $@"Global\{hash}"  // prefixo "Global\" = visível entre todas as sessões
            : hash;

        return new SingleInstanceLock(name);
    }

    public void Dispose()
    {
        if (HasOwnership)
        {
            _mutex.ReleaseMutex();
        }

        _mutex.Dispose();
    }

    private static string ComputeHash(string input)
    {
        using var sha = SHA256.Create();
        var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(input));
        return Convert.ToHexString(bytes); // .NET 6+
    }
}
