/*
 * Version record with a number, release date and description. Applied starts false, and
 * VersionNumber is kept as plain text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class VersionInfo : BaseDbEntity
{
    #region Properties

    public string VersionNumber { get; set; } = string.Empty;
    public DateOnly ReleaseDate { get; set; }
    public bool Applied { get; set; } = false;
    public string Description { get; set; } = string.Empty;

    #endregion Properties
}
