/*
 * Holds the per-entity description of a spreadsheet: the column mappings plus the data access that
 * export and import call (GetAll, Find, Save). It also holds a registry that hands out the
 * matching description by entity type. The export and import services both fetch configurations
 * from MappingProvider, so each entity type must be registered before either of them runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Shared.Interfaces;


namespace Shared.ImportExport;

public abstract class MappingConfiguration<T>
{
    /// <summary>
    /// The order of this list sets the export column order, while import matches columns by header
    /// text.
    /// </summary>
    public required List<MappingItem<T>> Mappings { get; init; }
    public abstract string SheetLabel { get; }
    abstract public Task<List<T>> GetAll();
    abstract public Task<T> Find(IDictionary<string, string> rowData);

    public List<MappingItem<T>> GetRequiredMappings()
    {
        return Mappings.Where(m => m.IsRequired).ToList();
    }
    /// <summary>
    /// Returns the first mapping whose selector reads a property with the same name as the one
    /// selected here, or null when none does; for example, c =&gt; c.Code finds the Codigo mapping.
    /// </summary>
    public MappingItem<T> FindMappingByProperty<P>(Expression<Func<T, P>> propertySelector)
    {
        var memberExpression = propertySelector.Body as MemberExpression;
        // Selectors typed to return object wrap value-type properties in a conversion node, so the
        // member access sits under a UnaryExpression.
        if (memberExpression == null && propertySelector.Body is UnaryExpression unary)
        {
            memberExpression = unary.Operand as MemberExpression;
        }

        if (memberExpression == null)
        {
            throw new ArgumentException("The selector must be a member access lambda expression, such as 'x => x.Property'.", nameof(propertySelector));
        }

        var memberInfo = memberExpression.Member;
        var propertyInfo = memberInfo as PropertyInfo;


        if (propertyInfo == null)
        {
            throw new ArgumentException("The selector must access a property.", nameof(propertySelector));
        }

        return Mappings.FirstOrDefault(item =>
        {
            var itemMemberExpression = item.ExportSelector.Body as MemberExpression;
            if (itemMemberExpression == null && item.ExportSelector.Body is UnaryExpression itemUnary)
            {
                itemMemberExpression = itemUnary.Operand as MemberExpression;
            }
            // Only the member name is compared, not the type that declares it.
            return itemMemberExpression?.Member.Name == propertyInfo.Name;
        });
    }

    abstract public Task<SaveManyResult> Save(List<T> items);
}


public class MappingItem<T>
{
    /// <summary>
    /// Column header name as it appears in the exported file or template.
    /// </summary>
    public required string ColumnHeader { get; set; }

    /// <summary>
    /// Selector para obter o valor da propriedade correspondente da entidade T.
    /// </summary>
    public required Expression<Func<T, object>> ExportSelector { get; set; }
    /// <summary>
    /// Action for setting the property value of the entity T from the cell value.
    /// </summary>
    public Func<T, string, Task>? PropertySetter { get; set; }

    /// <summary>
    /// Field is required.
    /// </summary>
    public bool IsRequired { get; set; }

    /// <summary>
    /// default value
    /// </summary>
    public object? DefaultValue { get; set; }
}


public class MappingProvider
{
    private readonly Dictionary<Type, object> _mappings = new();

    public void RegisterMappingConfiguration<T>(MappingConfiguration<T> configuration)
    {
        // Registering a second configuration for the same type replaces the first one.
        _mappings[typeof(T)] = configuration;
    }

    public MappingConfiguration<T> GetMappingConfiguration<T>()
    {
        // The type check recovers the typed configuration from the object-typed store; a type that
        // was never registered throws KeyNotFoundException instead of returning null.
        if (_mappings.TryGetValue(typeof(T), out var config) && config is MappingConfiguration<T> typedConfig)
        {
            return typedConfig;
        }
        throw new KeyNotFoundException($"Mapping configuration for type {typeof(T).Name} not found.");
    }
    public bool HasMappingConfiguration<T>()
    {
        return _mappings.ContainsKey(typeof(T));
    }
}
