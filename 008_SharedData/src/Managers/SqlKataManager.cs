/*
 * Process-wide static holder for a SqlKata QueryFactory and the EF database facade behind it; both
 * getters throw until SetQueryFactory runs, and each later call replaces both values.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

using SqlKata.Execution;

using System;
using System.Data;

namespace Shared.Data.Managers;

public static class SqlKataManager
{
    private static QueryFactory _queryFactory;
    private static DatabaseFacade _database;

    public static void SetQueryFactory(QueryFactory queryFactory, DatabaseFacade database = null)
    {
        _queryFactory = queryFactory;
        _database = database;
    }

    public static QueryFactory GetQueryFactory()
    {
        if (_queryFactory == null)
            throw new InvalidOperationException("QueryFactory is null");
        return _queryFactory;
    }

    /// <summary>
    /// Yields the EF context's open transaction as ADO.NET so SqlKata queries can join it; null
    /// without a facade or an open transaction.
    /// </summary>
    public static IDbTransaction GetTransaction()
    {
        if (_queryFactory == null)
            throw new InvalidOperationException("QueryFactory is null");

        if (_database == null)
            return null;

        var transaction = _database.CurrentTransaction;
        if (transaction == null)
            return null;

        return transaction.GetDbTransaction();
    }
}
