using System.Collections.Generic;

namespace Reporting.Interfaces;

/// <summary>
/// Printer access used to build and print reports.
/// </summary>
public interface IPrintingService
{
    // Returns the list of available printer names
    List<string> GetPrinters();

    // Creates and returns a new report instance ready for registering data and preparing.
    IReport GetReport();
}
