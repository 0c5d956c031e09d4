// Stand-in for the Galralin framework.
namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal;

public enum GalralinModalSize { ExtraLarge }

[Flags]
public enum GalralinModalButtons { Cancel = 1, Save = 2 }

public class GalralinModalHeaderTagHelper : TagHelper
{
    public string Title { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "h2";
        output.Content.SetContent(Title);
    }
}

public class GalralinModalFooterTagHelper : TagHelper
{
    public GalralinModalButtons Buttons { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "div";
        if (Buttons.HasFlag(GalralinModalButtons.Cancel)) output.Content.AppendHtml("<button type=\"button\" name=\"Cancel\">Cancel</button>");
        if (Buttons.HasFlag(GalralinModalButtons.Save)) output.Content.AppendHtml("<button type=\"submit\">Save</button>");
    }
}
