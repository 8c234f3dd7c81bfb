namespace Shared.Common.Entities;

/// <summary>
/// Egg producer code of a supplier's laying house (superseded by EggProducerSite).
/// </summary>
public class SupplierLayingHouse : BaseDbEntity
{
    public Guid? SupplierId { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
}
