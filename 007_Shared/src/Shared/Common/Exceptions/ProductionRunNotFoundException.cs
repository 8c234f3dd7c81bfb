namespace Shared.Common.Exceptions;

/// <summary>
/// Thrown when a production run that an operation needs cannot be found.
/// </summary>
public class ProductionRunNotFoundException : Exception
{
    public ProductionRunNotFoundException() { }

    public ProductionRunNotFoundException(string message) : base(message) { }
}
