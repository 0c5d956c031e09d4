// Stand-in for the Galralin framework.
namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling.TagHelpers;

[HtmlTargetElement("galralin-script")]
[HtmlTargetElement("galralin-script-bundle")]
[HtmlTargetElement("galralin-style-bundle")]
public class GalralinScriptTagHelper : TagHelper
{
    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = context.TagName == "galralin-script" ? "script" : null;
        output.TagMode = TagMode.StartTagAndEndTag;
    }
}

public class GalralinStyleTagHelper : TagHelper
{
    public string Src { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "link";
        output.Attributes.Add("rel", "stylesheet");
        output.Attributes.Add("href", Src);
    }
}
