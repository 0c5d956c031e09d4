/*
 * Integration tests that boot the real app in memory. xUnit creates a new class instance for each
 * test, so every test points SQLite at its own fresh temp file and stored applications and scopes
 * do not leak between tests. Helpers fetch pages under /OpenIddict, resolve services from a new
 * scope and post the create form the way a browser would. The tests cover page layout, the modal's
 * scope and extension-property fields, the permissions stored for chosen flags, and the 400 answer
 * to invalid input.
 */
using System.Net;
using Ixtetor.Galralin.ObjectExtending;
using Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using OpenIddict.Abstractions;
using Xunit;

namespace Ixtetor.Galralin.OpenIddict.Pro.Web.Tests;

public class PagesTests
{
    private readonly WebApplicationFactory<Program> _factory = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(builder => builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()));

    /// <summary>
    /// Resolves from a new scope, so scoped services such as the OpenIddict managers can be used
    /// outside a request.
    /// </summary>
    private T Get<T>() => _factory.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    private Task<string> PageAsync(string page) => _factory.CreateClient().GetStringAsync("/OpenIddict/" + page);

    private async Task<HttpResponseMessage> CreateAsync(string form)
    {
        var client = _factory.CreateClient();
        // Reads the antiforgery token from the modal's hidden input; the post must use the same
        // client, whose cookie pairs with this token.
        var token = (await client.GetStringAsync("/OpenIddict/Applications/CreateModal")).Split("Token\" type=\"hidden\" value=\"")[1].Split('"')[0];
        // Prefixes every field to match the bound property: ClientId=x&Scopes=y becomes
        // Application.ClientId=x&Application.Scopes=y.
        var body = $"__RequestVerificationToken={token}&Application.{form.Replace("&", "&Application.")}";
        return await client.PostAsync("/OpenIddict/Applications/CreateModal", new StringContent(body, null, "application/x-www-form-urlencoded"));
    }

    [Theory]
    [InlineData("Applications")]
    [InlineData("Scopes")]
    public async Task Page_renders_in_the_layout(string page)
    {
        var html = await PageAsync(page);
        Assert.Contains($"<title>{page}</title>", html);
        Assert.Contains("type=\"search\"", html);
        Assert.Contains($"<table id=\"{page}Table\"", html);
        Assert.Contains($"<script src=\"/Pages/OpenIddict/{page}/index.js\">", html);
        Assert.Equal(page == "Applications", html.Contains("name=\"CreateApplication\">New application</button>"));
    }

    [Fact]
    public async Task Modal_shows_stored_scopes_and_registered_extension_properties()
    {
        await Get<IOpenIddictScopeManager>().CreateAsync(new OpenIddictScopeDescriptor { Name = "orders" });
        // The property must be registered before the page is requested, because ExtensibleObject
        // fills ExtraProperties in its constructor.
        ObjectExtensionManager.Instance.AddOrUpdateProperty<ApplicationCreateModalView>("Department", typeof(string));
        var html = await PageAsync("Applications/CreateModal");
        Assert.Contains("name=\"Application.Scopes\" value=\"orders\"", html);
        Assert.Contains("name=\"Application.ExtraProperties[Department]\"", html);
    }

    [Fact]
    public async Task Create_stores_the_permissions_of_flags_and_scopes()
    {
        // The + between the two URIs decodes to a space, which Split treats as a separator, giving
        // two redirect URIs.
        var response = await CreateAsync("ClientId=shop&ClientType=public&AllowAuthorizationCodeFlow=true&ForcePkce=true&RedirectUris=https://a.test/+https://b.test/&Scopes=orders");
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var manager = Get<IOpenIddictApplicationManager>();
        var application = await manager.FindByClientIdAsync("shop");
        // Only the authorization-code flag is set, so its four permissions plus the scope are the
        // only ones stored.
        Assert.Equal(["gt:authorization_code", "ept:authorization", "ept:token", "rst:code", "scp:orders"], (await manager.GetPermissionsAsync(application)).ToArray());
        Assert.Equal(["ft:pkce"], (await manager.GetRequirementsAsync(application)).ToArray());
        Assert.Equal(2, (await manager.GetRedirectUrisAsync(application)).Length);
    }

    [Fact]
    public async Task Create_without_a_client_id_answers_400_with_the_reason()
    {
        var response = await CreateAsync("ClientId=&ClientType=public");
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("client identifier", await response.Content.ReadAsStringAsync());
    }
}
