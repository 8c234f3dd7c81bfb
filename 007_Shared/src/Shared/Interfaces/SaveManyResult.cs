/*
 * Splits the ids touched by a bulk save into created and updated.
 */
namespace Shared.Interfaces;

public sealed record SaveManyResult(List<Guid> CreatedIds, List<Guid> UpdatedIds);
