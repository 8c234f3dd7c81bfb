/*
 * Adds no rules, so status rows use only the base configuration.
 */
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class DocumentStatusConfiguration : BaseEntityConfiguration<DocumentStatus>
{
}
