using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.Gantry.Web.Tests;

/// <summary>
/// The Gantry group of the main menu, as the layout shows it.
/// </summary>
public class MenuTests
{
    private static async Task<string> GetMenuAsync(GantryApp app)
    {
        using (app)
        {
            var html = await app.CreateClient().GetStringAsync("/Gantry/Home");
            return html[html.IndexOf("<nav>")..html.IndexOf("</nav>")];
        }
    }

    [Fact]
    public async Task Full_mode_lists_every_granted_item()
    {
        var menu = await GetMenuAsync(new GantryApp());

        Assert.Contains("<h3>Gantry</h3>", menu);
        Assert.Contains("<a href=\"/Gantry/Home\">Home</a>", menu);
        Assert.Contains("<a href=\"/Gantry/Records/GantryRecord\">Weighing records</a>", menu);
        Assert.Contains("<a href=\"/Gantry/Records/GantryAlarmRecord\">Alarm records</a>", menu);
        Assert.Contains("<a href=\"/Face/Records/FaceRecord?Group=Gantry\">Face records</a>", menu);
        Assert.Contains("<a href=\"/Gantry/Records/GantryWindproofRecord\">Wind-proof records</a>", menu);
        Assert.Contains("<a href=\"/Gantry/Records/GantryRailClampRecord\">Rail-clamp records</a>", menu);
        Assert.Contains("<a href=\"/Gantry/Clients/GantryClient\">Terminals</a>", menu);
    }

    [Fact]
    public async Task Simple_mode_swaps_home_and_records()
    {
        var menu = await GetMenuAsync(new GantryApp().With("Settings:Ics.Gantry.SimpleViewMode", "true"));

        Assert.Contains("<a href=\"/Gantry/Simple/Home\">Home</a>", menu);
        Assert.Contains("<a href=\"/Gantry/Simple/Records\">Weighing records</a>", menu);
        Assert.DoesNotContain("\"/Gantry/Home\"", menu);
        Assert.DoesNotContain("/Gantry/Records/GantryRecord", menu);
    }

    [Fact]
    public async Task Each_item_needs_its_permission()
    {
        var homeOnly = await GetMenuAsync(new GantryApp().WithPermissions("Gantry.Home"));
        var none = await GetMenuAsync(new GantryApp().WithPermissions());

        Assert.Contains("<a href=\"/Gantry/Home\">Home</a>", homeOnly);
        Assert.Single(homeOnly.Split("<li>"), part => part.Contains("<a "));
        Assert.DoesNotContain("Gantry", none);
    }
}
