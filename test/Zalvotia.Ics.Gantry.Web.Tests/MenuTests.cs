using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.Gantry.Web.Tests;

/// <summary>
/// The Gantry group of the main menu, as the layout shows it.
/// </summary>
public class MenuTests
{
    private static async Task<(string Menu, string[] Links)> GetMenuAsync(GantryApp app)
    {
        using (app)
        {
            var html = await app.CreateClient().GetStringAsync("/Gantry/Home/Group");
            var menu = html[html.IndexOf("<nav>")..html.IndexOf("</nav>")];
            return (menu, Regex.Matches(menu, "href=\"([^\"]+)\"").Select(match => match.Groups[1].Value).ToArray());
        }
    }

    [Fact]
    public async Task Full_mode_lists_every_granted_item()
    {
        var (menu, links) = await GetMenuAsync(new GantryApp());

        Assert.Contains("<h3>Gantry</h3>", menu);
        Assert.Equal(new[]
        {
            "/Gantry/Home", "/Gantry/Records/GantryRecord", "/Gantry/Records/GantryAlarmRecord", "/Face/Records/FaceRecord?Group=Gantry",
            "/Gantry/Records/GantryWindproofRecord", "/Gantry/Records/GantryRailClampRecord", "/Gantry/Clients/GantryClient"
        }, links);
    }

    [Fact]
    public async Task Simple_mode_swaps_home_and_records()
    {
        var (_, links) = await GetMenuAsync(new GantryApp().With("Settings:Ics.Gantry.SimpleViewMode", "true"));

        Assert.Equal(new[] { "/Gantry/Simple/Home", "/Gantry/Simple/Records" }, links[..2]);
    }

    [Fact]
    public async Task Each_item_needs_its_permission()
    {
        var (_, homeOnly) = await GetMenuAsync(new GantryApp().WithPermissions("Gantry.Home"));
        var (none, _) = await GetMenuAsync(new GantryApp().WithPermissions());

        Assert.Equal(new[] { "/Gantry/Home" }, homeOnly);
        Assert.Equal("<nav>", none.Trim());
    }
}
