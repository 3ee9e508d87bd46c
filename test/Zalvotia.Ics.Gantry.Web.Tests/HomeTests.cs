/*
 * Drives the home pages through the test host with two seeded terminals and checks the rendered
 * markup. It covers the weight widget's chart data and its More link in each view mode, the script
 * tags, and that the ECharts file is served. It also checks the defaults of the simple home page.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.Gantry.Web.Tests;

/// <summary>
/// The weight widget on the home page, and the simple home page.
/// </summary>
public class HomeTests
{
    private static GantryApp StartWithTerminals(GantryApp app)
    {
        return app.Seed(new GantryClientDto { Name = "Crane 1", DeviceNo = "GC-01", MaxMainWeight = 40 })
            .Seed(new GantryClientDto { Name = "Crane 2", DeviceNo = "GC-02", MaxMainWeight = 32.5 });
    }

    [Theory]
    [InlineData("false", "/Gantry/Records/GantryRecord")]
    [InlineData("true", "/Gantry/Simple/Records")]
    public async Task Widget_charts_every_terminal_with_the_more_link_of_the_mode(string simpleViewMode, string moreUrl)
    {
        // The setting is added before seeding because seeding starts the host.
        using var app = StartWithTerminals(new GantryApp().With("Settings:Ics.Gantry.SimpleViewMode", simpleViewMode));
        var client = app.CreateClient();

        var html = await client.GetStringAsync("/Gantry/Home");

        // Names and weights come out in seed order as HTML-encoded JSON arrays, and 32.5 shows
        // that a fractional weight keeps its decimal.
        Assert.Contains("style=\"height:19rem\"\n     data-names=\"[&quot;Crane 1&quot;,&quot;Crane 2&quot;]\"\n     data-weights=\"[40,32.5]\"", html);
        Assert.Contains($"<a href=\"{moreUrl}\">More</a>", html);
        Assert.Contains("<script defer src=\"/libs/echarts/echarts.min.js\"></script><script defer src=\"/Components/Gantry/GantryWeightHomeWidget/index.js\"></script>", html);
        // This succeeds only if node_modules/echarts/dist exists under the content root, the
        // folder Program.cs maps to /libs/echarts.
        Assert.True((await client.GetAsync("/libs/echarts/echarts.min.js")).IsSuccessStatusCode);
    }

    [Fact]
    public async Task Simple_home_preselects_the_first_terminal_and_today()
    {
        using var app = StartWithTerminals(new GantryApp());

        var html = await app.CreateClient().GetStringAsync("/Gantry/Simple/Home");

        Assert.Contains("<option value=\"GC-01\" selected=\"selected\">Crane 1</option>", html);
        Assert.Contains($"name=\"FilterDate\" value=\"{DateTime.Today:yyyy-MM-dd}\"", html);
    }
}
