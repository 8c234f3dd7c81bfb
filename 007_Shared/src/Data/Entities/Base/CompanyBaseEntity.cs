using Shared.Common.Entities;

namespace Data.Entities.Base;

/// <summary>
/// Base of entities owned by the company that runs the packing centre; it adds nothing to
/// BaseDbEntity, as there is a single company (see Company).
/// </summary>
public class CompanyBaseEntity : BaseDbEntity;
