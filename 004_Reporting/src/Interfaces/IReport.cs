/*
 * Declares a report that loads a file, takes named data sources, prepares and prints.
 */
using System.Collections;

namespace Reporting.Interfaces;

public interface IReport
{
    void RegisterData(IEnumerable data, string name);
    void Load(string fileName);
    bool Prepare();
    void PrintPrepared();
    void Print();
    string Printer { get; set;  }
    bool ShowDialog { get; set; }
}
