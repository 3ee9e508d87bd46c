/*
 * A test host for the real app. Each instance gets its own SQLite file in the temp folder. It
 * collects settings that are laid over configuration when the host starts, and can seed rows
 * through a scoped context.
 */
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zalvotia.Ics.Gantry.Web.Tests;

/// <summary>
/// The real app on a SQLite file of its own, with settings laid over appsettings.json.
/// </summary>
public class GantryApp : WebApplicationFactory<Program>
{
    private readonly Dictionary<string, string> _settings = new()
    {
        ["ConnectionStrings:Default"] = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")
    };

    public GantryApp With(string key, string value)
    {
        _settings[key] = value;
        return this;
    }

    public GantryApp WithPermissions(params string[] permissions)
    {
        // Always writes seven slots, so a shorter list blanks slots 0 to 6 from other
        // configuration. For example, WithPermissions("Gantry.Home") sets slot 0 and empties slots
        // 1 to 6.
        for (var i = 0; i < 7; i++)
        {
            With("CurrentUser:Permissions:" + i, permissions.ElementAtOrDefault(i) ?? "");
        }
        return this;
    }

    public GantryApp Seed(params object[] rows)
    {
        // Reading Services builds the host, and the settings are read in at that point, so call
        // With before the first Seed or CreateClient.
        using var scope = Services.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<GantryDbContext>();
        dbContext.AddRange(rows);
        dbContext.SaveChanges();
        return this;
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.ConfigureAppConfiguration(configuration => configuration.AddInMemoryCollection(_settings));
    }
}
