namespace Shared.Common.Exceptions;

/// <summary>
/// Thrown when a production run product that an operation needs cannot be found.
/// </summary>
public class ProductionRunProductNotFoundException : Exception
{
    public ProductionRunProductNotFoundException() { }

    public ProductionRunProductNotFoundException(string message) : base(message) { }
}
