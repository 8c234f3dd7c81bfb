/*
 * Lets a PolyType type shape call IApiHub operations on locations, location types, lots, lot
 * types, offline shipments and packaging material stock. Each operation has a group of methods.
 * The first method takes the hub target and a SmallArgumentState, reads the arguments out of that
 * state, calls the hub, and returns the hub's result wrapped in a ValueTask. The methods after it
 * each read or write one argument. Operations with several arguments keep them in a named tuple,
 * and operations with one argument keep the value itself as Arguments. Each setter stores its
 * value and then marks that argument's position, so arguments must be placed in the state before
 * the invoker reads them.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private sealed partial class k
        {
            /// <summary>
            /// Passes the Location held directly as Arguments to Location_DeleteAsync and wraps the
            /// hub's return in a ValueTask&lt;bool&gt; without awaiting it here, so the caller
            /// receives it as it is.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<bool> whv(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state)
                => new global::System.Threading.Tasks.ValueTask<bool>(target.Location_DeleteAsync(state.Arguments));
            /// <summary>
            /// With a single argument, Arguments is the Location itself rather than a tuple, so the
            /// getter returns it with no field access.
            /// </summary>
            internal global::Shared.Common.Entities.Location whw(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state)
                => state.Arguments;
            /// <summary>
            /// Replaces the whole argument and marks position 0, the only position this operation
            /// has.
            /// </summary>
            internal void whx(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state, global::Shared.Common.Entities.Location value)
            {
                state.Arguments = value;
                // The mark comes after the store. Without it the Location would sit in the state
                // but not be recorded as supplied.
                state.MarkArgumentSet(0);
            }

            /// <summary>
            /// Reads id and include from the tuple and passes them by position to
            /// LocationType_FindByIdAsync. A null include is passed on unchanged.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.LocationType> wib(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.LocationType>(target.LocationType_FindByIdAsync(state.Arguments.id, state.Arguments.include));
            /// <summary>
            /// Reads tuple position 0 of the (id, include) state.
            /// </summary>
            internal global::System.Guid wic(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.id;
            /// <summary>
            /// Writes only the id field, so include keeps whatever value the state already held.
            /// </summary>
            internal void wid(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, global::System.Guid value)
            {
                state.Arguments.id = value;
                // Index 0 matches id's place in the tuple. A wrong index here would record include
                // as set while id stayed unrecorded.
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// include is a nullable array. A stored null is returned as null, and no empty array
            /// is put in its place.
            /// </summary>
            internal string[]? wif(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.include;
            /// <summary>
            /// include marks 1 here because it follows id. In the (include, useNoTracking) tuple
            /// further down, the same field name marks 0.
            /// </summary>
            internal void wig(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Passes include and useNoTracking to LocationType_GetAllAsync. This call takes no id
            /// or filter, so the state holds only these two values.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>> wik(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>(target.LocationType_GetAllAsync(state.Arguments.include, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads tuple position 0, which is include in this shape.
            /// </summary>
            internal string[]? wil(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state)
                => state.Arguments.include;
            /// <summary>
            /// include comes first in this tuple, so its setter marks 0, unlike the (id, include)
            /// groups where it marks 1.
            /// </summary>
            internal void wim(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// useNoTracking is a plain bool, so there is no null case. The getter returns whatever
            /// the field holds.
            /// </summary>
            internal bool wio(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Writes the flag and marks position 1, the last of this two-field tuple.
            /// </summary>
            internal void wip(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Reads updatedAt, include and useNoTracking in declaration order and passes them to
            /// LocationType_GetUpdatedSinceAsync. The DateTime is passed as stored, with no change
            /// to its value or kind.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>> wit(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>(target.LocationType_GetUpdatedSinceAsync(state.Arguments.updatedAt, state.Arguments.include, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads the cutoff time at tuple position 0.
            /// </summary>
            internal global::System.DateTime wiu(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => state.Arguments.updatedAt;
            /// <summary>
            /// Stores the cutoff and marks position 0, because updatedAt is the first field of this
            /// three-field tuple.
            /// </summary>
            internal void wiv(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state, global::System.DateTime value)
            {
                state.Arguments.updatedAt = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads include, which sits at position 1 in this shape.
            /// </summary>
            internal string[]? wix(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => state.Arguments.include;
            /// <summary>
            /// Worked example: filling this state through wiv, wiy and wjb marks positions 0, 1 and
            /// 2 in turn, which covers every field of the three-field tuple.
            /// </summary>
            internal void wiy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }
            /// <summary>
            /// Reads useNoTracking at position 2 of the updated-since tuple.
            /// </summary>
            internal bool wja(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Marks 2, the last position, since updatedAt and include already use 0 and 1.
            /// </summary>
            internal void wjb(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(2);
            }

            /// <summary>
            /// Uses the same (id, include) tuple shape as the location type lookup but calls
            /// Lot_FindByIdAsync and returns a Lot. Its accessors below are separate methods even
            /// though their bodies match wic through wig.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Lot> wjf(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Lot>(target.Lot_FindByIdAsync(state.Arguments.id, state.Arguments.include));
            /// <summary>
            /// Reads the lot id at position 0.
            /// </summary>
            internal global::System.Guid wjg(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.id;
            /// <summary>
            /// Stores the lot id and marks 0. include is left as it was.
            /// </summary>
            internal void wjh(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, global::System.Guid value)
            {
                state.Arguments.id = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads include at position 1 of the lot lookup state.
            /// </summary>
            internal string[]? wjj(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.include;
            /// <summary>
            /// Stores include and marks 1, matching its place after id.
            /// </summary>
            internal void wjk(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Hands the ids sequence to Lot_GetByIdsAsync as the same reference. Nothing here
            /// enumerates it, so a lazily built sequence is still unenumerated when the hub
            /// receives it.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>> wjo(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> ids, string[]? include)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>(target.Lot_GetByIdsAsync(state.Arguments.ids, state.Arguments.include));
            /// <summary>
            /// Returns the stored sequence reference, not a copy.
            /// </summary>
            internal global::System.Collections.Generic.IEnumerable<global::System.Guid> wjp(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> ids, string[]? include)> state)
                => state.Arguments.ids;
            /// <summary>
            /// Stores the caller's sequence reference without copying it and marks position 0.
            /// Later changes to that collection are what the hub sees.
            /// </summary>
            internal void wjq(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> ids, string[]? include)> state, global::System.Collections.Generic.IEnumerable<global::System.Guid> value)
            {
                state.Arguments.ids = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads include at position 1 of the (ids, include) tuple.
            /// </summary>
            internal string[]? wjs(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> ids, string[]? include)> state)
                => state.Arguments.include;
            /// <summary>
            /// Marks 1, because include follows ids in this tuple.
            /// </summary>
            internal void wjt(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> ids, string[]? include)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Passes query, lotFilter, include and useNoTracking to Lot_GetAllAsync in declaration
            /// order. lotFilter is nullable in this tuple, so a null filter reaches the hub
            /// unchanged.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>> wjx(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>(target.Lot_GetAllAsync(state.Arguments.query, state.Arguments.lotFilter, state.Arguments.include, state.Arguments.useNoTracking));
            /// <summary>
            /// query is declared as a non-nullable string, but this getter does no null check. It
            /// returns whatever was stored.
            /// </summary>
            internal string wjy(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.query;
            /// <summary>
            /// Stores the query text and marks position 0.
            /// </summary>
            internal void wjz(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, string value)
            {
                state.Arguments.query = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads the nullable filter at position 1.
            /// </summary>
            internal global::Shared.Common.Filters.LotFilter? wkb(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.lotFilter;
            /// <summary>
            /// Stores the filter, null included, and marks 1.
            /// </summary>
            internal void wkc(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, global::Shared.Common.Filters.LotFilter? value)
            {
                state.Arguments.lotFilter = value;
                state.MarkArgumentSet(1);
            }
            /// <summary>
            /// Reads include, which is third in this four-field tuple.
            /// </summary>
            internal string[]? wke(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.include;
            /// <summary>
            /// Marks 2. In the two-field and three-field shapes above, include marks 0 or 1, so the
            /// index follows each tuple's own layout.
            /// </summary>
            internal void wkf(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(2);
            }
            /// <summary>
            /// Reads the tracking flag at the last position of the lot query tuple.
            /// </summary>
            internal bool wkh(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Worked example: in this tuple the indexes run query 0, lotFilter 1, include 2 and
            /// useNoTracking 3, so this setter marks 3 while the two-field useNoTracking setters
            /// mark 1.
            /// </summary>
            internal void wki(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(3);
            }

            /// <summary>
            /// Returns a ValueTask&lt;DateTime?&gt;, so a null result from
            /// Lot_GetLastUpdatedAtAsync comes back as null. In this tuple lotFilter is declared
            /// non-nullable, unlike the query and updated-since tuples.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.DateTime?> wkm(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.LotFilter lotFilter, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.DateTime?>(target.Lot_GetLastUpdatedAtAsync(state.Arguments.lotFilter, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads the non-nullable filter at position 0. No null check is made on the stored
            /// value.
            /// </summary>
            internal global::Shared.Common.Filters.LotFilter wkn(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.LotFilter lotFilter, bool useNoTracking)> state)
                => state.Arguments.lotFilter;
            /// <summary>
            /// Stores the filter and marks 0. The filter is the first field here because this tuple
            /// has no query or cutoff.
            /// </summary>
            internal void wko(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.LotFilter lotFilter, bool useNoTracking)> state, global::Shared.Common.Filters.LotFilter value)
            {
                state.Arguments.lotFilter = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads the tracking flag at position 1.
            /// </summary>
            internal bool wkq(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.LotFilter lotFilter, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Stores the flag and marks 1, the last of the two positions.
            /// </summary>
            internal void wkr(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.LotFilter lotFilter, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Combines the updated-since cutoff with the nullable lot filter. All four tuple
            /// fields are passed to Lot_GetUpdatedSinceAsync in declaration order.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>> wkv(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>(target.Lot_GetUpdatedSinceAsync(state.Arguments.updatedAt, state.Arguments.lotFilter, state.Arguments.include, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads the cutoff at position 0.
            /// </summary>
            internal global::System.DateTime wkw(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.updatedAt;
            /// <summary>
            /// Stores the cutoff and marks 0.
            /// </summary>
            internal void wkx(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, global::System.DateTime value)
            {
                state.Arguments.updatedAt = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads the nullable filter, which is second in this tuple.
            /// </summary>
            internal global::Shared.Common.Filters.LotFilter? wkz(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.lotFilter;
            /// <summary>
            /// Marks 1 for lotFilter. In the last-updated tuple the same field marks 0, because it
            /// comes first there.
            /// </summary>
            internal void wla(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, global::Shared.Common.Filters.LotFilter? value)
            {
                state.Arguments.lotFilter = value;
                state.MarkArgumentSet(1);
            }
            /// <summary>
            /// Reads include at position 2.
            /// </summary>
            internal string[]? wlc(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.include;
            /// <summary>
            /// Stores include and marks 2.
            /// </summary>
            internal void wld(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(2);
            }
            /// <summary>
            /// Reads useNoTracking at position 3.
            /// </summary>
            internal bool wlf(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Marks 3, the final position of this four-field tuple.
            /// </summary>
            internal void wlg(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, global::Shared.Common.Filters.LotFilter? lotFilter, string[]? include, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(3);
            }

            /// <summary>
            /// Passes pageNumber, pageSize, searchString and include to Lot_GetPaginatedAsync and
            /// wraps the PaginatedResult&lt;Lot&gt;. No range check is made on the two ints here,
            /// so zero or negative values are passed on unchanged.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Lot>> wlk(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state)
                => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Lot>>(target.Lot_GetPaginatedAsync(state.Arguments.pageNumber, state.Arguments.pageSize, state.Arguments.searchString, state.Arguments.include));
            /// <summary>
            /// pageNumber is position 0 and pageSize is position 1. Both are int, so calling the
            /// wrong setter would compile and quietly swap the values.
            /// </summary>
            internal int wll(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state)
                => state.Arguments.pageNumber;
            /// <summary>
            /// Stores the page number and marks 0.
            /// </summary>
            internal void wlm(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state, int value)
            {
                state.Arguments.pageNumber = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads pageSize at position 1.
            /// </summary>
            internal int wlo(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state)
                => state.Arguments.pageSize;
            /// <summary>
            /// Stores the page size and marks 1.
            /// </summary>
            internal void wlp(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state, int value)
            {
                state.Arguments.pageSize = value;
                state.MarkArgumentSet(1);
            }
            /// <summary>
            /// searchString is declared non-nullable, but no null or empty check is made before it
            /// is returned.
            /// </summary>
            internal string wlr(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state)
                => state.Arguments.searchString;
            /// <summary>
            /// Stores the search text and marks 2.
            /// </summary>
            internal void wls(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state, string value)
            {
                state.Arguments.searchString = value;
                state.MarkArgumentSet(2);
            }
            /// <summary>
            /// Reads include, the last field of the paging tuple.
            /// </summary>
            internal string[]? wlu(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state)
                => state.Arguments.include;
            /// <summary>
            /// Marks 3 for include, because it follows the two ints and the search text.
            /// </summary>
            internal void wlv(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string searchString, string[]? include)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(3);
            }

            /// <summary>
            /// Passes the single Lot held as Arguments to Lot_SaveAsync and wraps the Guid it
            /// returns.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> wlz(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Lot> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.Lot_SaveAsync(state.Arguments));
            /// <summary>
            /// Returns the Lot reference held as the whole argument.
            /// </summary>
            internal global::Shared.Common.Entities.Lot wma(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Lot> state)
                => state.Arguments;
            /// <summary>
            /// Replaces the whole argument with the new Lot and marks 0.
            /// </summary>
            internal void wmb(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Lot> state, global::Shared.Common.Entities.Lot value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            /// <summary>
            /// The whole List&lt;Lot&gt; is the single argument. Its reference is passed to
            /// Lot_SyncManyAsync without copying, and the returned list is wrapped in a ValueTask.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>> wmf(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>(target.Lot_SyncManyAsync(state.Arguments));
            /// <summary>
            /// Returns the stored list reference. Changes made through it affect the list the
            /// invoker will pass.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot> wmg(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>> state)
                => state.Arguments;
            /// <summary>
            /// Stores the list reference and marks position 0.
            /// </summary>
            internal void wmh(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>> state, global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot> value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            /// <summary>
            /// Looks up a LotType by id through LotType_FindByIdAsync, using the same (id, include)
            /// layout as the location type and lot lookups.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.LotType> wml(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.LotType>(target.LotType_FindByIdAsync(state.Arguments.id, state.Arguments.include));
            /// <summary>
            /// Reads the id at position 0.
            /// </summary>
            internal global::System.Guid wmm(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.id;
            /// <summary>
            /// Stores the id and marks 0.
            /// </summary>
            internal void wmn(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, global::System.Guid value)
            {
                state.Arguments.id = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads include at position 1.
            /// </summary>
            internal string[]? wmp(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.include;
            /// <summary>
            /// Stores include and marks 1, because it follows id.
            /// </summary>
            internal void wmq(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Has the same (include, useNoTracking) layout as the location type list call, but
            /// calls LotType_GetAllAsync.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LotType>> wmu(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LotType>>(target.LotType_GetAllAsync(state.Arguments.include, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads include, which is first in this tuple.
            /// </summary>
            internal string[]? wmv(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state)
                => state.Arguments.include;
            /// <summary>
            /// Marks 0 for include, because this tuple has no id before it.
            /// </summary>
            internal void wmw(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads the tracking flag at position 1.
            /// </summary>
            internal bool wmy(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Stores the flag and marks 1.
            /// </summary>
            internal void wmz(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? include, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Passes the cutoff, include and tracking flag to LotType_GetUpdatedSinceAsync in
            /// declaration order.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LotType>> wnd(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.LotType>>(target.LotType_GetUpdatedSinceAsync(state.Arguments.updatedAt, state.Arguments.include, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads the cutoff at position 0.
            /// </summary>
            internal global::System.DateTime wne(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => state.Arguments.updatedAt;
            /// <summary>
            /// Stores the cutoff and marks 0.
            /// </summary>
            internal void wnf(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state, global::System.DateTime value)
            {
                state.Arguments.updatedAt = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads include at position 1.
            /// </summary>
            internal string[]? wnh(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => state.Arguments.include;
            /// <summary>
            /// Stores include and marks 1.
            /// </summary>
            internal void wni(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }
            /// <summary>
            /// Reads the tracking flag at position 2.
            /// </summary>
            internal bool wnk(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Marks 2, the last of the three positions.
            /// </summary>
            internal void wnl(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAt, string[]? include, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(2);
            }

            /// <summary>
            /// Looks up an OfflineShipment by id and include through OfflineShipment_FindByIdAsync.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.OfflineShipment> wnp(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.OfflineShipment>(target.OfflineShipment_FindByIdAsync(state.Arguments.id, state.Arguments.include));
            /// <summary>
            /// Reads the shipment id at position 0.
            /// </summary>
            internal global::System.Guid wnq(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.id;
            /// <summary>
            /// Stores the id and marks 0.
            /// </summary>
            internal void wnr(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, global::System.Guid value)
            {
                state.Arguments.id = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads include at position 1.
            /// </summary>
            internal string[]? wnt(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state)
                => state.Arguments.include;
            /// <summary>
            /// Stores include and marks 1.
            /// </summary>
            internal void wnu(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? include)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Looks up a shipment by barcode. barcode is at position 0 and include at position 1,
            /// and both are passed to OfflineShipment_FindByBarcodeAsync.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.OfflineShipment> wny(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string barcode, string[]? include)> state)
                => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.OfflineShipment>(target.OfflineShipment_FindByBarcodeAsync(state.Arguments.barcode, state.Arguments.include));
            /// <summary>
            /// barcode is a non-nullable string, and this getter returns it without any check.
            /// </summary>
            internal string wnz(ref global::PolyType.SourceGenModel.SmallArgumentState<(string barcode, string[]? include)> state)
                => state.Arguments.barcode;
            /// <summary>
            /// Stores the barcode and marks 0.
            /// </summary>
            internal void woa(ref global::PolyType.SourceGenModel.SmallArgumentState<(string barcode, string[]? include)> state, string value)
            {
                state.Arguments.barcode = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads include at position 1 of the barcode tuple.
            /// </summary>
            internal string[]? woc(ref global::PolyType.SourceGenModel.SmallArgumentState<(string barcode, string[]? include)> state)
                => state.Arguments.include;
            /// <summary>
            /// Stores include and marks 1.
            /// </summary>
            internal void wod(ref global::PolyType.SourceGenModel.SmallArgumentState<(string barcode, string[]? include)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Passes query, the nullable baseFilter, include and useNoTracking to
            /// OfflineShipment_GetAllAsync. This mirrors the lot query, but the filter field is
            /// named baseFilter and has the shipment filter type.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipment>> woh(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipment>>(target.OfflineShipment_GetAllAsync(state.Arguments.query, state.Arguments.baseFilter, state.Arguments.include, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads the query text at position 0.
            /// </summary>
            internal string woi(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.query;
            /// <summary>
            /// Stores the query and marks 0.
            /// </summary>
            internal void woj(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state, string value)
            {
                state.Arguments.query = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads the nullable shipment filter at position 1.
            /// </summary>
            internal global::Shared.Common.Filters.OfflineShipmentFilter? wol(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.baseFilter;
            /// <summary>
            /// Stores the filter, null included, and marks 1.
            /// </summary>
            internal void wom(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state, global::Shared.Common.Filters.OfflineShipmentFilter? value)
            {
                state.Arguments.baseFilter = value;
                state.MarkArgumentSet(1);
            }
            /// <summary>
            /// Reads include at position 2.
            /// </summary>
            internal string[]? woo(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.include;
            /// <summary>
            /// Stores include and marks 2.
            /// </summary>
            internal void wop(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state, string[]? value)
            {
                state.Arguments.include = value;
                state.MarkArgumentSet(2);
            }
            /// <summary>
            /// Reads the tracking flag at position 3.
            /// </summary>
            internal bool wor(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Marks 3, the last of the four positions.
            /// </summary>
            internal void wos(ref global::PolyType.SourceGenModel.SmallArgumentState<(string query, global::Shared.Common.Filters.OfflineShipmentFilter? baseFilter, string[]? include, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(3);
            }

            /// <summary>
            /// Returns a ValueTask&lt;int&gt; holding the count from OfflineShipment_GetCountAsync.
            /// Here baseFilter is declared non-nullable, unlike in the shipment query tuple.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<int> wow(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter baseFilter, bool useNoTracking)> state)
                => new global::System.Threading.Tasks.ValueTask<int>(target.OfflineShipment_GetCountAsync(state.Arguments.baseFilter, state.Arguments.useNoTracking));
            /// <summary>
            /// Reads the filter at position 0 with no null check.
            /// </summary>
            internal global::Shared.Common.Filters.OfflineShipmentFilter wox(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter baseFilter, bool useNoTracking)> state)
                => state.Arguments.baseFilter;
            /// <summary>
            /// Stores the filter and marks 0.
            /// </summary>
            internal void woy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter baseFilter, bool useNoTracking)> state, global::Shared.Common.Filters.OfflineShipmentFilter value)
            {
                state.Arguments.baseFilter = value;
                state.MarkArgumentSet(0);
            }
            /// <summary>
            /// Reads the tracking flag at position 1.
            /// </summary>
            internal bool wpa(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter baseFilter, bool useNoTracking)> state)
                => state.Arguments.useNoTracking;
            /// <summary>
            /// Stores the flag and marks 1.
            /// </summary>
            internal void wpb(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter baseFilter, bool useNoTracking)> state, bool value)
            {
                state.Arguments.useNoTracking = value;
                state.MarkArgumentSet(1);
            }

            /// <summary>
            /// Passes the single OfflineShipment held as Arguments to OfflineShipment_SaveAsync and
            /// wraps the Guid it returns.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> wpf(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.OfflineShipment> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.OfflineShipment_SaveAsync(state.Arguments));
            /// <summary>
            /// Returns the shipment held as the whole argument.
            /// </summary>
            internal global::Shared.Common.Entities.OfflineShipment wpg(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.OfflineShipment> state)
                => state.Arguments;
            /// <summary>
            /// Replaces the shipment and marks position 0.
            /// </summary>
            internal void wph(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.OfflineShipment> state, global::Shared.Common.Entities.OfflineShipment value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            /// <summary>
            /// Passes product, quantityInThousands and locationId by position to
            /// PackagingMaterial_GetPackagingMaterialStockAsync and wraps the resulting list. The
            /// decimal quantity is passed exactly as stored, with no scaling or rounding here.
            /// </summary>
            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Models.PackagingMaterialStockModel>> wpl(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.PackSpecProduct product, decimal quantityInThousands, global::System.Guid locationId)> state)
                => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Models.PackagingMaterialStockModel>>(target.PackagingMaterial_GetPackagingMaterialStockAsync(state.Arguments.product, state.Arguments.quantityInThousands, state.Arguments.locationId));
        }
    }
}
