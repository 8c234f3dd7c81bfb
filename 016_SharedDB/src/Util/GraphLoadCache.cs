/*
 * Bundles mutable lookup state: identity maps keyed by root type and subtree signature,
 * navigations marked loaded, and cached member getters and setters.
 */
using System.Reflection;

namespace Shared.DB.Util;

public sealed class GraphLoadCache
{
    internal readonly Dictionary<IdentityPartitionKey, IdentityMap> IdentityMaps = new();
    internal readonly HashSet<LoadedNavKey> LoadedNavs = new(LoadedNavKeyComparer.Instance);
    internal readonly Dictionary<MemberInfo, Func<object, object>> Getters = new();
    internal readonly Dictionary<MemberInfo, Action<object, object>> Setters = new();
}
