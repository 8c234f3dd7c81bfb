namespace Shared.Common.Exceptions;

/// <summary>
/// Thrown when an egg grader that an operation needs cannot be found.
/// </summary>
public class EggGraderNotFoundException : Exception
{
    public EggGraderNotFoundException() { }

    public EggGraderNotFoundException(string message) : base(message) { }
}
