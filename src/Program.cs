/*
 * Builds the web app. It registers Razor Pages with validation and localization, a sign-in scheme
 * fed from configuration, SQLite storage and the node and record services. It then creates the
 * database schema if none exists and serves static scripts. Last, it maps the pages and a small
 * JSON API under /api/gantry that requires a signed-in user.
 */
using Zalvotia.Ics.Gantry.Clients;
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Zalvotia.Ics.Gantry.Localization;
using Zalvotia.Ics.Gantry.Records;
using Zalvotia.Ics.Gantry.Records.Dtos;
using Zalvotia.Ics.Gantry.Web.Menus;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using System;
using System.IO;
using Volo.Abp.AspNetCore.Mvc.Validation;
using Volo.Abp.Authorization;
using Volo.Abp.Localization;
using Volo.Abp.Settings;
using Volo.Abp.UI.Navigation;

var builder = WebApplication.CreateBuilder(args);
var services = builder.Services;

// Data annotation messages for every model type are looked up in the GantryResource texts.
services.AddRazorPages()
    .AddMvcOptions(options => options.Filters.Add<AbpValidationPageFilter>())
    .AddDataAnnotationsLocalization(options =>
        options.DataAnnotationLocalizerProvider = (type, factory) => factory.Create(typeof(GantryResource)));
// Registered as a singleton because the factory caches one localizer per resource type.
services.AddSingleton<IStringLocalizerFactory, JsonStringLocalizerFactory>();
services.AddHttpContextAccessor();
// CurrentUser is the default scheme, so every request is signed in from configuration.
services.AddAuthentication(CurrentUserAuthenticationHandler.SchemeName)
    .AddScheme<AuthenticationSchemeOptions, CurrentUserAuthenticationHandler>(CurrentUserAuthenticationHandler.SchemeName, null);
services.AddAuthorization();
services.AddSingleton<ISettingProvider, ConfigurationSettingProvider>();
services.AddScoped<MenuManager>();
services.AddTransient<IMenuContributor, GantryMenuContributor>();
services.AddDbContext<GantryDbContext>(options => options.UseSqlite(builder.Configuration["ConnectionStrings:Default"]));
services.AddScoped<IGantryClientAppService, GantryClientAppService>();
services.AddScoped<IGantryClientWindproofNodeAppService, GantryClientWindproofNodeAppService>();
services.AddScoped<IGantryClientRailClampNodeAppService, GantryClientRailClampNodeAppService>();
services.AddScoped<GantryWindproofRecordAppService>();
services.AddScoped<GantryRailClampRecordAppService>();

var app = builder.Build();

// A scope is needed because the context is registered as scoped. EnsureCreated builds tables from
// the model only when the database has none, and never migrates an existing schema.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<GantryDbContext>().Database.EnsureCreated();
}

// ECharts, and the scripts beside the pages and view components (no other file there has a served type).
foreach (var (path, folder) in new[] { ("/libs/echarts", "node_modules/echarts/dist"), ("/Pages", "Pages"), ("/Components", "Components") })
{
    app.UseStaticFiles(new StaticFileOptions
    {
        RequestPath = path,
        FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, folder))
    });
}
app.MapRazorPages();
// Every endpoint in this group challenges an anonymous request, which with the CurrentUser scheme
// happens only when no UserName is configured.
var api = app.MapGroup("/api/gantry").RequireAuthorization();
api.MapGet("/windproof-nodes", (Guid clientId, string name, IGantryClientWindproofNodeAppService service) => service.GetListAsync(clientId, name));
api.MapGet("/rail-clamp-nodes", (Guid clientId, IGantryClientRailClampNodeAppService service) => service.GetListAsync(clientId));
// AsParameters binds each filter property from the query string, so an absent field stays null and
// drops its condition.
api.MapGet("/windproof-records", ([AsParameters] GetGantryWindproofRecordListDto input, GantryWindproofRecordAppService service) => service.GetListAsync(input));
api.MapGet("/rail-clamp-records", (GantryRailClampRecordAppService service) => service.GetListAsync());
app.Run();
