namespace Shared.Common.Validators;

/// <summary>
/// Validator for offline shipment line allocations. Its one user, the handheld allocation dialog,
/// only holds an instance and checks the allocation itself, so no rule is defined here.
/// </summary>
public class OfflineShipmentLineAllocationValidator
{
}
