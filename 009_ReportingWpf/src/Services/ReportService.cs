/*
 * Triggers FastReport's compiler warmup, the same call that ReportManager.Init makes.
 */
using FastReport.Utils;
using Reporting.Interfaces;

namespace Reporting.Wpf.Services
{
    public class ReportService : IReportService
    {
        public void Warmup()
        {
            Config.CompilerWarmup();
        }
    }
}
