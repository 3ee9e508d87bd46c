/*
 * Seeds two terminals plus test rows. It then checks the wind-proof record page's filter form, the
 * wind-proof record API under each filter field, and the order and names of rail-clamp records.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.Records.Dtos;
using System;
using System.Linq;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;

namespace Zalvotia.Ics.Gantry.Web.Tests;

/// <summary>
/// The wind-proof record page's filter form, and the record lists it and the rail-clamp page show.
/// </summary>
public class RecordTests
{
    private static readonly Guid Crane1 = Guid.NewGuid();
    private static readonly Guid Crane2 = Guid.NewGuid();

    private static GantryApp StartWithTerminals(params object[] rows)
    {
        // The given rows and both terminals are saved in one Seed call.
        return new GantryApp().Seed(rows.Append(new GantryClientDto { Id = Crane1, Name = "Crane 1" }).Append(new GantryClientDto { Id = Crane2, Name = "Crane 2" }).ToArray());
    }

    private static GantryWindproofRecordDto Windproof(Guid clientId, byte node, int state, int daysAgo)
    {
        // Times count back from now, so records 1, 3 and 10 days old keep a fixed order for the
        // time filters.
        return new GantryWindproofRecordDto { ClientId = clientId, Node = node, State = state, CreationTime = DateTime.Now.AddDays(-daysAgo) };
    }

    [Fact]
    public async Task Windproof_page_builds_its_filter_form()
    {
        using var app = StartWithTerminals(new GantryClientWindproofNodeDto { ClientId = Crane1, Node = 4, Name = "North" });

        var html = await app.CreateClient().GetStringAsync("/Gantry/Records/GantryWindproofRecord");

        // The form defaults to the last seven days, from midnight seven days ago to 23:59:59
        // today. Each select starts with an empty option, which means no filter.
        Assert.All(new[]
        {
            $"\"FilterStartTime\" value=\"{DateTime.Today.AddDays(-7):yyyy-MM-dd}T00:00:00.000\"", $"\"FilterEndTime\" value=\"{DateTime.Today:yyyy-MM-dd}T23:59:59.000\"",
            "\"ClientId\"><option value=\"\"></option>", "\"NodeId\"><option value=\"\"></option>", "\"State\"><option value=\"\"></option>",
            $"\"{Crane1}\">Crane 1<", "\"4\">North<", "\"0\">Unlocked<", "\"1\">Locked<"
        }, part => Assert.Contains(part, html));
    }

    [Fact]
    public async Task Windproof_records_are_narrowed_by_each_filled_field()
    {
        using var app = StartWithTerminals(Windproof(Crane1, 1, 1, 1), Windproof(Crane1, 2, 0, 3), Windproof(Crane2, 1, 0, 10));
        var client = app.CreateClient();
        async Task<string[]> ListAsync(string query) =>
            (await client.GetFromJsonAsync<ListResultDto<GantryWindproofRecordDto>>("/api/gantry/windproof-records?" + query))
                .Items.Select(record => $"{record.ClientName}/{record.Node}/{record.State}").ToArray();

        // With no query, every record comes back newest first: 1, 3, then 10 days old.
        Assert.Equal(new[] { "Crane 1/1/1", "Crane 1/2/0", "Crane 2/1/0" }, await ListAsync(""));
        // A window from 5 to 2 days ago keeps only the record made 3 days ago.
        Assert.Equal(new[] { "Crane 1/2/0" }, await ListAsync($"FilterStartTime={DateTime.Now.AddDays(-5):s}&FilterEndTime={DateTime.Now.AddDays(-2):s}"));
        Assert.Equal(new[] { "Crane 2/1/0" }, await ListAsync($"ClientId={Crane2}"));
        // NodeId matches node 1 on both terminals.
        Assert.Equal(new[] { "Crane 1/1/1", "Crane 2/1/0" }, await ListAsync("NodeId=1"));
        Assert.Equal(new[] { "Crane 1/2/0", "Crane 2/1/0" }, await ListAsync("State=0"));
    }

    [Fact]
    public async Task Rail_clamp_records_come_newest_first()
    {
        using var app = StartWithTerminals(
            new GantryRailClampRecordDto { ClientId = Crane1, Node = 1, CreationTime = DateTime.Now.AddHours(-2) },
            new GantryRailClampRecordDto { ClientId = Crane2, Node = 2, CreationTime = DateTime.Now.AddHours(-1) });

        var records = await app.CreateClient().GetFromJsonAsync<ListResultDto<GantryRailClampRecordDto>>("/api/gantry/rail-clamp-records");

        // Crane 2's record is one hour old and Crane 1's is two, so Crane 2 comes first, and each
        // name is filled from its terminal.
        Assert.Equal(new[] { "Crane 2/2", "Crane 1/1" }, records.Items.Select(record => $"{record.ClientName}/{record.Node}"));
    }
}
