/*
 * Builds .xlsx workbooks from a registered mapping configuration, with one column per mapping and
 * one row per entity. A workbook is either a template holding only the header row or every entity
 * that the configuration's GetAll returns. The workbook is returned as a byte array, and helpers
 * name the file after the sheet label.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Shared.Common.Entities;
using System.Linq;

namespace Shared.ImportExport.Services;

public class ExportService
{
    private readonly MappingProvider _mappingProvider;

    public ExportService(MappingProvider mappingProvider)
    {
        _mappingProvider = mappingProvider;
    }

    public bool CanExport<T>()
    {
        return _mappingProvider.HasMappingConfiguration<T>();
    }

    public string GetDefaultExportFilename<T>()
    {
        // Uses the local date, giving the sheet label, an underscore and the date as yyyyMMdd; the
        // caller adds the extension.
        return $"{_mappingProvider.GetMappingConfiguration<T>().SheetLabel}_{DateTime.Now.ToString("yyyyMMdd")}";
    }

    public string GetDefaultTemplateFilename<T>()
    {
        return $"{_mappingProvider.GetMappingConfiguration<T>().SheetLabel}_modelo";
    }

    public async Task<byte[]> ExportTemplateToXlsxAsync<T>()
    {
        // An empty list writes only the styled header row, which gives a blank sheet whose headers
        // the import accepts.
        return await ExportToXlsxAsync(new List<T>());
    }

    public async Task<byte[]> ExportAllToXlsxAsync<T>()
    {
        var mappingConfig = _mappingProvider.GetMappingConfiguration<T>();
        var entities = await mappingConfig.GetAll();

        return await ExportToXlsxAsync(entities);
    }

    protected async Task<byte[]> ExportToXlsxAsync<T>(List<T> entities)
    {
        var mappingConfig = _mappingProvider.GetMappingConfiguration<T>();
        // Selectors are compiled once per export and kept in step with Mappings, so one index
        // picks both a mapping and its selector.
        var selectors = mappingConfig.Mappings.Select(m => m.ExportSelector.Compile()).ToList();

        // Guarda o ficheiro
        using (var workbook = new XLWorkbook())
        {
            var worksheet = workbook.Worksheets.Add(mappingConfig.SheetLabel);

            // Headers
            for (int i = 0; i < mappingConfig.Mappings.Count; i++)
            {
                var map = mappingConfig.Mappings[i];
                var cell = worksheet.Cell(1, i + 1);
                cell.Value = map.ColumnHeader;
                cell.Style.Fill.PatternType = XLFillPatternValues.Solid;
                cell.Style.Fill.BackgroundColor = XLColor.FromColor(System.Drawing.Color.FromArgb(184, 204, 228));
                cell.Style.Font.Bold = true;
            }

            // Values
            int row = 2;
            foreach (var entity in entities)
            {
                for (int col = 0; col < mappingConfig.Mappings.Count; col++)
                {
                    var map = mappingConfig.Mappings[col];
                    var cell = worksheet.Cell(row, col + 1);

                    var value = selectors[col](entity);
                    // Numbers, booleans and dates keep their cell type; any other value, including
                    // long, is written as text, and null becomes an empty cell.
                    cell.Value = value switch
                    {
                        int i => i,
                        bool b => b,
                        DateTime d => d,
                        decimal dec => dec,
                        double db => db,
                        float f => f,
                        _ => value?.ToString() ?? string.Empty
                    };

                    cell.Style.Alignment.WrapText = false;
                }
                row++;
            }

            // Sizing runs after all rows are written, so the widths fit the data and not only the
            // headers.
            worksheet.Columns().AdjustToContents();

            await using (var ms = new MemoryStream())
            {
                workbook.SaveAs(ms);
                return ms.ToArray();
            }
        }
    }
}
