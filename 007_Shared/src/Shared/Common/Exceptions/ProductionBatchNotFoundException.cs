namespace Shared.Common.Exceptions;

/// <summary>
/// Thrown when a production batch that an operation needs cannot be found.
/// </summary>
public class ProductionBatchNotFoundException : Exception
{
    public ProductionBatchNotFoundException() { }

    public ProductionBatchNotFoundException(string message) : base(message) { }
}
