/*
 * Registers the egg grader type entity with only the shared base configuration.
 */
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

#pragma warning disable S101 // Use PascalCase appropriately
class EggGraderTypeConfiguration : BaseEntityConfiguration<EggGraderType>
#pragma warning restore S101 // Use PascalCase appropriately
{
}
