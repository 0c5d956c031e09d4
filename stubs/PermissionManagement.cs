// Stand-in for the Galralin permission management module, whose files in wwwroot/ are placeholders.
namespace Ixtetor.Galralin.PermissionManagement.Web;

public static class GalralinPermissionManagementWeb;
