/*
 * Maps the location type entity with only the base configuration.
 */
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

class LocationTypeConfiguration : BaseEntityConfiguration<LocationType>
{
}
