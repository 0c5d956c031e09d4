// Stand-in for the Galralin framework.
namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Layout;

public interface IPageLayout
{
    ContentLayout Content { get; }
}

public class PageLayout : IPageLayout
{
    public ContentLayout Content { get; } = new();
}

public class ContentLayout
{
    public string Title { get; set; }
    public List<string> BreadCrumb { get; } = new();
    public string MenuItemName { get; set; }
}
