/*
 * Finds the one production terminal for a grader id. It loads all terminals with series and
 * template screens included, then keeps fixed-type terminals for that grader whose template has a
 * screen with a code in ProductionMainCodes.
 */
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class TerminalHelperService
{
    private readonly ITerminalService _terminalService;

    public TerminalHelperService(ITerminalService terminalService)
    {
        _terminalService = terminalService;
    }

    public async Task<Terminal> GetMainProductionTerminalAsync(Guid eggGraderId)
    {
        string[] includes = [
        "Series",
        "TerminalTemplate",
        "TerminalTemplate.TerminalTemplateScreens",
        "TerminalTemplate.TerminalTemplateScreens.TerminalScreen"];

        // The includes load the template screens so that the Any test can inspect them. Filtering
        // runs in memory after all terminals are loaded, and a missing template counts as having
        // no screens.
        IEnumerable<Terminal> mainTerminals = (await _terminalService.GetAllAsync(includes: includes))
            .Where(t =>
                t.TerminalTypeId == TerminalType.FixedId &&
                t.EggGraderId == eggGraderId &&
                (t.TerminalTemplate?.TerminalTemplateScreens ?? []).Any(ts =>
                ts.TerminalScreen != null && TerminalScreen.ProductionMainCodes.Contains(ts.TerminalScreen.Code)
            )
        );

        // Exactly one match is required; none or several both throw a plain Exception. Count() and
        // First() each run the deferred Where over the loaded list.
        if (mainTerminals.Count() != 1)
        {
            throw new Exception("Não foi possível deduzir terminal de produção");
        }

        return mainTerminals.First();
    }
}
