/*
 * Declares printing, previewing and designing of a ReportFile, each fed data sources keyed by
 * name.
 */
using System.Collections;
using Shared.Common.Entities;

namespace Reporting.Interfaces;

public interface IReportManager
{
    void Init();
    Task Print(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data);
    Task Preview(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data);
    /// <summary>
    /// Design also takes an async ReportFile callback and a read-only flag.
    /// </summary>
    Task<bool> Design(ReportFile reportFile, Dictionary<string, IEnumerable> data, Func<ReportFile, Task> callback, bool isReadonly = false);
}
