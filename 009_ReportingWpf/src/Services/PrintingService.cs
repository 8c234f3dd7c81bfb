/*
 * Lists printer names from the local print server and returns new report wrappers for printing.
 */
using System.Printing;
using Reporting.Interfaces;
using Reporting.Wpf.Printing;

namespace Reporting.Wpf.Services;
public class PrintingService : IPrintingService
{
    public List<string> GetPrinters()
    {
        var result = new List<string>();
        var printServer = new LocalPrintServer();
        // Enumerates both local queues and connections to shared printers, and adds each queue's
        // FullName.
        EnumeratedPrintQueueTypes[] enumerationFlags =  {
            EnumeratedPrintQueueTypes.Local,
            EnumeratedPrintQueueTypes.Connections
        };
        var queues = printServer.GetPrintQueues(enumerationFlags);
        foreach (var p in queues)
        {
            result.Add(p.FullName);
        }

        return result;
    }
    public IReport GetReport()
    {
       return new Report();
    }
    
}
