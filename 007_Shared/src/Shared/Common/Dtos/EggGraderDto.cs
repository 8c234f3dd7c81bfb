/*
 * Copies a grader entity's identity, machine number and layout (accumulator flag, track and lane
 * counts) into a flat object whose properties can only be set at creation.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Dtos;

/// <summary>
/// Data Transfer Object for client-side egg grading equipment.
/// Server maps client grading results to EggTray/EggInternalPack/EggPackage.
/// </summary>
public class EggGraderDto
{
    public required Guid Id { get; init; }
    public required string Code { get; init; }
    public required string Name { get; init; }
    public required ulong MachineNumber { get; init; }
    public required bool HasAccumulator { get; init; }
    public required int NumTracks { get; init; }
    public required int NumLanes { get; init; }


    /// <summary>
    /// Reads entity.Id through a null-forgiving .Value, so the entity must already carry an Id.
    /// Every other value is copied across unchanged.
    /// </summary>
    public static EggGraderDto From(EggGrader entity) => new()
    {
        Id = entity.Id!.Value,
        Code = entity.Code,
        Name = entity.Name,
        MachineNumber = entity.MachineNumber,
        HasAccumulator = entity.HasAccumulator,
        NumTracks = entity.NumTracks,
        NumLanes = entity.NumLanes,
    };
}
