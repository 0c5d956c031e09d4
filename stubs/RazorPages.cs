// Stand-in for the Galralin framework.
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.RazorPages;

public abstract class GalralinPageModel : PageModel;
