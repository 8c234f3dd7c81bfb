namespace Shared.Common.Exceptions;

/// <summary>
/// Thrown when a production batch document that an operation needs cannot be found.
/// </summary>
public class ProductionBatchDocumentNotFoundException : Exception
{
    public ProductionBatchDocumentNotFoundException() { }

    public ProductionBatchDocumentNotFoundException(string message) : base(message) { }
}
