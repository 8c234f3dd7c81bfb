using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

[PolyType.GenerateShape(IncludeMethods = PolyType.MethodShapeFlags.PublicInstance)]
public partial interface IApiHub
{
    /// <summary>
    /// Get Paginated list of customer.
    /// </summary>
    /// <returns> A list of customer. </returns>
    [PolyType.MethodShape]
    System.Threading.Tasks.Task<PaginatedResult<Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, string[]? includes = null);

    /// <summary>
    /// Variant of Customer_GetPaginatedAsync that orders by a list of order criteria instead of a
    /// CustomerFilter. The other parameters keep the same meaning. Leaving orderCriteria null falls
    /// back to the default, since every optional parameter is nullable. The criteria are
    /// serializable so they can cross the remote call.
    /// </summary>
    [PolyType.MethodShape]
    System.Threading.Tasks.Task<PaginatedResult<Customer>> Customer_GetPaginated2Async(int pageNumber, int pageSize, string? search = null, System.Collections.Generic.List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Get First customer.
    /// </summary>
    /// <returns> null or a customer. </returns>
    [PolyType.MethodShape]
    System.Threading.Tasks.Task<Customer?> Customer_GetFirstAsync(System.Collections.Generic.List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Get Last customer.
    /// </summary>
    /// <returns> null or a customer. </returns>
    [PolyType.MethodShape]
    System.Threading.Tasks.Task<Customer?> Customer_GetLastAsync(System.Collections.Generic.List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
}
