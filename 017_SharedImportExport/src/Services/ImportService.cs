using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Shared.Common.Entities;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using Shared.Interfaces;

namespace Shared.ImportExport.Services;

public class ImportService
{
    private readonly MappingProvider _mappingProvider;

    public ImportService(MappingProvider mappingProvider)
    {
        _mappingProvider = mappingProvider;
    }

    public virtual async Task<SaveManyResult> ImportFromXlsxAsync<T>(Stream stream) where T : BaseDbEntity, new()
    {
        var mappingConfig = _mappingProvider.GetMappingConfiguration<T>();

        using var workbook = new XLWorkbook(stream);
        var worksheet = workbook.Worksheets.FirstOrDefault() ?? throw new InvalidOperationException("No worksheet found");
        // CellsUsed skips blank header cells; Index is taken from each cell's own column number,
        // so a gap in the header row does not shift later column indexes.
        // Header lookup ignores case and surrounding spaces; two headers that differ only in these
        // make ToDictionary throw.
        var headerDictionary = worksheet.Row(1).CellsUsed().Select(c => new { Header = c.GetString().Trim(), Index = c.Address.ColumnNumber })
                                      .ToDictionary(h => h.Header, h => h.Index, StringComparer.OrdinalIgnoreCase);

        // check if required columns exist in the worksheet
        foreach (var map in mappingConfig.GetRequiredMappings())
        {
            // A missing required column fails the whole file before any row is read or any record
            // saved.
            if (!headerDictionary.ContainsKey(map.ColumnHeader))
            {
                throw new InvalidOperationException($"Required column '{map.ColumnHeader}' not found in Excel file.");
            }
        }

        // Read data rows
        var itemsToSave = new List<T>();
        int rowIndex = 2; // Next row after header
        // Reading stops at the first row whose mapped cells are all blank, so rows after a blank
        // row are never imported.
        while (true)
        {
            // Check if row is empty
            var rowDataValues = headerDictionary.ToDictionary(
                kvp => kvp.Key,
                kvp => worksheet.Cell(rowIndex, kvp.Value).GetString(),
                StringComparer.OrdinalIgnoreCase
            );
            if (rowDataValues.Values.All(string.IsNullOrWhiteSpace))
            {
                break; // Stop when empty row is reached
            }

            // check required fields
            foreach (var map in mappingConfig.GetRequiredMappings())
            {
                // Any row failing the check aborts the import, so nothing is saved even for the
                // earlier valid rows.
                if (!rowDataValues.TryGetValue(map.ColumnHeader, out var cellValue) || string.IsNullOrWhiteSpace(cellValue))
                {
                    throw new InvalidOperationException($"Required field '{map.ColumnHeader}' is not filled in row {rowIndex}.");
                }
            }

            // find existing entity from the database
            var entity = await mappingConfig.Find(rowDataValues) ?? new T();

            // fill entity properties based on column headers and mappings
            foreach (var map in mappingConfig.Mappings)
            {
                if (!headerDictionary.TryGetValue(map.ColumnHeader, out var colIndex))
                {
                    // DefaultValue is used only when the column is absent from the file, not when
                    // a present cell is blank.
                    if (map.DefaultValue != null)
                    {
                        SetPropertyDirect(map, entity, map.DefaultValue);
                    }
                    continue;
                }

                var cellValue = worksheet.Cell(rowIndex, colIndex).GetString();

                // A custom setter takes priority and gets the raw cell text, empty string
                // included.
                if (map.PropertySetter != null)
                {
                    await map.PropertySetter(entity, cellValue);
                }
                else
                {
                    SetProperty(map, entity, cellValue);
                }
            }

            itemsToSave.Add(entity);

            rowIndex++;
        }

        return await mappingConfig.Save(itemsToSave);
    }

    /// <summary>
    /// setting the property value of the entity T from the cell value string using reflection. The cellValue string is converted to the property's type.
    /// 
    /// </summary>
    protected void SetProperty<T>(MappingItem<T> mapItem, T entity, string cellValue) where T : BaseDbEntity, new()
    {
        var memberExpression = mapItem.ExportSelector.Body as MemberExpression;
        if (memberExpression == null && mapItem.ExportSelector.Body is UnaryExpression unary)
        {
            memberExpression = unary.Operand as MemberExpression;
        }

        // se o exportSelector for válido e corresponder a uma propriedade, tenta definir o valor da propriedade
        if (memberExpression?.Member is PropertyInfo prop)
        {
            try
            {
                object valueToSet = cellValue;
                if (prop.PropertyType != typeof(string))
                {
                    // A blank cell sets null, which throws for non-nullable value types such as
                    // int or bool; conversion uses the current culture.
                    valueToSet = string.IsNullOrWhiteSpace(cellValue) ? null! : Convert.ChangeType(cellValue, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                }
                prop.SetValue(entity, valueToSet);
            }
            catch (Exception ex)
            {
                // The original exception is not kept as inner exception, only its message.
                throw new InvalidOperationException($"Error setting property '{prop.Name}' with value '{cellValue}': {ex.Message}");
            }
        }
    }

    /// <summary>
    /// setting the property value of the entity T directly from the value object (without conversion from string)
    ///</summary>
    protected void SetPropertyDirect<T>(MappingItem<T> mapItem, T entity, object value) where T : BaseDbEntity, new()
    {
        var memberExpression = mapItem.ExportSelector.Body as MemberExpression;
        if (memberExpression == null && mapItem.ExportSelector.Body is UnaryExpression unary)
        {
            memberExpression = unary.Operand as MemberExpression;
        }

        if (memberExpression?.Member is PropertyInfo prop)
        {
            try
            {
                // Check if value type matches property type
                if (prop.PropertyType == value.GetType())
                {
                    prop.SetValue(entity, value);
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error setting property '{prop.Name}' with value '{value}': {ex.Message}");
            }
        }
    }
}
