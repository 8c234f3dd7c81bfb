namespace Shared.Common.Filters;

/// <summary>
/// Base of the filters for master data records.
/// </summary>
public abstract record MasterDataFilter : IEntityFilter;
