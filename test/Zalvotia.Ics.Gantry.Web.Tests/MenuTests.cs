/*
 * Renders one page through the test host, cuts out the markup between <nav> and </nav>, and checks
 * the Gantry links in it against the view mode and the granted permissions.
 */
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
    private static async Task<(string Menu, string[] Links, string Html)> GetMenuAsync(GantryApp app)
    {
        // Disposing here stops the host after each call, so every call starts a fresh host on its
        // own database.
        using (app)
        {
            var html = await app.CreateClient().GetStringAsync("/Gantry/Home/Group");
            // The cut stops before </nav>, so a menu with no items is just "<nav>" plus
            // whitespace.
            var menu = html[html.IndexOf("<nav>")..html.IndexOf("</nav>")];
            return (menu, Regex.Matches(menu, "href=\"([^\"]+)\"").Select(match => match.Groups[1].Value).ToArray(), html);
        }
    }

    [Fact]
    public async Task Full_mode_lists_every_granted_item()
    {
        var (menu, links, _) = await GetMenuAsync(new GantryApp());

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
        var (menu, links, _) = await GetMenuAsync(new GantryApp().With("Settings:Ics.Gantry.SimpleViewMode", "true"));

        // Only the first two links are compared, as those are the ones the mode changes.
        Assert.Equal(new[] { "/Gantry/Simple/Home", "/Gantry/Simple/Records" }, links[..2]);
        Assert.Contains("<li id=\"Gantry.Home\"><a href=\"/Gantry/Simple/Home\"", menu);
    }

    [Fact]
    public async Task Each_item_and_the_widgets_more_link_need_their_permission()
    {
        // With only Gantry.Home granted, the menu keeps just the home link, and the home widget on
        // the same page loses its More link.
        var (_, homeOnly, html) = await GetMenuAsync(new GantryApp().WithPermissions("Gantry.Home"));
        // With no permissions the nav is empty, and the heading is gone as well.
        var (none, _, _) = await GetMenuAsync(new GantryApp().WithPermissions());

        Assert.Equal(new[] { "/Gantry/Home" }, homeOnly);
        Assert.DoesNotContain(">More</a>", html);
        Assert.Equal("<nav>", none.Trim());
    }
}
