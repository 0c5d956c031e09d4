/*
 * Contract for creating an OpenIddict application from form input.
 */
namespace Ixtetor.Galralin.OpenIddict.Pro.Applications;

public interface IApplicationsAppService
{
    Task CreateAsync(CreateApplicationInput input);
}
