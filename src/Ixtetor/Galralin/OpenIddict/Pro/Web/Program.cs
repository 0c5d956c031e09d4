/*
 * Runs the module as a standalone web app. OpenIddict core stores its entities through a plain EF
 * Core DbContext on SQLite, using the Default connection string. The schema is created at startup,
 * before any request is served.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Layout;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Theme.Shared.Pages.Shared.Components.GalralinPageToolbar;
using Ixtetor.Galralin.OpenIddict.Pro.Applications;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddOpenIddict().AddCore(options => options.UseEntityFrameworkCore().UseDbContext<DbContext>());
builder.Services.AddRazorPages().AddViewLocalization();
// Besides the DbContext, registers the page layout, the app service and a toolbar entry keyed by
// the index page's type name, which gives that page a CreateApplication button labelled New
// application.
builder.Services.AddDbContext<DbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")).UseOpenIddict())
    .AddScoped<IPageLayout, PageLayout>()
    .AddScoped<IApplicationsAppService, ApplicationsAppService>()
    .AddSingleton(new GalralinPageToolbarOptions { [typeof(Ixtetor.Galralin.OpenIddict.Pro.Web.Pages.OpenIddict.Applications.IndexModel).FullName] = new() { ["CreateApplication"] = "New application" } });

var app = builder.Build();
// A scope is needed because the DbContext is registered as scoped; EnsureCreated builds the
// tables, including OpenIddict's, when they are missing.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<DbContext>().Database.EnsureCreated();
app.MapStaticAssets();
app.MapRazorPages();
app.Run();
