/*
 * Razor page model for the applications index page; it keeps the applications app service given by
 * the constructor, and its empty GET handler does no work before rendering.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Ixtetor.Galralin.OpenIddict.Pro.Applications;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.RazorPages;

namespace Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

public class IndexModel : GalralinPageModel
{
    /// <summary>
    /// Protected and get-only, so derived page models can use the service but cannot replace it
    /// after construction.
    /// </summary>
    protected IApplicationsAppService ApplicationsAppService { get; }
    
    public IndexModel(IApplicationsAppService applicationsAppService)
    {
        ApplicationsAppService = applicationsAppService;
    }

    public void OnGet()
    {
    }
}
