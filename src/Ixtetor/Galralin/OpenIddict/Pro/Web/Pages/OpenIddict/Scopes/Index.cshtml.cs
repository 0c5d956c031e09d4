/*
 * Page model whose GET handler renders the scopes index page directly.
 */
using System.Threading.Tasks;
using Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Shared;
using Microsoft.AspNetCore.Mvc;

namespace Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Scopes;

public class IndexModel : OpenIddictPageModel
{
    public virtual Task<IActionResult> OnGetAsync()
    {
        // Page() is synchronous, so it is wrapped in a completed task.
        return Task.FromResult<IActionResult>(Page());
    }
}
