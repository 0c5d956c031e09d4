/*
 * Page model behind the create-application modal. A GET fills Scopes with the names of all stored
 * scopes so the form can offer them. The select lists fix which application, client and consent
 * types can be chosen. A POST passes the bound form to IApplicationsAppService and answers 204 on
 * success. It answers 400 with a readable message when OpenIddict validation or URI parsing fails.
 */
using Ixtetor.Galralin.OpenIddict.Pro.Applications;
using Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Shared;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using OpenIddict.Abstractions;

namespace Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

public class CreateModal : OpenIddictPageModel
{
    /// <summary>
    /// Filled from form fields named Application.ClientId, Application.Scopes and so on, and by
    /// default only on POST.
    /// </summary>
    [BindProperty]
    public ApplicationCreateModalView Application { get; set; } = new();

    public SelectList ApplicationTypes { get; } = new(new[] { OpenIddictConstants.ApplicationTypes.Web, OpenIddictConstants.ApplicationTypes.Native });

    public SelectList ClientTypes { get; } = new(new[] { OpenIddictConstants.ClientTypes.Confidential, OpenIddictConstants.ClientTypes.Public });

    public SelectList ConsentTypes { get; } = new(new[] { OpenIddictConstants.ConsentTypes.Explicit, OpenIddictConstants.ConsentTypes.External, OpenIddictConstants.ConsentTypes.Implicit, OpenIddictConstants.ConsentTypes.Systematic });

    public List<OpenIddictScopeDescriptor> Scopes { get; } = new();

    protected IApplicationsAppService ApplicationsAppService { get; }

    protected IOpenIddictScopeManager ScopeManager { get; }

    public CreateModal(IApplicationsAppService applicationsAppService, IOpenIddictScopeManager scopeManager)
    {
        ApplicationsAppService = applicationsAppService;
        ScopeManager = scopeManager;
    }

    public virtual async Task OnGetAsync()
    {
        await foreach (var scope in ScopeManager.ListAsync())
        {
            // Only the name is copied into each descriptor.
            Scopes.Add(new() { Name = await ScopeManager.GetNameAsync(scope) });
        }
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        try
        {
            await ApplicationsAppService.CreateAsync(Application);
            return new NoContentResult();
        }
        catch (OpenIddictExceptions.ValidationException exception)
        {
            // Puts each validation error on its own line, so a missing client ID yields a message
            // that mentions the client identifier.
            return BadRequest(string.Join("\n", exception.Results.Select(result => result.ErrorMessage)));
        }
        catch (UriFormatException exception)
        {
            return BadRequest(exception.Message);
        }
    }
}

public class ApplicationCreateModalView : CreateApplicationInput
{
}
