/*
 * Declares one parameterless Warmup operation that returns nothing.
 */
namespace Reporting.Interfaces;

public interface IReportService
{
    void Warmup();
}
