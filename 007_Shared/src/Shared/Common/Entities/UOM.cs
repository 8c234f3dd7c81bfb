/*
 * Unit of measure entity that declares no members of its own.
 */
using Data.Entities.Base;

namespace Shared.Common.Entities;

public class UOM : CompanyBaseEntity;
