using System.Diagnostics;

namespace Shared.Common.Diagnostics;

/// <summary>
/// Times one operation: Mark records the elapsed time at named points, Finish returns the result
/// that is sent to the server log.
/// </summary>
public class PerfTrace
{
    /// <summary>
    /// The stopwatch starts when the trace is constructed, so marks and the total count from
    /// creation, not from the first Mark.
    /// </summary>
    private readonly Stopwatch _stopwatch = Stopwatch.StartNew();
    /// <summary>
    /// Wall-clock start, in local time, kept only for the result; durations come from the
    /// stopwatch.
    /// </summary>
    private readonly DateTime _startedAt = DateTime.Now;
    private readonly List<PerfTraceMark> _marks = [];

    public PerfTrace(string name)
    {
        Name = name;
    }

    public string Name { get; }

    /// <summary>
    /// Each mark is cumulative since construction. Marks at 12.0 and 30.5 ms mean the second step
    /// took 18.5 ms.
    /// </summary>
    public void Mark(string label) => _marks.Add(new PerfTraceMark { Label = label, ElapsedMilliseconds = _stopwatch.Elapsed.TotalMilliseconds });

    public PerfTraceResult Finish()
    {
        _stopwatch.Stop();
        // Marks are copied into a new list, so later Mark calls do not change a returned result.
        return new PerfTraceResult { Name = Name, StartedAt = _startedAt, TotalMilliseconds = _stopwatch.Elapsed.TotalMilliseconds, Marks = [.. _marks] };
    }

    public class PerfTraceMark
    {
        public string Label { get; set; } = string.Empty;
        public double ElapsedMilliseconds { get; set; }
    }

    public class PerfTraceResult
    {
        public string Name { get; set; } = string.Empty;
        public DateTime StartedAt { get; set; }
        public double TotalMilliseconds { get; set; }
        public List<PerfTraceMark> Marks { get; set; } = [];

        /// <summary>
        /// Example output: "Load: 42.3 ms | query @ 12.0 ms | map @ 40.1 ms".
        /// </summary>
        public override string ToString() =>
            $"{Name}: {TotalMilliseconds:0.0} ms" + string.Concat(Marks.Select(m => $" | {m.Label} @ {m.ElapsedMilliseconds:0.0} ms"));
    }
}
