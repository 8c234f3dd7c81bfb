/*
 * Loads a requested object graph for already-materialized roots without using the change tracker.
 * Dot-separated include paths become a tree of IncludeNode objects, and each tree level issues
 * batched no-tracking queries on single-column keys, then writes the results into navigation
 * members by reflection. Entity roots go through LoadNodeAsync, which follows EF navigations in
 * either direction. Non-entity roots go through LoadDtoRootAsync, which pairs each DTO member with
 * a sibling member named with an "Id" suffix and then hands the loaded entities to LoadNodeAsync.
 * A GraphLoadCache threaded through every call holds identity maps partitioned by hierarchy root
 * type and include-subtree signature, the navigations already loaded, and compiled member
 * accessors. Static fields cache the reflected EF and LINQ generic methods and per-type DbSet
 * factories for all calls.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Shared.DB.Util;

/// <summary>
/// State lives either in the caller-supplied GraphLoadCache or in the static fields below; the
/// static MethodInfo fields are assigned once at type initialization, and SetFactories is a
/// ConcurrentDictionary filled on demand.
/// </summary>
public static class EfNoTrackingGraphLoader
{
    // -------------------------
    // Public API
    // -------------------------

    public static Task<IReadOnlyList<TEntity>> LoadAsync<TEntity>(
        DbContext db,
        IReadOnlyCollection<TEntity> roots,
        IEnumerable<string> includePaths,
        CancellationToken ct = default)
        where TEntity : class
        => LoadAsync(db, roots, includePaths, options: null, cache: null, ct);

    /// <summary>
    /// Load a graph following Include paths (Dot-notation), fetching each relationship with at most one batched query per node.
    /// 
    /// - If TEntity is an EF entity type, roots are loaded via navigations (principal/dependent loading).
    /// - If TEntity is a DTO (non-entity), roots are loaded via "dto navigations" (member name + "Id") always treating roots as dependents.
    /// 
    /// Determinism:
    /// - No AsSplitQuery ordering assumptions.
    /// - No FirstOrDefault() on query-translated results.
    /// - IgnoreAutoIncludes to prevent unintended auto-include.
    /// </summary>
    public static async Task<IReadOnlyList<TEntity>> LoadAsync<TEntity>(
        DbContext db,
        IReadOnlyCollection<TEntity> roots,
        IEnumerable<string> includePaths,
        GraphLoadOptions? options,
        GraphLoadCache? cache,
        CancellationToken ct = default)
        where TEntity : class
    {
        // Arguments are validated before the defaults are created, so a null db, roots or
        // includePaths throws even when roots would otherwise be empty.
        ArgumentNullException.ThrowIfNull(db);
        ArgumentNullException.ThrowIfNull(roots);
        ArgumentNullException.ThrowIfNull(includePaths);

        // With no cache supplied, a fresh GraphLoadCache is created per call, so identity maps,
        // loaded-navigation marks and compiled accessors last only for this call.
        options ??= new GraphLoadOptions();
        cache ??= new GraphLoadCache();

        // Empty roots short-circuit before the model lookup and include parsing, returning an
        // empty list without touching the database.
        if (roots.Count == 0)
            return [];

        // FindEntityType returns null for types not in the EF model, and that null is what selects
        // DTO-root mode below.
        var entityType = db.Model.FindEntityType(typeof(TEntity));
        // Paths are merged into one tree; for example "A.B", "A.C" and "D" give root children A
        // (holding B and C) and D, and rootSig becomes "A{B{}|C{}}|D{}".
        var tree = IncludeNode.Build(includePaths);

        // Signature for this include-subtree including the roots (used to partition identity and "already loaded" memory).
        var rootSig = tree.Signature;

        // DTO roots are not canonicalized because they have no key in the model; the same DTO
        // instances are mutated in place, and the returned list holds them in input order.
        if (entityType is null)
        {
            // DTO-root mode
            await LoadDtoRootAsync(db, roots.Cast<object>().ToList(), typeof(TEntity), tree, rootSig, cache, options, ct).ConfigureAwait(false);
            return [.. roots]; // unchanged
        }

        // Canonicalize roots (optional; but makes algorithm consistent)
        var canonicalRoots = new List<TEntity>(roots.Count);
        // Each root is swapped for the first instance registered with the same primary key in the
        // rootSig partition. Two roots with PK 5 both come back as the first one, so the result
        // keeps the input count but may repeat an instance, and an instance left by an earlier
        // call sharing the cache can replace the caller's object.
        foreach (var r in roots)
        {
            var canon = (TEntity)CanonicalizeIfPossible(entityType, r, cache, options, rootSig);
            canonicalRoots.Add(canon);
        }

        // The returned list is canonicalRoots, not the input, so callers must read the result to
        // see loaded navigations wherever canonicalization replaced an instance.
        await LoadNodeAsync(db, canonicalRoots.Cast<object>().ToList(), entityType, tree, rootSig, cache, options, ct).ConfigureAwait(false);
        return canonicalRoots;
    }

    // -------------------------
    // Optimized EF load (parents -> children)
    // -------------------------
    private static async Task LoadNodeAsync(
        DbContext db,
        List<object> parents,
        IEntityType parentType,
        IncludeNode node,
        string nodeSig,
        GraphLoadCache cache,
        GraphLoadOptions options,
        CancellationToken ct)
    {
        // Handles one include-tree level. For each child name it resolves the EF navigation, loads
        // it for all parents with one batched query per IN chunk, and recurses with the
        // deduplicated children and the child's signature. Leaf nodes and empty parent lists end
        // the recursion here.
        if (parents.Count == 0 || node.Children.Count == 0)
            return;

        // Ensure identity for parents at this node to enable subsequent memoization and dedup.
        parents = CanonicalizeAndDedupByPkIfPossible(parents, parentType, cache, options, nodeSig);

        // Prefer references first (collections are heavier to assign)
        foreach (var child in node.Children.Values.OrderByDescending(n => IsCollectionNav(parentType, n.Name)))
        {
            // Children arrive collections-first, because OrderByDescending on the IsCollectionNav
            // bool puts true first. That sort resolves every child name up front, so an unknown
            // name throws before this level queries anything. Cancellation is checked once per
            // child navigation.
            ct.ThrowIfCancellationRequested();

            var nav = ResolveNavigation(parentType, child.Name);
            // Skip navigations throw here; only INavigation instances, each with exactly one
            // foreign key, can be loaded by the batch methods.
            if (nav is ISkipNavigation)
                throw new NotSupportedException(
                    $"Skip navigation '{parentType.ClrType.Name}.{child.Name}' not supported by this loader.");

            var regular = (INavigation)nav;
            // childSig keys both the identity partition of the loaded children and the
            // loaded-navigation marks, so the same navigation reached with different nested
            // includes is loaded and canonicalized separately.
            var childSig = child.Signature;

            var related = new List<object>();

            // Already-loaded?
            List<object> needLoad = parents;
            // With RememberLoadedNavigations on, parents already marked for this navigation and
            // subtree skip the query. Their current navigation values are added to related
            // instead, so the recursion still reaches and extends those children.
            if (options.RememberLoadedNavigations)
            {
                needLoad = new List<object>(parents.Count);
                foreach (var p in parents)
                {
                    if (TryCollectIfAlreadyLoaded(p, nav, childSig, cache, related))
                        continue;

                    needLoad.Add(p);
                }
            }

            // When every parent was already marked, no query runs and related holds only the
            // reused values.
            if (needLoad.Count > 0)
            {
                // Load this relation for "needLoad" parents with ONE batched query
                var loaded = await LoadNavigationBatchAsync(
                        db, needLoad, parentType, regular, childSig, cache, options, ct)
                    .ConfigureAwait(false);

                // Loaded children are appended after reused ones, and the same child can occur
                // more than once, for example a principal shared by many dependents. The
                // canonicalize-and-dedup step after this block collapses those repeats by
                // reference.
                related.AddRange(loaded);

                // Marks are added only after the batch completes, so a cancelled or failed load
                // leaves the parents unmarked, and a later call with the same cache retries them.
                if (options.RememberLoadedNavigations)
                    MarkLoaded(needLoad, nav, childSig, cache);
            }

            // Canonicalize + dedupe children by PK (important for collections / shared nodes)
            var childrenCanon = CanonicalizeAndDedupByPkIfPossible(related, regular.TargetEntityType, cache, options, childSig);

            // Recurse
            await LoadNodeAsync(db, childrenCanon, regular.TargetEntityType, child, childSig, cache, options, ct)
                .ConfigureAwait(false);
        }
    }

    // -------------------------
    // EF helpers
    // -------------------------

    private static INavigationBase ResolveNavigation(IEntityType parentType, string navName)
        => (INavigationBase?)parentType.FindNavigation(navName) ?? parentType.FindSkipNavigation(navName)
           ?? throw new InvalidOperationException($"Navigation '{parentType.ClrType.Name}.{navName}' not found in EF model.");

    /// <summary>
    /// Used only as a sort key; it throws for names missing from the model because
    /// ResolveNavigation does.
    /// </summary>
    private static bool IsCollectionNav(IEntityType parentType, string navName)
        => ResolveNavigation(parentType, navName).IsCollection;

    /// <summary>
    /// Dispatches on which side of the foreign key the navigation sits. IsOnDependent means the
    /// parents hold the FK and the target is the principal; otherwise the parents are principals
    /// and the target rows are found by their FK. Keys with more than one column go to the
    /// NotSupportedException below.
    /// </summary>
    private static async Task<List<object>> LoadNavigationBatchAsync(
        DbContext db,
        List<object> parents,
        IEntityType parentType,
        INavigation nav,
        string childSig,
        GraphLoadCache cache,
        GraphLoadOptions options,
        CancellationToken ct)
    {
        var fk = nav.ForeignKey;

        // Optimized path only for simple 1× FK/PK (single properties)
        if (fk.Properties.Count == 1 && fk.PrincipalKey.Properties.Count == 1)
        {
            if (nav.IsOnDependent)
                return await LoadDependentToPrincipalAsync(db, parents, parentType, nav, childSig, cache, options, ct)
                    .ConfigureAwait(false);

            return await LoadPrincipalToDependentAsync(db, parents, parentType, nav, childSig, cache, options, ct)
                .ConfigureAwait(false);
        }

        // Composite PK/FK may require provider-specific tuple IN.
        throw new NotSupportedException(
            $"Composite FK/PK not supported by the optimized path for '{parentType.ClrType.Name}.{nav.Name}'. " +
            $"Prefer single-column keys for this loader, or implement a provider-specific composite strategy.");
    }

    /// <summary>
    /// Principal → Dependent (e.g., UnitType → Units, ManifestType → WeightLimits, ManifestType → Translations)
    /// </summary>
    private static async Task<List<object>> LoadPrincipalToDependentAsync(
        DbContext db,
        List<object> principals,
        IEntityType principalType,
        INavigation nav,
        string dependentSig,
        GraphLoadCache cache,
        GraphLoadOptions options,
        CancellationToken ct)
    {
        // Collects distinct principal key values, queries dependents whose FK is in each chunk,
        // groups them by FK, and assigns each principal its group. Returns every loaded dependent,
        // canonicalized in the dependentSig partition, for the caller to recurse into.
        var fk = nav.ForeignKey;
        var principalKeyProp = fk.PrincipalKey.Properties[0];
        var dependentFkProp = fk.Properties[0];

        // distinct principal keys
        var relationshipComparer = new ValueComparerAdapter(principalKeyProp.GetValueComparer());
        // Both the key set and the FK grouping below use this comparer, built from the principal
        // key's ValueComparer, so principal keys and dependent FK values are compared the same
        // way.
        var keys = new HashSet<object>(relationshipComparer);
        foreach (var p in principals)
        {
            var k = ReadScalar(principalType, principalKeyProp, p, cache, options);
            // Principals whose key reads as null contribute no key; in the assignment loop they
            // still get an empty collection or a null reference.
            if (k is not null)
                keys.Add(k);
        }

        var keyList = keys.Where(v => v is not null).Cast<object>().ToList();

        var dependentType = nav.TargetEntityType;
        var dependentClr = dependentType.ClrType;

        // Query dependents once on FK
        var dependentsAll = new List<object>();
        // Each chunk is one round trip; for example 2,500 keys with InClauseBatchSize 1,000 give
        // queries of 1,000, 1,000 and 500 keys. No query runs when keyList is empty.
        foreach (var chunk in Chunk(keyList, options.InClauseBatchSize))
        {
            ct.ThrowIfCancellationRequested();

            var q = ApplyContains(CreateBaseQuery(db, dependentClr), dependentClr, dependentFkProp, chunk);
            var list = await ToObjectListAsync(q, dependentClr, ct).ConfigureAwait(false);

            // canonicalize dependents (important if composite property keys / multiple chunks / duplicates)
            foreach (var d in list)
            {
                var canon = CanonicalizeIfPossible(dependentType, d, cache, options, dependentSig);
                dependentsAll.Add(canon);
            }
        }

        // group dependents by FK
        var byFk = new Dictionary<object, List<object>>(relationshipComparer);
        // Grouping keeps query order within each FK value. No OrderBy is applied, so a principal's
        // collection lists its dependents in whatever order the provider returns them.
        foreach (var d in dependentsAll)
        {
            var fkVal = ReadScalar(dependentType, dependentFkProp, d, cache, options);
            if (fkVal is null) continue;

            if (!byFk.TryGetValue(fkVal, out var list))
            {
                list = new List<object>();
                byFk.Add(fkVal, list);
            }
            list.Add(d);
        }

        // Assign to parents
        foreach (var p in principals)
        {
            ct.ThrowIfCancellationRequested();

            var key = ReadScalar(principalType, principalKeyProp, p, cache, options);

            // A principal with no matching dependents gets an empty list, so its collection is
            // cleared or its reference set to null rather than left as it was.
            var value = new List<object>();
            if (key is not null && byFk.TryGetValue(key, out var found))
                value = found;

            // For a reference navigation on the principal side, the first dependent in the group
            // wins; if several rows share the FK, the choice depends on row order.
            if (nav.IsCollection)
            {
                SetCollection(p, nav, value, cache, options);
            }
            else
            {
                var first = value.FirstOrDefault();
                SetReference(p, nav, first, cache, options);
            }
        }

        // dependentsAll includes every queried dependent, even ones already reachable from other
        // parents; LoadNodeAsync dedups the list by PK before recursing.
        return dependentsAll;
    }

    /// <summary>
    /// Dependent → Principal (e.g., Unit → UnitType, Unit → Weight, Unit → PaxType)
    /// </summary>
    private static async Task<List<object>> LoadDependentToPrincipalAsync(
        DbContext db,
        List<object> dependents,
        IEntityType dependentType,
        INavigation nav,
        string principalSig,
        GraphLoadCache cache,
        GraphLoadOptions options,
        CancellationToken ct)
    {
        // Reads each dependent's FK, reuses principals already canonical in principalSig, queries
        // only the missing keys, then sets every dependent's reference. The returned list holds
        // one canonical principal per distinct FK value that was found.
        var fk = nav.ForeignKey;
        var dependentFkProp = fk.Properties[0];
        var principalKeyProp = fk.PrincipalKey.Properties[0];
        var principalType = nav.TargetEntityType;
        var principalClr = principalType.ClrType;

        // Map principal key -> canonical principal instance
        var relationshipComparer = new ValueComparerAdapter(principalKeyProp.GetValueComparer());
        var principalsByKey = new Dictionary<object, object>(relationshipComparer);

        // Optional: pick up already-tracked principals in same partition
        foreach (var p in EnumerateCachedEntities(cache, principalType, principalSig))
        {
            // Seeding from the identity map means principals already registered in this partition,
            // by this call or by an earlier one sharing the cache, are not queried again. The lazy
            // EnumerateCachedEntities iteration finishes here, before the query loop adds to the
            // same map.
            var k = ReadScalar(principalType, principalKeyProp, p, cache, options);
            if (k is not null && !principalsByKey.ContainsKey(k))
                principalsByKey.Add(k, p);
        }

        // Collect distinct FK values
        var fkValuesSet = new HashSet<object>(relationshipComparer);
        foreach (var d in dependents)
        {
            var fkVal = ReadScalar(dependentType, dependentFkProp, d, cache, options);
            if (fkVal is not null)
                fkValuesSet.Add(fkVal);
        }

        var fkValues = fkValuesSet.Where(v => v is not null).Cast<object>().ToList();
        // Only these keys are sent to the database; for example FK values {1, 2, 3} with 2 already
        // cached query only 1 and 3.
        var missing = fkValues.Where(v => !principalsByKey.ContainsKey(v)).ToList();

        foreach (var chunk in Chunk(missing, options.InClauseBatchSize))
        {
            ct.ThrowIfCancellationRequested();

            var q = ApplyContains(CreateBaseQuery(db, principalClr), principalClr, principalKeyProp, chunk);
            var list = await ToObjectListAsync(q, principalClr, ct).ConfigureAwait(false);

            foreach (var p in list)
            {
                // Each row is replaced by the partition's existing instance when one has the same
                // PK, so all dependents sharing an FK point at one object.
                var canon = CanonicalizeIfPossible(principalType, p, cache, options, principalSig);
                var key = ReadScalar(principalType, principalKeyProp, canon, cache, options);
                if (key is not null && !principalsByKey.ContainsKey(key))
                    principalsByKey.Add(key, canon);
            }
        }

        // Assign on dependents
        foreach (var d in dependents)
        {
            ct.ThrowIfCancellationRequested();

            var fkVal = ReadScalar(dependentType, dependentFkProp, d, cache, options);
            // A null FK clears the reference. A non-null FK with no matching row also sets null,
            // because TryGetValue leaves principal null.
            if (fkVal is null)
            {
                SetReference(d, nav, null, cache, options);
                continue;
            }

            principalsByKey.TryGetValue(fkVal, out var principal);
            SetReference(d, nav, principal, cache, options);
        }

        // Return canonical principals involved (for recursion)
        var involved = new List<object>(fkValues.Count);
        // Only principals that were found are returned, so FK values with no row in the database
        // add nothing to the recursion.
        foreach (var k in fkValues)
        {
            if (principalsByKey.TryGetValue(k, out var p))
                involved.Add(p);
        }

        return involved;
    }

    // -------------------------
    // Identity + canonicalization (PK → shared instance)
    // -------------------------

    private static IEntityType GetRootEntityType(IEntityType t)
    {
        // Walks BaseType to the top of the hierarchy, so derived and base entity types share one
        // identity partition keyed by the root CLR type, and a PK value maps to one instance
        // whichever concrete type loaded it.
        for (; t.BaseType is not null; t = t.BaseType) { }
        return t;
    }

    /// <summary>
    /// Yields the instances in the partition for the entity's hierarchy root and subtreeSig, or
    /// nothing if that partition was never created. The iterator reads the live map, so callers
    /// must finish enumerating before adding to it.
    /// </summary>
    private static IEnumerable<object> EnumerateCachedEntities(GraphLoadCache cache, IEntityType entityType, string subtreeSig)
    {
        var rootClr = GetRootEntityType(entityType).ClrType;
        if (!cache.IdentityMaps.TryGetValue(new IdentityPartitionKey(rootClr, subtreeSig), out var map))
            yield break;

        foreach (var e in map.Entities.Values)
            yield return e;
    }

    /// <summary>
    /// Returns or creates the identity map for a (hierarchy root, subtree signature) pair. The
    /// comparer is fixed from the pkProp passed when the map is first created, and later calls
    /// reuse that map whichever property they pass.
    /// </summary>
    private static IdentityMap GetIdentityMap(
        GraphLoadCache cache,
        IEntityType entityType,
        IProperty pkProp,
        string subtreeSig)
    {
        var rootClr = GetRootEntityType(entityType).ClrType;
        var key = new IdentityPartitionKey(rootClr, subtreeSig);

        if (cache.IdentityMaps.TryGetValue(key, out var existing))
            return existing;

        var created = new IdentityMap(new ValueComparerAdapter(pkProp.GetValueComparer()));
        cache.IdentityMaps.Add(key, created);
        return created;
    }

    /// <summary>
    /// Returns the instance already registered for this entity's PK in the partition, or else
    /// registers and returns the entity itself, so the first instance seen for a key wins. Keyless
    /// entity types pass through unchanged; composite keys and null key values throw.
    /// </summary>
    private static object CanonicalizeIfPossible(
        IEntityType entityType, object entity, GraphLoadCache cache, GraphLoadOptions options, string subtreeSig)
    {
        var pk = entityType.FindPrimaryKey();
        if (pk is null) return entity;
        if (pk.Properties.Count != 1)
            throw new NotSupportedException($"Composite keys are not supported by the optimized path (entity {entityType.ClrType.Name}).");

        var pkProp = pk.Properties[0];
        var id = ReadScalar(entityType, pkProp, entity, cache, options);
        if (id is null)
            throw new InvalidOperationException($"Null key value for {entityType.ClrType.Name}.");

        var map = GetIdentityMap(cache, entityType, pkProp, subtreeSig);

        if (map.Entities.TryGetValue(id, out var existing))
            return existing;

        map.Entities.Add(id, entity);
        return entity;
    }

    /// <summary>
    /// Applies the same rule as CanonicalizeIfPossible to a whole list and removes repeats by
    /// reference. For example [a(Id 1), b(Id 2), c(Id 1)] with an empty map gives [a, b] and
    /// registers a and b. Output keeps first-occurrence order, and keyless types return the input
    /// list itself without dedup.
    /// </summary>
    private static List<object> CanonicalizeAndDedupByPkIfPossible(
        List<object> entities, IEntityType entityType, GraphLoadCache cache, GraphLoadOptions options, string subtreeSig)
    {
        var pk = entityType.FindPrimaryKey();
        if (pk is null) return entities;
        if (pk.Properties.Count != 1)
            throw new NotSupportedException($"Composite keys are not supported by the optimized path (entity {entityType.ClrType.Name}).");

        var pkProp = pk.Properties[0];
        var map = GetIdentityMap(cache, entityType, pkProp, subtreeSig);

        // Reference equality is enough because, after the map lookup, every entry is the canonical
        // instance, so distinct instances here mean distinct keys.
        var seen = new HashSet<object>(ReferenceEqualityComparer.Instance);
        var outp = new List<object>(entities.Count);

        foreach (var e in entities)
        {
            var id = ReadScalar(entityType, pkProp, e, cache, options);
            if (id is null) throw new InvalidOperationException($"Null key value for {entityType.ClrType.Name}.");

            if (!map.Entities.TryGetValue(id, out var canon))
            {
                canon = e;
                map.Entities.Add(id, canon);
            }

            if (seen.Add(canon))
                outp.Add(canon);
        }

        return outp;
    }

    // -------------------------
    // "Already loaded" helpers
    // -------------------------

    private static bool TryCollectIfAlreadyLoaded(
        object parent,
        INavigationBase nav,
        string childSig,
        GraphLoadCache cache,
        List<object> relatedOut)
    {
        // A true result means this parent's navigation was marked for this navigation name and
        // subtree signature. The current member value is then copied into relatedOut instead of
        // being queried.
        var loaded = cache.LoadedNavs.Contains(new LoadedNavKey(parent, nav.Name, childSig));
        if (!loaded) return false;

        CollectExistingNavValues(parent, nav, cache, relatedOut);
        return true;
    }

    /// <summary>
    /// Records every parent passed in, including those whose navigation came back null or empty, so
    /// an empty result is remembered too.
    /// </summary>
    private static void MarkLoaded(
        List<object> parents,
        INavigationBase nav,
        string childSig,
        GraphLoadCache cache)
    {
        foreach (var p in parents)
            cache.LoadedNavs.Add(new LoadedNavKey(p, nav.Name, childSig));
    }

    /// <summary>
    /// Reads the navigation through the same member that SetReference and SetCollection write to; a
    /// null reference and null collection items are skipped.
    /// </summary>
    private static void CollectExistingNavValues(
        object parent,
        INavigationBase nav,
        GraphLoadCache cache,
        List<object> relatedOut)
    {
        var member = GetNavMemberOrThrow(nav);
        var get = GetGetter(cache, member);

        var val = get(parent);
        if (val is null) return;

        if (nav.IsCollection)
        {
            foreach (var item in (IEnumerable)val)
                if (item is not null) relatedOut.Add(item);
        }
        else
        {
            relatedOut.Add(val);
        }
    }

    // -------------------------
    // Reflection + setter/getter cache
    // -------------------------

    private static object? ReadScalar(
        IEntityType entityType, IProperty prop, object entity, GraphLoadCache cache, GraphLoadOptions options)
    {
        // Values are read through PropertyInfo when one exists, else through the mapped field.
        // Without either, the value exists only in the change tracker, which no-tracking queries
        // do not attach to, so this throws. entityType is used only in the message.
        var member = (MemberInfo?)prop.PropertyInfo ?? prop.FieldInfo;
        if (member is null)
        {
            throw new NotSupportedException(
                $"Shadow property '{entityType.ClrType.Name}.{prop.Name}' cannot be read when nothing is tracked. " +
                $"Expose the FK/PK as a CLR property/field or provide a custom loader.");
        }

        var get = GetGetter(cache, member);
        return get(entity);
    }

    /// <summary>
    /// Writes through GetNavMemberOrThrow's member, which prefers the backing field, so a property
    /// setter's own logic is bypassed whenever EF mapped a field. value may be null to clear the
    /// reference.
    /// </summary>
    private static void SetReference(
        object entity, INavigationBase nav, object? value, GraphLoadCache cache, GraphLoadOptions options)
    {
        var member = GetNavMemberOrThrow(nav);

        var set = TryGetSetter(cache, member);
        if (set is null)
            throw new NotSupportedException(
                $"Navigation '{nav.Name}' on '{nav.DeclaringEntityType.ClrType.Name}' is not settable (no accessible setter/field).");

        set(entity, value);
    }

    /// <summary>
    /// Callers pass only properties or fields here, taken from EF metadata or
    /// FindPublicInstanceMember; any other member kind throws.
    /// </summary>
    private static Type GetDeclaredMemberType(MemberInfo member) => member switch
    {
        PropertyInfo pi => pi.PropertyType,
        FieldInfo fi => fi.FieldType,
        _ => throw new NotSupportedException()
    };

    /// <summary>
    /// Chooses an instance for a null collection member. A concrete type with a parameterless
    /// constructor is created directly, and an interface that HashSet&lt;T&gt; implements, such as
    /// ICollection&lt;T&gt;, gets a HashSet&lt;T&gt;. One that only List&lt;T&gt; implements, such
    /// as IList&lt;T&gt;, gets a List&lt;T&gt;. The final fallback lets SetCollection's
    /// assignability check produce the error.
    /// </summary>
    private static object CreateCollectionInstance(Type declaredType, Type elementType)
    {
        // 1) If the declared type is concrete and has a parameterless ctor (e.g., List<T>), use it.
        if (!declaredType.IsInterface && !declaredType.IsAbstract && declaredType.GetConstructor(Type.EmptyTypes) is not null)
            return Activator.CreateInstance(declaredType)!;

        // 2) If it's assignable from HashSet<T> (ICollection<T> or IEnumerable<T>, etc.), use HashSet<T>.
        var set = typeof(HashSet<>).MakeGenericType(elementType);
        if (declaredType.IsAssignableFrom(set))
            return Activator.CreateInstance(set)!;

        // 3) Default to List<T> (IList<T>) which is very common for navigation collections.
        var list = typeof(List<>).MakeGenericType(elementType);
        if (declaredType.IsAssignableFrom(list))
            return Activator.CreateInstance(list)!;

        // Fallback: still produce a List<T> instance; caller will check assignability and throw a NotSupportedException.
        return Activator.CreateInstance(list)!;
    }

    /// <summary>
    /// Linear scan by reference rather than Equals, so entities that override equality are still
    /// told apart; each call costs time proportional to the collection's size.
    /// </summary>
    private static bool ContainsByReference(IEnumerable seq, object value)
    {
        foreach (var x in seq)
            if (ReferenceEquals(x, value)) return true;
        return false;
    }

    /// <summary>
    /// Replaces the collection's contents with values. A null member first gets a new collection
    /// set, then the existing or new instance is cleared and refilled, so items added by other code
    /// are dropped. The instance itself is kept, so references held elsewhere see the new contents.
    /// </summary>
    private static void SetCollection(
        object entity, INavigationBase nav, List<object> values, GraphLoadCache cache, GraphLoadOptions options)
    {
        var member = GetNavMemberOrThrow(nav);
        var get = GetGetter(cache, member);
        var set = TryGetSetter(cache, member);

        var elemType = nav.TargetEntityType.ClrType;

        var cur = get(entity);
        if (cur is null)
        {
            if (set is null)
                throw new NotSupportedException($"Collection nav '{nav.Name}' is null and not settable.");

            var declared = GetDeclaredMemberType(member);
            var created = CreateCollectionInstance(declared, elemType);

            if (!declared.IsInstanceOfType(created))
                throw new NotSupportedException(
                    $"Cannot create a collection assignable to '{declared.FullName}' for nav '{nav.Name}'.");

            set(entity, created);
            cur = created;
        }

        // List<T> / IList<T>
        if (cur is IList list)
        {
            // Non-generic IList covers List<T>; HashSet<T> is not an IList and goes to the
            // reflected ICollection<T> path below.
            list.Clear();
            foreach (var v in values) list.Add(v);
            return;
        }

        // ICollection<T>
        var icollectionT = typeof(ICollection<>).MakeGenericType(elemType);
        if (icollectionT.IsInstanceOfType(cur))
        {
            // ICollection<T> methods are invoked by reflection because the element type is known
            // only at run time; each Add is a separate Invoke.
            icollectionT.GetMethod("Clear")!.Invoke(cur, null);
            var addM = icollectionT.GetMethod("Add")!;
            foreach (var v in values) addM.Invoke(cur, [v]);
            return;
        }

        throw new NotSupportedException($"Collection nav '{nav.Name}' is not an IList/ICollection<T>.");
    }

    /// <summary>
    /// Appends one value without clearing, after the same null-member handling as SetCollection,
    /// and skips the add when that exact instance is already present.
    /// </summary>
    private static void AddToCollection(
        object entity, INavigationBase nav, object value, GraphLoadCache cache, GraphLoadOptions options)
    {
        var member = GetNavMemberOrThrow(nav);
        var get = GetGetter(cache, member);
        var set = TryGetSetter(cache, member);

        var elemType = nav.TargetEntityType.ClrType;

        var cur = get(entity);
        if (cur is null)
        {
            if (set is null)
                throw new NotSupportedException($"Collection nav '{nav.Name}' is null and not settable.");

            var declared = GetDeclaredMemberType(member);
            var created = CreateCollectionInstance(declared, elemType);

            if (!declared.IsInstanceOfType(created))
                throw new NotSupportedException(
                    $"Cannot create a collection assignable to '{declared.FullName}' for nav '{nav.Name}'.");

            set(entity, created);
            cur = created;
        }

        if (cur is IList list)
        {
            if (!ContainsByReference(list, value))
                list.Add(value);
            return;
        }

        var icollectionT = typeof(ICollection<>).MakeGenericType(elemType);
        if (icollectionT.IsInstanceOfType(cur))
        {
            if (!ContainsByReference((IEnumerable)cur, value))
                icollectionT.GetMethod("Add")!.Invoke(cur, [value]);
            return;
        }

        throw new NotSupportedException($"Collection nav '{nav.Name}' is not an IList/ICollection<T>.");
    }

    /// <summary>
    /// Field first: when EF maps a backing field for a navigation, reads and writes of that
    /// navigation go through the field, whereas ReadScalar prefers the property for scalar values.
    /// </summary>
    private static MemberInfo GetNavMemberOrThrow(INavigationBase nav)
        => (MemberInfo?)nav.FieldInfo ?? nav.PropertyInfo ??
           throw new NotSupportedException("Navigation '" + nav.Name + "' has no CLR member (PropertyInfo/FieldInfo).");

    /// <summary>
    /// Compiled getters are cached per MemberInfo in the cache instance, so a new GraphLoadCache
    /// compiles them again; member kinds other than property and field throw.
    /// </summary>
    private static Func<object, object?> GetGetter(GraphLoadCache cache, MemberInfo member)
    {
        if (cache.Getters.TryGetValue(member, out var g))
            return g;

        g = member switch
        {
            PropertyInfo pi => CreateGetter(pi),
            FieldInfo fi => CreateGetter(fi),
            _ => throw new NotSupportedException()
        };

        cache.Getters[member] = g;
        return g;
    }

    /// <summary>
    /// Setters are cached only when one exists; a property with no setter yields null every time
    /// and is looked up again on the next call.
    /// </summary>
    private static Action<object, object?>? TryGetSetter(GraphLoadCache cache, MemberInfo member)
    {
        if (cache.Setters.TryGetValue(member, out var s))
            return s;

        var created = member switch
        {
            PropertyInfo pi => CreateSetterOrNull(pi),
            FieldInfo fi => CreateSetter(fi),
            _ => null
        };

        if (created is not null)
            cache.Setters[member] = created;

        return created;
    }

    /// <summary>
    /// Public getters are compiled into a delegate that casts the object to the declaring type and
    /// boxes the result. Non-public ones use PropertyInfo.GetValue, which reaches private
    /// accessors. A property with no getter at all throws.
    /// </summary>
    private static Func<object, object?> CreateGetter(PropertyInfo pi)
    {
        var m = pi.GetGetMethod(true);
        if (m is null) throw new NotSupportedException($"Property '{pi.Name}' has no getter.");

        if (m.IsPublic)
        {
            var o = Expression.Parameter(typeof(object), "o");
            var cast = Expression.Convert(o, pi.DeclaringType!);
            var prop = Expression.Property(cast, pi);
            var boxed = Expression.Convert(prop, typeof(object));
            return Expression.Lambda<Func<object, object?>>(boxed, o).Compile();
        }

        return (object o) => pi.GetValue(o);
    }

    /// <summary>
    /// Field counterpart of the property getter: public fields get a compiled delegate, others use
    /// FieldInfo.GetValue.
    /// </summary>
    private static Func<object, object?> CreateGetter(FieldInfo fi)
    {
        if (fi.IsPublic)
        {
            var o = Expression.Parameter(typeof(object), "o");
            var cast = Expression.Convert(o, fi.DeclaringType!);
            var field = Expression.Field(cast, fi);
            var boxed = Expression.Convert(field, typeof(object));
            return Expression.Lambda<Func<object, object?>>(boxed, o).Compile();
        }

        return (object o) => fi.GetValue(o);
    }

    /// <summary>
    /// Returns null for a property without any setter; callers treat that null as not settable.
    /// </summary>
    private static Action<object, object?>? CreateSetterOrNull(PropertyInfo pi)
    {
        var m = pi.GetSetMethod(true);
        if (m is null) return null;

        if (m.IsPublic)
        {
            var o = Expression.Parameter(typeof(object), "o");
            var v = Expression.Parameter(typeof(object), "v");
            var cast = Expression.Convert(o, pi.DeclaringType!);
            var prop = Expression.Property(cast, pi);
            var body = Expression.Assign(prop, Expression.Convert(v, pi.PropertyType));
            return Expression.Lambda<Action<object, object?>>(body, o, v).Compile();
        }

        return (object o, object? v) => pi.SetValue(o, v);
    }

    /// <summary>
    /// Fields produce a setter, compiled when public and via FieldInfo.SetValue otherwise, so a
    /// field-backed navigation can be written even when its property has no setter.
    /// </summary>
    private static Action<object, object?> CreateSetter(FieldInfo fi)
    {
        if (fi.IsPublic)
        {
            var o = Expression.Parameter(typeof(object), "o");
            var v = Expression.Parameter(typeof(object), "v");
            var cast = Expression.Convert(o, fi.DeclaringType!);
            var field = Expression.Field(cast, fi);
            var body = Expression.Assign(field, Expression.Convert(v, fi.FieldType));
            return Expression.Lambda<Action<object, object?>>(body, o, v).Compile();
        }

        return (object o, object? v) => fi.SetValue(o, v);
    }

    // -------------------------
    // EF query composition (EF types path)
    // -------------------------

    // DbContext.Set<T>() open-generic method (for caching delegates)
    private static readonly MethodInfo DbContextSetGeneric0 =
        typeof(DbContext).GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .Where(m => m.Name == "Set")
            .Where(m => m.IsGenericMethodDefinition)
            .Where(m => m.GetGenericArguments().Length == 1)
            .Where(m => m.GetParameters().Length == 0)
            .Where(m => m.ReturnType.IsGenericType
                        && m.ReturnType.GetGenericTypeDefinition() == typeof(DbSet<>))
            .First();

    /// <summary>
    /// Per-CLR-type DbSet factories shared by every DbContext and every call. The delegate takes
    /// the context as a parameter, so one compiled lambda serves all contexts; DbContextSetGeneric0
    /// above picks Set&lt;TEntity&gt;() by requiring zero parameters, which excludes the overload
    /// that takes a name.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, Func<DbContext, IQueryable>> SetFactories = new();

    // Queryable.Where(IQueryable<T>, Expression<Func<T,bool>>) open-generic method (for ApplyContains)
    private static readonly MethodInfo QueryableWhere =
        typeof(Queryable).GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(m => m.Name == "Where")
            .Where(m => m.IsGenericMethodDefinition)
            .Where(m =>
            {
                // The filter keeps the Where overload whose predicate is Func<T,bool>; the
                // index-taking overload has a Func<T,int,bool> predicate and fails the Func<,>
                // check.
                var p = m.GetParameters();
                if (p.Length != 2) return false;

                var p0 = p[0].ParameterType;
                if (!p0.IsGenericType || p0.GetGenericTypeDefinition() != typeof(IQueryable<>)) return false;

                var p1 = p[1].ParameterType;
                if (!p1.IsGenericType || p1.GetGenericTypeDefinition() != typeof(Expression<>)) return false;

                var funcT = p1.GetGenericArguments()[0];
                if (!funcT.IsGenericType || funcT.GetGenericTypeDefinition() != typeof(Func<,>)) return false;

                var funcArgs = funcT.GetGenericArguments();
                return funcArgs[1] == typeof(bool);
            })
            .First();

    /// <summary>
    /// Single requires exactly one matching overload; otherwise type initialization throws and no
    /// member of this class can be used.
    /// </summary>
    private static readonly MethodInfo AsNoTrackingMethod =
        typeof(EntityFrameworkQueryableExtensions).GetMethods()
            .Single(m => m.Name == "AsNoTracking" && m.GetParameters().Length == 1);

    private static readonly MethodInfo IgnoreAutoIncludesMethod =
        typeof(EntityFrameworkQueryableExtensions).GetMethods()
            .Single(m => m.Name == "IgnoreAutoIncludes" && m.GetParameters().Length == 1);

    /// <summary>
    /// Matches ToListAsync(source, cancellationToken); ToObjectListAsync passes the caller's token
    /// in that second slot.
    /// </summary>
    private static readonly MethodInfo ToListAsyncMethod =
        typeof(EntityFrameworkQueryableExtensions).GetMethods()
            .Where(m => m.Name == "ToListAsync")
            .Where(m => m.IsGenericMethodDefinition && m.GetParameters().Length == 2)
            .Single();

    /// <summary>
    /// DbContext.Set(clrType).AsNoTracking().IgnoreAutoIncludes()
    /// </summary>
    private static IQueryable CreateBaseQuery(DbContext db, Type clrType)
    {
        // No tracking means loaded entities are never attached to the context, so identity across
        // queries comes only from the cache's identity maps. Ignoring auto-includes stops
        // navigations configured with AutoInclude from being loaded by these queries, so
        // navigations are filled only by this loader.
        var q = GetQueryableSet(db, clrType);
        q = ApplyEfExtension(q, clrType, AsNoTrackingMethod);
        q = ApplyEfExtension(q, clrType, IgnoreAutoIncludesMethod);
        return q;
    }

    /// <summary>
    /// Creates/caches a strongly-typed factory for DbContext.Set<TEntity>() to avoid dynamic calls.
    /// </summary>
    private static IQueryable GetQueryableSet(DbContext db, Type entityClrType)
    {
        // The static lambda captures nothing, so the factory depends only on the type; GetOrAdd
        // may run it more than once under concurrency, but every resulting delegate does the same
        // thing.
        var factory = SetFactories.GetOrAdd(entityClrType, static t =>
        {
            var dbParam = Expression.Parameter(typeof(DbContext), "db");
            var call = Expression.Call(dbParam, DbContextSetGeneric0.MakeGenericMethod(t));
            var converted = Expression.Convert(call, typeof(IQueryable));
            return Expression.Lambda<Func<DbContext, IQueryable>>(converted, dbParam).Compile();
        });

        return factory(db);
    }

    /// <summary>
    /// Calls an EF extension method with one generic parameter of TEntity (IQueryable)
    /// e.g. EntityFrameworkQueryableExtensions.AsNoTracking&lt;TEntity&gt;() and IgnoreAutoIncludes&lt;TEntity&gt;().
    /// </summary>
    private static IQueryable ApplyEfExtension(IQueryable source, Type elementType, MethodInfo genericExtension)
    {
        // The generic method is closed over elementType and invoked through reflection on every
        // call; the closed MethodInfo is not cached.
        var method = genericExtension.MakeGenericMethod(elementType);
        return (IQueryable)method.Invoke(null, [source])!;
    }

    /// <summary>
    /// Converts a scalar value to a specific CLR type (handles string ids for UUID/bigint, enums, nullable, etc.).
    /// </summary>
    private static object? ConvertToTypeOrThrow(object? value, Type targetType)
    {
        // Brings FK values to the key's CLR type on the DTO path and fills the typed array in
        // ApplyContains. For example "42" to long gives 42L via Convert.ChangeType with the
        // invariant culture, "red" to an enum parses case-insensitively, and an int to an enum
        // goes through Enum.ToObject. Null stays null, and values already of the target type
        // return unchanged.
        if (value is null) return null;

        var nonNullable = Nullable.GetUnderlyingType(targetType) ?? targetType;

        if (nonNullable.IsInstanceOfType(value))
            return value;

        // Enum
        if (nonNullable.IsEnum)
        {
            if (value is string s) return Enum.Parse(nonNullable, s, ignoreCase: true);
            return Enum.ToObject(nonNullable, value);
        }

        // Guid/UUID
        if (nonNullable == typeof(Guid))
        {
            if (value is Guid g) return g;
            if (value is string s) return Guid.Parse(s);
        }

        // General conversion (long, int, double, string->numeric, etc.)
        try
        {
            return Convert.ChangeType(value, nonNullable, CultureInfo.InvariantCulture);
        }
        catch
        {
            // Reached only when ChangeType fails; any such failure, including format errors,
            // surfaces as InvalidCastException. Enum and Guid parse failures above are outside the
            // try and throw their own exceptions.
            if (value.GetType() == nonNullable)
                return value;

            throw new InvalidCastException(
                $"Cannot convert value of type '{value.GetType().FullName}' to '{nonNullable.FullName}'.");
        }
    }

    /// <summary>
    /// source.Where(e =&gt; values.Contains(e.Prop))
    /// </summary>
    private static IQueryable ApplyContains(IQueryable source, Type elementType, IProperty prop, List<object> values)
    {
        // Builds e => array.Contains(e.Key) over a typed array; for example an int? FK with values
        // [3, 7] becomes e => e.Fk.HasValue && new int[] {3, 7}.Contains(e.Fk.Value). The array is
        // embedded as a constant, and EF decides how it is translated to SQL.
        var p = Expression.Parameter(elementType, "e");

        // members may be a property OR a field (backing field mapping)
        MemberInfo member = (MemberInfo?)prop.PropertyInfo ?? prop.FieldInfo ??
            throw new NotSupportedException($"Shadow property '{elementType.Name}.{prop.Name}' not supported in queries.");

        Expression memberExpr = member switch
        {
            PropertyInfo pi2 => Expression.Property(p, pi2),
            FieldInfo fi => Expression.Field(p, fi),
            _ => throw new NotSupportedException()
        };

        var propType = memberExpr.Type;
        var underlyingNullable = Nullable.GetUnderlyingType(propType);
        var targetType = underlyingNullable ?? propType;

        // Build typed array to avoid MethodAccessException + EF translating List<object> poorly
        var arr = Array.CreateInstance(targetType, values.Count);
        // Every value is converted to the key type, so a value that cannot be converted throws
        // before any query is sent.
        for (int i = 0; i < values.Count; i++)
        {
            var converted = ConvertToTypeOrThrow(values[i], targetType);
            arr.SetValue(converted, i);
        }

        Expression body;
        if (underlyingNullable is not null)
        {
            // e.Prop.HasValue && values.Contains(e.Prop.Value)
            var hasValue = Expression.Property(memberExpr, nameof(Nullable<int>.HasValue));
            var value = Expression.Property(memberExpr, nameof(Nullable<int>.Value));
            var contains = Expression.Call(
                typeof(Enumerable), nameof(Enumerable.Contains), [targetType],
                Expression.Constant(arr), value);
            body = Expression.AndAlso(hasValue, contains);
        }
        else
        {
            body = Expression.Call(
                typeof(Enumerable), nameof(Enumerable.Contains), [targetType],
                Expression.Constant(arr),
                memberExpr.Type == targetType ? memberExpr : Expression.Convert(memberExpr, targetType));
        }

        var lambda = Expression.Lambda(body, p);
        var where = QueryableWhere.MakeGenericMethod(elementType);
        return (IQueryable)where.Invoke(null, [source, lambda])!;
    }

    /// <summary>
    /// The closed ToListAsync is invoked through reflection and awaited as a plain Task. The typed
    /// result is then read from the already completed task's Result property and copied into a
    /// List&lt;object&gt;.
    /// </summary>
    private static async Task<List<object>> ToObjectListAsync(IQueryable query, Type elementType, CancellationToken ct)
    {
        var genericToListAsync = ToListAsyncMethod.MakeGenericMethod(elementType);
        var taskObj = (Task)genericToListAsync.Invoke(null, [query, ct])!;
        await taskObj.ConfigureAwait(false);

        var resultProp = taskObj.GetType().GetProperty("Result")!;
        var list = resultProp.GetValue(taskObj);

        return [.. ((IEnumerable)list!).Cast<object>()];
    }

    /// <summary>
    /// Yields consecutive slices of at most size items, each a copy made by GetRange; for example 5
    /// items with size 2 give [0,1], [2,3], [4], and an empty list yields nothing.
    /// </summary>
    private static IEnumerable<List<object>> Chunk(List<object> items, int size)
    {
        for (int i = 0; i < items.Count; i += size)
            yield return items.GetRange(i, Math.Min(size, items.Count - i));
    }

    // -------------------------
    // Include tree
    // -------------------------

    private sealed class IncludeNode
    {
        /// <summary>
        /// Name is the path segment; the root node has an empty name and is never resolved as a
        /// navigation.
        /// </summary>
        public required string Name { get; init; }
        /// <summary>
        /// Ordinal keys, so segment names must match navigation and member names exactly, including
        /// case; "A" and "a" become two children.
        /// </summary>
        public Dictionary<string, IncludeNode> Children { get; } = new(StringComparer.Ordinal);

        private string? _sig;

        /// <summary>
        /// Computed on first read and cached. Build finishes filling Children before LoadAsync
        /// reads the signature, and later changes to the tree would not be reflected.
        /// </summary>
        public string Signature => _sig ??= ComputeSignature(this);

        /// <summary>
        /// Encodes only the nested child names in ordinal order, not this node's own name, so the
        /// same include set written in any order gives the same string. For example, children B (a
        /// leaf) and C (holding D) give "B{}|C{D{}}"; a leaf gives the empty string.
        /// </summary>
        private static string ComputeSignature(IncludeNode node)
        {
            // Sig is only used once we know there are Children, but keep it safe anyway.
            if (node.Children.Count == 0)
                return string.Empty;

            // Order-independent signature using only relationship names (not keys)
            return string.Join("|", node.Children
                .OrderBy(kvp => kvp.Key, StringComparer.Ordinal)
                .Select(kvp => $"{kvp.Key}{{{kvp.Value.Signature}}}"));
        }

        /// <summary>
        /// Whitespace-only paths are skipped and empty segments are dropped, so "A..B" equals
        /// "A.B"; shared prefixes reuse one node, so "A.B" and "A.C" give one A with two children.
        /// </summary>
        public static IncludeNode Build(IEnumerable<string> includePaths)
        {
            var root = new IncludeNode { Name = "" };

            foreach (var p in includePaths.Where(p => !string.IsNullOrWhiteSpace(p)))
            {
                var parts = p.Split('.', StringSplitOptions.RemoveEmptyEntries);
                var cur = root;

                foreach (var part in parts)
                {
                    if (!cur.Children.TryGetValue(part, out var next))
                    {
                        next = new IncludeNode { Name = part };
                        cur.Children.Add(part, next);
                    }
                    cur = next;
                }
            }

            return root;
        }
    }

    // =====================================================================
    // DTO roots: member name + "Id" convention (always dependentNav mode)
    // =====================================================================

    private static async Task LoadDtoRootAsync(
        DbContext db,
        List<object> dtoRoots,
        Type dtoType,
        IncludeNode tree,
        string dtoRootSig,
        GraphLoadCache cache,
        GraphLoadOptions options,
        CancellationToken ct)
    {
        // Handles non-entity roots one include segment at a time. For each segment it finds the
        // DTO member, which must be a non-collection type mapped in the model with a single-column
        // PK, and a sibling FK member named after the segment plus "Id". It loads the targets by
        // PK, then continues into the segment's children through LoadNodeAsync. Children are
        // visited in dictionary order, without the collections-first sort.
        if (dtoRoots.Count == 0 || tree.Children.Count == 0)
            return;

        foreach (var child in tree.Children.Values)
        {
            ct.ThrowIfCancellationRequested();

            // DTO member named after the include segment (e.g. Unit)
            var dtoNav = FindPublicInstanceMember(dtoType, child.Name)
                         ?? throw new InvalidOperationException($"DTO nav '{dtoType.Name}.{child.Name}' not found.");

            var dtoNavDeclaredType = GetDeclaredMemberType(dtoNav);
            // string is an IEnumerable of char, so it is excluded here and then fails below as a
            // type not in the model.
            if (typeof(IEnumerable).IsAssignableFrom(dtoNavDeclaredType) && dtoNavDeclaredType != typeof(string))
                throw new NotSupportedException($"DTO root collection nav '{dtoType.Name}.{child.Name}' not supported by this DTO-root path.");

            // A nullable value type is unwrapped; for reference types this is the declared type,
            // which FindEntityType must find in the model.
            var targetClrType = Nullable.GetUnderlyingType(dtoNavDeclaredType) ?? dtoNavDeclaredType;

            // entity type may be missing if DTO contains extra props → treat as fatal:
            var targetEntityType = db.Model.FindEntityType(targetClrType)
                ?? throw new InvalidOperationException($"DTO nav '{dtoType.Name}.{child.Name}' points to '{targetClrType.Name}', which is not in the EF model.");

            // The PK is required because the DTO's FK value is matched against the target's
            // primary key, not against an EF relationship.
            var pk = targetEntityType.FindPrimaryKey();
            if (pk is null) throw new InvalidOperationException($"Target entity '{targetClrType.Name}' has no PK.");
            if (pk.Properties.Count != 1) throw new NotSupportedException($"Composite PK not supported (target '{targetClrType.Name}').");

            var principalKeyProp = pk.Properties[0];

            // FK convention: <NavName> + "Id"
            var fkName = child.Name + "Id";
            // The FK member is looked up by name only; its value is converted to the target key
            // type at load time, so, for example, a string member can feed a Guid key.
            var dtoFkMember = FindPublicInstanceMember(dtoType, fkName)
                              ?? throw new InvalidOperationException($"DTO FK member '{dtoType.Name}.{fkName}' not found (needed to load '{child.Name}').");

            // The target's signature partitions both the identity map for loaded targets and the
            // loaded-navigation marks, matching the partition LoadNodeAsync then uses for those
            // same targets.
            var targetSig = child.Signature; // may be empty if leaf

            var relatedListRef = new List<object>();

            // "Already loaded?"
            var needLoad = dtoRoots;
            if (options.RememberLoadedNavigations)
            {
                needLoad = new List<object>(dtoRoots.Count);
                foreach (var r in dtoRoots)
                {
                    // A marked DTO contributes its current member value, which is the instance set
                    // by the earlier load, so the recursion still reaches it.
                    if (cache.LoadedNavs.Contains(new LoadedNavKey(r, child.Name, targetSig)))
                    {
                        var val = GetGetter(cache, dtoNav)(r);
                        if (val is not null) relatedListRef.Add(val);
                        continue;
                    }
                    needLoad.Add(r);
                }
            }

            if (needLoad.Count > 0)
            {
                // Load principals for dto roots (one query)
                var principals = await LoadDtoDependentToPrincipalAsync(
                        db, needLoad, dtoNav, dtoFkMember, targetEntityType, principalKeyProp,
                        targetSig, cache, options, ct)
                    .ConfigureAwait(false);

                relatedListRef.AddRange(principals);

                // mark loaded for these dto roots
                if (options.RememberLoadedNavigations)
                {
                    // As in LoadNodeAsync, marks are added only after the query and assignment
                    // succeed, and they include DTOs whose FK was null.
                    foreach (var r in needLoad)
                        cache.LoadedNavs.Add(new LoadedNavKey(r, child.Name, targetSig));
                }
            }

            // Recurse next node if query continues (dependent-style recursion)
            if (child.Children.Count > 0 && relatedListRef.Count > 0)
            {
                // Canonicalize + dedupe related by PK before recursing
                var relatedCanon = CanonicalizeAndDedupByPkIfPossible(relatedListRef, targetEntityType, cache, options, targetSig);

                // LoadNodeAsync receives the child node itself, so the segment's own children are
                // loaded as EF navigations of the target entity; its canonicalization under
                // targetSig finds these same instances again.
                await LoadNodeAsync(
                        db,
                        relatedCanon,
                        targetEntityType,
                        child,
                        targetSig,
                        cache,
                        options,
                        ct)
                    .ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// DTO member is principal navigation (Unit). We have distinct FK values from dto members (UnitId...)
    /// and query target principals by PK in bulk.
    /// </summary>
    private static async Task<List<object>> LoadDtoDependentToPrincipalAsync(
        DbContext db,
        List<object> dtoDependents,
        MemberInfo dtoNavMember,        // e.g. public Unit Unit
        MemberInfo dtoFkMember,          // e.g. public Guid UnitId
        IEntityType principalType,       // target entity type for DTO nav (e.g. Unit)
        IProperty principalKeyProp,      // key property on principal type (e.g. UnitGuid)
        string principalSig,
        GraphLoadCache cache,
        GraphLoadOptions options,
        CancellationToken ct)
    {
        // Follows the same steps as LoadDependentToPrincipalAsync, with two differences: the FK
        // comes from a DTO member through a cached getter and is converted to the PK's CLR type,
        // and it is matched against the target's PK with no EF relationship involved. Returns the
        // distinct principals found.
        var principalClr = principalType.ClrType;
        var relationshipComparer = new ValueComparerAdapter(principalKeyProp.GetValueComparer());

        // canonical principals by key
        var principalsByKey = new Dictionary<object, object>(relationshipComparer);

        // Optional: pick up already-tracked principals in same partition
        foreach (var p in EnumerateCachedEntities(cache, principalType, principalSig))
        {
            var k = ReadScalar(principalType, principalKeyProp, p, cache, options);
            if (k is not null && !principalsByKey.ContainsKey(k))
                principalsByKey.Add(k, p);
        }

        // distinct FK values from DTO members
        var getFk = GetGetter(cache, dtoFkMember);
        var fkValuesSet = new HashSet<object>(relationshipComparer);
        foreach (var d in dtoDependents)
        {
            // FK values are read from the DTO and converted to the key type, so a string id can
            // match a Guid key.
            var v = ConvertToTypeOrThrow(getFk(d), principalKeyProp.ClrType);
            // Conversion happens before the set is filled, so "abc" and a matching typed value
            // collapse into one key; a null FK contributes nothing.
            if (v is not null) fkValuesSet.Add(v);
        }

        var fkValues = fkValuesSet.Where(v => v is not null).Cast<object>().ToList();
        // Only keys absent from the partition are queried; for example three DTOs with FK values
        // x, x and y, with y already cached, produce one query for x.
        var missing = fkValues.Where(v => !principalsByKey.ContainsKey(v)).ToList();

        // Query missing principals once by PK
        foreach (var chunk in Chunk(missing, options.InClauseBatchSize))
        {
            ct.ThrowIfCancellationRequested();

            var q = ApplyContains(CreateBaseQuery(db, principalClr), principalClr, principalKeyProp, chunk);
            var list = await ToObjectListAsync(q, principalClr, ct).ConfigureAwait(false);

            foreach (var p in list)
            {
                var canon = CanonicalizeIfPossible(principalType, p, cache, options, principalSig);
                var key = ReadScalar(principalType, principalKeyProp, canon, cache, options);
                if (key is not null && !principalsByKey.ContainsKey(key))
                    principalsByKey.Add(key, canon);
            }
        }

        // Assign DTO nav properties
        var set = TryGetSetter(cache, dtoNavMember)
                  ?? throw new NotSupportedException($"DTO nav '{dtoNavMember.Name}' is not settable.");

        // Every DTO in the list is assigned, and one whose principal was not found gets null; the
        // setter lookup above throws before any DTO is written if the member has no setter.
        foreach (var d in dtoDependents)
        {
            ct.ThrowIfCancellationRequested();

            // The FK is read and converted again here rather than reused from the first pass, so
            // it must match the value that was collected above.
            var fkVal = ConvertToTypeOrThrow(getFk(d), principalKeyProp.ClrType);
            if (fkVal is null)
            {
                set(d, null);
                continue;
            }

            principalsByKey.TryGetValue(fkVal, out var principal);
            set(d, principal);
        }

        // Return canonical principals involved for recursion
        var involved = new List<object>(fkValues.Count);
        foreach (var k in fkValues)
        {
            if (principalsByKey.TryGetValue(k, out var p))
                involved.Add(p);
        }

        return involved;
    }

    /// <summary>
    /// Only public instance members count, and a property takes precedence over a field; a
    /// non-public or static member gives null, which callers turn into InvalidOperationException.
    /// </summary>
    private static MemberInfo? FindPublicInstanceMember(Type t, string name)
    {
        // Public instance property, else public instance field
        MemberInfo? m = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public) as MemberInfo ??
                        t.GetField(name, BindingFlags.Instance | BindingFlags.Public);
        return m;
    }
}
