/*
 * Named terminal template that owns an optional list of TerminalTemplateScreens.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class TerminalTemplate : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;

    public List<TerminalTemplateScreen>? TerminalTemplateScreens { get; set; }
}
