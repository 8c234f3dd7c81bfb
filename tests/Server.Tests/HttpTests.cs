/*
 * Drives the running server's plain HTTP endpoints through the fixture's shared HttpClient: the
 * root page, the handheld web page with its stylesheet chain, the login endpoint that returns a
 * signed token, and the update download. The login test creates its user over a hub connection
 * first. The update test writes package files into the server's directory before requesting them.
 * All of this relies on the one server shared by the "server" collection.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Shared.Common.Entities;
using Velopack;

namespace Server.Tests;

/// <summary>
/// The REST side of the running Server: version page, the handheld's page, login endpoint and update download.
/// </summary>
[Collection("server")]
public class HttpTests(ServerFixture server)
{
    [Fact]
    public async Task RootShowsTheVersionPage()
    {
        // The root path answers with a page whose text carries the version, the same 1.0.0 the hub
        // reports in HubAreaTests.
        var page = await server.Http.GetStringAsync("/");

        Assert.Contains("Versão 1.0.0", page);
    }

    [Fact]
    public async Task TheHandheldPageAndTheIconStylesheetItsStylesImportAreServed()
    {
        // Follows the chain in order: the page must link css/app.css, that stylesheet must be
        // served, and the file it imports must be served too.
        Assert.Contains("css/app.css", await server.Http.GetStringAsync("/scan-terminal/"));
        var styles = await server.Http.GetStringAsync("/scan-terminal/css/app.css");
        // Takes the first @import url("...") target and resolves it against /scan-terminal/css/,
        // so an import of icons.css would be fetched from /scan-terminal/css/icons.css.
        var imported = System.Text.RegularExpressions.Regex.Match(styles, @"@import url\(""([^""]+)""\)").Groups[1].Value;

        // The imported sheet is recognised only by its .fa-gear::before rule.
        Assert.Contains(".fa-gear::before", await server.Http.GetStringAsync("/scan-terminal/css/" + imported));
    }

    [Fact]
    public async Task AuthLoginGivesATokenForTheRightPasswordOnly()
    {
        var (client, _) = await server.ConnectAsync();
        // The password is stored as a BCrypt hash, so the endpoint has to verify the plain text
        // against the hash to succeed.
        await client.Hub.User_AddAsync(new User { Username = "joao", Name = "João", Password = BCrypt.Net.BCrypt.HashPassword("certa"), IsActive = true });
        await client.DisconnectAsync();

        var good = await server.Http.PostAsJsonAsync("/Auth/login", new { Username = "joao", Password = "certa" });
        var bad = await server.Http.PostAsJsonAsync("/Auth/login", new { Username = "joao", Password = "errada" });

        Assert.Equal(HttpStatusCode.OK, good.StatusCode);
        var token = await good.Content.ReadAsStringAsync();
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(ServerFixture.JwtSecret));
        // The response body is taken as the raw token and must validate against the fixture's
        // secret used as a symmetric key; issuer and audience checks are switched off.
        var check = await new JsonWebTokenHandler().ValidateTokenAsync(token, new TokenValidationParameters { IssuerSigningKey = key, ValidateIssuer = false, ValidateAudience = false });
        Assert.True(check.IsValid);
        // A wrong password must give 401 rather than a token.
        Assert.Equal(HttpStatusCode.Unauthorized, bad.StatusCode);
    }

    [Fact]
    public async Task UpdateServesTheNewestFullPackageOrFailsWhenThereIsNone()
    {
        // Requested before any package folder exists, so this call must fail; its status is only
        // checked at the end.
        var none = await server.Http.GetAsync("/api/update/BarnEntry");
        var folder = Path.Combine(server.ServerDirectory, "Updates", "BarnEntry");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "BarnEntry-1.0.0-full.nupkg"), "old");
        File.WriteAllText(Path.Combine(folder, "BarnEntry-1.1.0-full.nupkg"), "new");
        // The release feed's file name carries the short OS name Velopack derives from the running
        // system.
        var channel = VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs);
        // Both packages are listed in the feed; the file name in Content-Disposition and the body
        // "new" prove the 1.1.0 file was the one served.
        File.WriteAllText(Path.Combine(folder, $"releases.{channel}.json"), """
            {"Assets":[
              {"PackageId":"BarnEntry","Version":"1.1.0","Type":"Full","FileName":"BarnEntry-1.1.0-full.nupkg","SHA1":"","SHA256":"","Size":3},
              {"PackageId":"BarnEntry","Version":"1.0.0","Type":"Full","FileName":"BarnEntry-1.0.0-full.nupkg","SHA1":"","SHA256":"","Size":3}]}
            """);

        var newest = await server.Http.GetAsync("/api/update/BarnEntry");

        Assert.False(none.IsSuccessStatusCode);
        Assert.Equal(HttpStatusCode.OK, newest.StatusCode);
        Assert.Equal("BarnEntry-1.1.0-full.nupkg", newest.Content.Headers.ContentDisposition!.FileName);
        Assert.Equal("new", await newest.Content.ReadAsStringAsync());
    }
}
