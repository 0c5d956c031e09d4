// Stand-in for the Galralin framework.
namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Card;

[HtmlTargetElement("galralin-card")]
[HtmlTargetElement("galralin-card-body")]
[HtmlTargetElement("galralin-row")]
[HtmlTargetElement("galralin-column")]
[HtmlTargetElement("galralin-modal")]
[HtmlTargetElement("galralin-modal-body")]
public class GalralinDivTagHelper : TagHelper
{
    public override void Process(TagHelperContext context, TagHelperOutput output) => output.TagName = "div";
}
