/*
 * Right after an async open of a SQLite connection, turns on write-ahead journaling and a busy
 * timeout; connections of other providers are left alone.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;

using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;

namespace Shared.Data.Interceptors;

public sealed class SqliteWalInterceptor : DbConnectionInterceptor
{
    public override async Task ConnectionOpenedAsync(
        DbConnection connection,
        ConnectionEndEventData eventData,
        CancellationToken cancellationToken = default)
    {
        if (connection is not SqliteConnection) return;

        var cmd = connection.CreateCommand();
        try
        {
            // busy_timeout is in milliseconds, so a locked database is retried for up to 60
            // seconds.
            cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=60000;";
            await cmd.ExecuteNonQueryAsync(cancellationToken);
        }
        finally
        {
            await cmd.DisposeAsync();
        }
    }
}
