// Stand-in for the Galralin framework.
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Theme.Shared.Pages.Shared.Components.GalralinPageSearchBox;

public class GalralinPageSearchBoxViewComponent : ViewComponent
{
    public virtual IViewComponentResult Invoke() => new HtmlContentViewComponentResult(new HtmlString("<input type=\"search\" name=\"Filter\">"));
}
