/*
 * Shared abstract base page model for the OpenIddict Razor pages; it adds nothing to
 * GalralinPageModel.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.RazorPages;

namespace Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Shared;

public abstract class OpenIddictPageModel : GalralinPageModel
{
}
