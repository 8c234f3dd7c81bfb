namespace Data.Entities.Enums;

/// <summary>
/// Direction of a row in the inventory movement query: into or out of its location.
/// </summary>
public enum MovementDirection
{
    In = 0,
    Out = 1
}
