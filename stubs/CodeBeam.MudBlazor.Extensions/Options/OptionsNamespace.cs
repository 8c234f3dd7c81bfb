// Stand-in for CodeBeam.MudBlazor.Extensions, which no registry here serves: 002 imports this namespace but uses nothing from it.
namespace CodeBeam.MudBlazor.Extensions.Options;

internal static class OptionsNamespace
{
}
