// Stand-in for the Galralin framework.
using Ixtetor.Galralin.ObjectExtending;
using Microsoft.Extensions.Localization;

namespace Ixtetor.Galralin.Localization;

public static class GalralinLocalizationExtensions
{
    public static string GetLocalizedDisplayName(this ObjectExtensionPropertyInfo property, IStringLocalizerFactory factory) => factory.Create(property.ObjectType)[property.Name];
}
