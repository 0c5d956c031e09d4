// Stand-in for the Galralin framework.
namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Grid;

public enum ColumnSize { _6 }
