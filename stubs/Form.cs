// Stand-in for the Galralin framework.
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public class GalralinInputTagHelper(IHtmlGenerator generator) : InputTagHelper(generator)
{
    public string Label { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "input";
        base.Process(context, output);
        output.PreElement.AppendHtml(Generator.GenerateLabel(ViewContext, For.ModelExplorer, For.Name, Label, null));
    }
}

public class GalralinSelectTagHelper(IHtmlGenerator generator) : SelectTagHelper(generator)
{
    public string Label { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "select";
        output.TagMode = TagMode.StartTagAndEndTag;
        base.Process(context, output);
        output.PreElement.AppendHtml(Generator.GenerateLabel(ViewContext, For.ModelExplorer, For.Name, Label, null));
    }
}
