/*
 * Turns a create-application form into an OpenIddict application descriptor and stores it through
 * the application manager. Each flow flag that is set adds a fixed group of grant-type, endpoint
 * and response-type permissions. Permissions is a set, so an entry shared by several flags, such
 * as the token endpoint, is stored once. Free-text lists for extension grants and URIs are split
 * by Split before they are prefixed or parsed. Invalid input comes back as an exception from the
 * manager's CreateAsync, which the create page catches.
 */
using System.Text.Json;
using OpenIddict.Abstractions;
using static OpenIddict.Abstractions.OpenIddictConstants.Permissions;

namespace Ixtetor.Galralin.OpenIddict.Pro.Applications;

public class ApplicationsAppService : IApplicationsAppService
{
    protected IOpenIddictApplicationManager ApplicationManager { get; }

    public ApplicationsAppService(IOpenIddictApplicationManager applicationManager)
    {
        ApplicationManager = applicationManager;
    }

    public virtual async Task CreateAsync(CreateApplicationInput input)
    {
        var application = new OpenIddictApplicationDescriptor { ApplicationType = input.ApplicationType, ClientId = input.ClientId, ClientSecret = input.ClientSecret, ClientType = input.ClientType, ConsentType = input.ConsentType, DisplayName = input.DisplayName };
        // Adds every listed permission only when the flag is set; the hybrid flow, for example,
        // adds both the authorization-code and the implicit grant types.
        void Allow(bool allowed, params IEnumerable<string> permissions)
        {
            if (allowed) application.Permissions.UnionWith(permissions);
        }
        Allow(input.AllowAuthorizationCodeFlow, GrantTypes.AuthorizationCode, Endpoints.Authorization, Endpoints.Token, ResponseTypes.Code);
        Allow(input.AllowImplicitFlow, GrantTypes.Implicit, Endpoints.Authorization, ResponseTypes.IdToken, ResponseTypes.IdTokenToken, ResponseTypes.Token);
        Allow(input.AllowHybridFlow, GrantTypes.AuthorizationCode, GrantTypes.Implicit, Endpoints.Authorization, Endpoints.Token, ResponseTypes.CodeIdToken, ResponseTypes.CodeIdTokenToken, ResponseTypes.CodeToken);
        Allow(input.AllowPasswordFlow, GrantTypes.Password, Endpoints.Token);
        Allow(input.AllowClientCredentialsFlow, GrantTypes.ClientCredentials, Endpoints.Token);
        Allow(input.AllowRefreshTokenFlow, GrantTypes.RefreshToken, Endpoints.Token);
        Allow(input.AllowDeviceAuthorizationEndpoint, GrantTypes.DeviceCode, Endpoints.DeviceAuthorization, Endpoints.Token);
        Allow(input.AllowPushedAuthorizationEndpoint, Endpoints.PushedAuthorization);
        Allow(input.AllowEndSessionEndpoint, Endpoints.EndSession);
        // Extension grant types arrive as free text and get the grant-type prefix, while scopes
        // arrive as a list and get the scope prefix; scope orders becomes scp:orders.
        application.Permissions.UnionWith(Split(input.ExtensionGrantTypes).Select(type => Prefixes.GrantType + type).Concat(input.Scopes.Select(scope => Prefixes.Scope + scope)));
        if (input.ForcePkce) application.Requirements.Add(OpenIddictConstants.Requirements.Features.ProofKeyForCodeExchange);
        if (input.ForcePushedAuthorization) application.Requirements.Add(OpenIddictConstants.Requirements.Features.PushedAuthorizationRequests);
        // Every entry must be an absolute URI: new Uri throws UriFormatException on a relative or
        // malformed one, and the create page answers that with a 400.
        application.RedirectUris.UnionWith(Split(input.RedirectUris).Select(uri => new Uri(uri)));
        application.PostLogoutRedirectUris.UnionWith(Split(input.PostLogoutRedirectUris).Select(uri => new Uri(uri)));
        application.Properties["ClientUri"] = JsonSerializer.SerializeToElement(input.ClientUri);
        application.Properties["LogoUri"] = JsonSerializer.SerializeToElement(input.LogoUri);
        await ApplicationManager.CreateAsync(application);
    }

    /// <summary>
    /// Splits on spaces, commas, carriage returns and line feeds and drops the empty pieces, so
    /// null or blank text gives an empty array and "a, b" gives a and b.
    /// </summary>
    protected static string[] Split(string text) => (text ?? "").Split(" ,\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
}
