/*
 * Holds a fixed list of trade lot code algorithms, built per registry instance, and looks them up
 * by their Key.
 */
using Shared.Common.TradeLotAlgorithms;
using Shared.Interfaces;

namespace Shared.Common.Registries;

public class TradeLotCodeAlgorithmRegistry
{
    private readonly List<ITradeLotCodeAlgorithm> _algorithms = new List<ITradeLotCodeAlgorithm>
    {
            new DraralixLegacyAlgorithm(),
            new DraralixNewAlgorithm(),
        };

    public ITradeLotCodeAlgorithm GetByKey(string key)
    {
        // Uses the first algorithm whose Key equals the argument exactly (case-sensitive). An
        // unknown key throws KeyNotFoundException rather than returning null.
        return _algorithms.FirstOrDefault(a => a.Key == key)
               ?? throw new KeyNotFoundException($"No algorithm found with the key '{key}'.");
    }

    public List<ITradeLotCodeAlgorithm> GetAll()
    {
        // Returns the registry's own list instance, so a caller's changes to it show up in later
        // lookups.
        return _algorithms;
    }
}
