/*
 * Init-only load settings: IN-clause batch size and a flag for remembering loaded navigations.
 */
namespace Shared.DB.Util;

public sealed class GraphLoadOptions
{
    public int InClauseBatchSize { get; init; } = 2000;
    public bool RememberLoadedNavigations { get; init; } = true;
}
