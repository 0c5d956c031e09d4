// Stand-in for the Galralin framework.
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Theme.Shared.Pages.Shared.Components.GalralinPageToolbar;

public class GalralinPageToolbarOptions : Dictionary<string, Dictionary<string, string>>;

public class GalralinPageToolbarViewComponent : ViewComponent
{
    protected GalralinPageToolbarOptions Options { get; }

    public GalralinPageToolbarViewComponent(GalralinPageToolbarOptions options)
    {
        Options = options;
    }

    public virtual IViewComponentResult Invoke(string pageName)
    {
        var html = new HtmlContentBuilder();
        foreach (var (name, text) in Options.GetValueOrDefault(pageName) ?? [])
        {
            html.AppendHtml($"<button type=\"button\" name=\"{name}\">").Append(text).AppendHtml("</button>");
        }
        return new HtmlContentViewComponentResult(html);
    }
}
