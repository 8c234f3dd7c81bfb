/*
 * Adds nothing beyond the base configuration for grade rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class EggGradeConfiguration : BaseEntityConfiguration<EggGrade>
{
}
