/*
 * Contract for a trade lot code generator, identified by Key and Name, that builds a code from a
 * context.
 */
using Shared.Common.Models;

namespace Shared.Interfaces;

public interface ITradeLotCodeAlgorithm
{
    string Key { get; }        // Stable identifier
    string Name { get; }       // Display name

    Task<string> GenerateAsync(TradeLotGenerationContext context);
}
