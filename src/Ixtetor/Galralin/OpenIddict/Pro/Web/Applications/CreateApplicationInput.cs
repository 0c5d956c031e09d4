/*
 * Carries the raw create-application form: strings for the application, client and consent types,
 * one flag per flow or requirement, and free-text fields that CreateAsync splits into lists.
 */
using Ixtetor.Galralin.ObjectExtending;

namespace Ixtetor.Galralin.OpenIddict.Pro.Applications;

public class CreateApplicationInput : ExtensibleObject
{
    public string ApplicationType { get; set; }
    public string ClientId { get; set; }
    public string DisplayName { get; set; }
    public string ClientUri { get; set; }
    public string LogoUri { get; set; }
    public string ClientType { get; set; }
    public string ClientSecret { get; set; }
    public bool AllowAuthorizationCodeFlow { get; set; }
    public bool AllowImplicitFlow { get; set; }
    public bool AllowHybridFlow { get; set; }
    public bool AllowPasswordFlow { get; set; }
    public bool AllowClientCredentialsFlow { get; set; }
    public bool AllowRefreshTokenFlow { get; set; }
    public bool AllowDeviceAuthorizationEndpoint { get; set; }
    public bool ForcePkce { get; set; }
    public bool AllowPushedAuthorizationEndpoint { get; set; }
    public bool ForcePushedAuthorization { get; set; }
    /// <summary>
    /// ExtensionGrantTypes, RedirectUris and PostLogoutRedirectUris may each hold several entries
    /// separated by spaces, commas or line breaks.
    /// </summary>
    public string ExtensionGrantTypes { get; set; }
    public string RedirectUris { get; set; }
    public bool AllowEndSessionEndpoint { get; set; }
    public string PostLogoutRedirectUris { get; set; }
    public string ConsentType { get; set; }
    /// <summary>
    /// Starts empty rather than null, because CreateAsync enumerates it without a null check.
    /// </summary>
    public List<string> Scopes { get; set; } = new();
}
