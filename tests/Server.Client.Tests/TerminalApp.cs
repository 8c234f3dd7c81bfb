using System.Text.Json;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Server.Client.Services;
using Server.Tests;
using Shared.DI.Infrastructure;

namespace Server.Client.Tests;

/// <summary>
/// The scanning terminal rendered by bUnit with the services Program.Main registers (its own
/// Program.ConfigureServices), its page at http://127.0.0.1:PORT/scan-terminal/ of the test's Server
/// and its browser storage in memory.
/// </summary>
public sealed class TerminalApp : BunitContext
{
    public TerminalApp(ServerFixture server)
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        Program.ConfigureServices(Services);
        Services.AddSingleton<NavigationManager>(new PageNavigation($"http://127.0.0.1:{server.Port}/scan-terminal/"));
        ServiceLocator.ServiceProvider = Services;
    }

    /// <summary>
    /// What the browser's localStorage holds under the key before the app starts.
    /// </summary>
    public void Store(string key, object value) => JSInterop.Setup<string>("localStorage.getItem", key).SetResult(JsonSerializer.Serialize(value));

    /// <summary>
    /// The last value the app wrote to localStorage under the key.
    /// </summary>
    public string? Stored(string key) => JSInterop.Invocations["localStorage.setItem"].LastOrDefault(i => Equals(i.Arguments[0], key)).Arguments?[1] as string;

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>
    /// The app's router rendered with the terminal already in the browser's storage.
    /// </summary>
    public IRenderedComponent<IComponent> Start(Guid terminalId)
    {
        Store("terminalId", terminalId);
        return (IRenderedComponent<IComponent>)(object)Render<Routes>();
    }

    /// <summary>
    /// Once the home has loaded, goes to the route and waits until the page shows the text, and no error.
    /// </summary>
    public void GoTo(IRenderedComponent<IComponent> page, string route, string shows)
    {
        Until(page, m => m.Contains("Movimentos Internos"));
        page.InvokeAsync(() => Get<NavigationManager>().NavigateTo("/scan-terminal/" + route));
        Until(page, m => m.Contains(shows));
        Assert.DoesNotContain("Erro", page.Markup);
    }

    /// <summary>
    /// A code read by the scanner, as the layout hands it to the open page.
    /// </summary>
    public Task Scan(IRenderedComponent<IComponent> page, string code) => page.InvokeAsync(() => Get<LayoutService>().BroadcastTextInput(code));

    /// <summary>
    /// Waits until the rendered markup satisfies the check (the app awaits the Server on its own).
    /// </summary>
    public static void Until(IRenderedComponent<IComponent> app, Func<string, bool> check, int seconds = 20)
        => app.WaitForAssertion(() => Assert.True(check(app.Markup), Text(app.Markup)), TimeSpan.FromSeconds(seconds));

    private static string Text(string markup)
        => System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(markup, "(?s)<style.*?</style>|<[^>]+>", " "), @"\s+", " ");

    /// <summary>
    /// The page address the app reads its Server's host and port from.
    /// </summary>
    private sealed class PageNavigation : NavigationManager
    {
        public PageNavigation(string baseUri) => Initialize(baseUri, baseUri);

        protected override void NavigateToCore(string uri, NavigationOptions options)
        {
            Uri = ToAbsoluteUri(uri).ToString();
            NotifyLocationChanged(false);
        }
    }
}
