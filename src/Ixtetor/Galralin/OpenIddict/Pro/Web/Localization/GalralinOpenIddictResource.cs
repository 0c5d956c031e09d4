/*
 * Empty class declared in the module's localization namespace.
 */
namespace Ixtetor.Galralin.OpenIddict.Localization;

public class GalralinOpenIddictResource
{
}
