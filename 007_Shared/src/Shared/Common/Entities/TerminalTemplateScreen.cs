/*
 * Links a terminal template to a terminal screen, with SortOrder giving the screen's position.
 */
namespace Shared.Common.Entities;


public class TerminalTemplateScreen : BaseDbEntity
{
    #region Properties

    public Guid? TerminalTemplateId { get; set; }

    public Guid? TerminalScreenId { get; set; }
    public int SortOrder { get; set; }

    public TerminalScreen TerminalScreen { get; set; }
    #endregion Properties
}
