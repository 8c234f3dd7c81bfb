/*
 * Maps the handling unit type entity with only the base configuration.
 */
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

class HandlingUnitTypeConfiguration : BaseEntityConfiguration<HandlingUnitType>
{
}
