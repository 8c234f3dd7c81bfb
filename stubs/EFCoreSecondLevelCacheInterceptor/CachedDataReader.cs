// Stand-in for EFCoreSecondLevelCacheInterceptor (not served here): query results held in memory and read back through a DbDataReader.
using System.Collections;
using System.Data.Common;
using System.Globalization;

namespace EFCoreSecondLevelCacheInterceptor;

/// <summary>
/// Load drains every result set of a live reader into memory, copying each set's column names,
/// field types, type names and row values, and reads RecordsAffected once all sets are drained.
/// CachedDataReader then replays those sets: Read moves a row index that starts at -1, and
/// NextResult moves to the next set and resets that index. Typed getters convert the stored object
/// with the invariant culture. Each reader keeps its own position, so several readers can replay
/// one loaded result without disturbing each other.
/// </summary>
internal sealed record CachedResultSet(string[] Names, Type[] FieldTypes, string[] DataTypeNames, List<object[]> Rows);

internal sealed class CachedResultSets(List<CachedResultSet> sets, int recordsAffected)
{
    public List<CachedResultSet> Sets { get; } = sets;
    public int RecordsAffected { get; } = recordsAffected;

    public static CachedResultSets Load(DbDataReader reader)
    {
        var sets = new List<CachedResultSet>();
        do
        {
            var count = reader.FieldCount;
            var set = new CachedResultSet(
                Enumerable.Range(0, count).Select(reader.GetName).ToArray(),
                Enumerable.Range(0, count).Select(reader.GetFieldType).ToArray(),
                Enumerable.Range(0, count).Select(reader.GetDataTypeName).ToArray(),
                []);
            while (reader.Read())
            {
                var row = new object[count];
                reader.GetValues(row);
                set.Rows.Add(row);
            }

            sets.Add(set);
        } while (reader.NextResult());

        return new CachedResultSets(sets, reader.RecordsAffected);
    }
}

internal sealed class CachedDataReader(CachedResultSets resultSets) : DbDataReader
{
    private int _set;
    private int _row = -1;
    private bool _closed;

    private CachedResultSet Set => resultSets.Sets[_set];
    private object[] Row => _row >= 0 && _row < Set.Rows.Count ? Set.Rows[_row] : throw new InvalidOperationException("No current row.");

    public override int Depth => 0;
    public override int FieldCount => Set.Names.Length;
    public override bool HasRows => Set.Rows.Count > 0;
    public override bool IsClosed => _closed;
    public override int RecordsAffected => resultSets.RecordsAffected;
    public override object this[int ordinal] => GetValue(ordinal);
    public override object this[string name] => GetValue(GetOrdinal(name));

    public override bool Read() => ++_row < Set.Rows.Count;

    public override bool NextResult()
    {
        if (_set + 1 >= resultSets.Sets.Count)
        {
            return false;
        }

        _set++;
        _row = -1;
        return true;
    }

    public override void Close() => _closed = true;

    public override string GetName(int ordinal) => Set.Names[ordinal];
    public override int GetOrdinal(string name) => Array.FindIndex(Set.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) is var i and >= 0 ? i : throw new IndexOutOfRangeException(name);
    public override Type GetFieldType(int ordinal) => Set.FieldTypes[ordinal];
    public override string GetDataTypeName(int ordinal) => Set.DataTypeNames[ordinal];
    public override object GetValue(int ordinal) => Row[ordinal];
    public override bool IsDBNull(int ordinal) => Row[ordinal] is DBNull;

    public override int GetValues(object[] values)
    {
        var count = Math.Min(values.Length, FieldCount);
        Array.Copy(Row, values, count);
        return count;
    }

    public override bool GetBoolean(int ordinal) => Convert.ToBoolean(Row[ordinal], CultureInfo.InvariantCulture);
    public override byte GetByte(int ordinal) => Convert.ToByte(Row[ordinal], CultureInfo.InvariantCulture);
    public override char GetChar(int ordinal) => Convert.ToChar(Row[ordinal], CultureInfo.InvariantCulture);
    public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(Row[ordinal], CultureInfo.InvariantCulture);
    public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(Row[ordinal], CultureInfo.InvariantCulture);
    public override double GetDouble(int ordinal) => Convert.ToDouble(Row[ordinal], CultureInfo.InvariantCulture);
    public override float GetFloat(int ordinal) => Convert.ToSingle(Row[ordinal], CultureInfo.InvariantCulture);
    public override short GetInt16(int ordinal) => Convert.ToInt16(Row[ordinal], CultureInfo.InvariantCulture);
    public override int GetInt32(int ordinal) => Convert.ToInt32(Row[ordinal], CultureInfo.InvariantCulture);
    public override long GetInt64(int ordinal) => Convert.ToInt64(Row[ordinal], CultureInfo.InvariantCulture);
    public override string GetString(int ordinal) => Convert.ToString(Row[ordinal], CultureInfo.InvariantCulture)!;

    public override Guid GetGuid(int ordinal) => Row[ordinal] switch
    {
        Guid guid => guid,
        byte[] bytes => new Guid(bytes),
        var value => Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture)!)
    };

    public override T GetFieldValue<T>(int ordinal) => Row[ordinal] switch
    {
        T value => value,
        DateTime dateTime when typeof(T) == typeof(DateOnly) => (T)(object)DateOnly.FromDateTime(dateTime),
        TimeSpan time when typeof(T) == typeof(TimeOnly) => (T)(object)TimeOnly.FromTimeSpan(time),
        var value => (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture)
    };

    public override long GetBytes(int ordinal, long dataOffset, byte[]? buffer, int bufferOffset, int length) =>
        CopyTo((byte[])Row[ordinal], dataOffset, buffer, bufferOffset, length);

    public override long GetChars(int ordinal, long dataOffset, char[]? buffer, int bufferOffset, int length) =>
        CopyTo(GetString(ordinal).ToCharArray(), dataOffset, buffer, bufferOffset, length);

    public override IEnumerator GetEnumerator() => new DbEnumerator(this);

    private static long CopyTo<T>(T[] source, long dataOffset, T[]? buffer, int bufferOffset, int length)
    {
        if (buffer == null)
        {
            return source.Length;
        }

        var count = (int)Math.Max(0, Math.Min(length, source.Length - dataOffset));
        Array.Copy(source, dataOffset, buffer, bufferOffset, count);
        return count;
    }
}
