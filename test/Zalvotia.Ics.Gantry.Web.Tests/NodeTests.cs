/*
 * Exercises both node kinds through their create and edit modals and the JSON list endpoints. Each
 * test seeds a terminal with a fixed id, posts the modal forms as a browser would, and reads the
 * stored nodes back through the API.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;

namespace Zalvotia.Ics.Gantry.Web.Tests;

/// <summary>
/// The wind-proof and rail-clamp node pages of a terminal, their modals and list endpoints.
/// </summary>
public class NodeTests
{
    /// <summary>
    /// One id serves every test because each GantryApp has its own database file.
    /// </summary>
    private static readonly Guid ClientId = Guid.NewGuid();

    // Posts the modal's own form with the given fields changed.
    private static async Task<HttpResponseMessage> SubmitAsync(HttpClient client, string url, params (string Name, string Value)[] changes)
    {
        // Scrapes each tag that has a name attribute followed by a value attribute. Hidden fields
        // go back as rendered, with their values HTML-decoded.
        var fields = Regex.Matches(await client.GetStringAsync(url), "name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\"")
            .ToDictionary(match => match.Groups[1].Value, match => WebUtility.HtmlDecode(match.Groups[2].Value));
        foreach (var (name, value) in changes)
        {
            // A change replaces a scraped value or adds a field the markup lacks.
            fields[name] = value;
        }
        return await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }

    private static async Task<IReadOnlyList<GantryClientWindproofNodeDto>> ListAsync(HttpClient client, string url)
    {
        // JSON binds by property name, so the rail-clamp list also reads into the wind-proof DTO;
        // only shared fields are checked.
        return (await client.GetFromJsonAsync<ListResultDto<GantryClientWindproofNodeDto>>(url)).Items;
    }

    [Theory]
    [InlineData("GantryClientWindproofNode", "windproof-nodes")]
    [InlineData("GantryClientRailClampNode", "rail-clamp-nodes")]
    public async Task Creates_and_edits_a_node_but_not_one_without_a_name(string page, string list)
    {
        using var app = new GantryApp().Seed(new GantryClientDto { Id = ClientId, Name = "Crane 1" });
        var client = app.CreateClient();
        var createUrl = $"/Gantry/Clients/{page}/CreateModal?ClientId={ClientId}";
        // The query key is ClientId and the parameter is clientId; query keys are matched without
        // regard to case.
        list = $"/api/gantry/{list}?ClientId={ClientId}";

        // This post leaves out Name, so it must be refused with a 400. The single node listed two
        // lines later shows that it saved nothing.
        var refused = await SubmitAsync(client, createUrl, ("ViewModel.DeviceNo", "D-1"), ("ViewModel.Node", "3"));
        var created = await SubmitAsync(client, createUrl, ("ViewModel.DeviceNo", "D-1"), ("ViewModel.Node", "3"), ("ViewModel.Name", "N"));
        var editUrl = $"/Gantry/Clients/{page}/EditModal?ClientId={ClientId}&Id={(await ListAsync(client, list)).Single().Id}";
        Assert.Contains("readonly=\"readonly\" type=\"text\" value=\"Crane 1\"", await client.GetStringAsync(editUrl));
        // Only Name changes; the other fields are posted back as the edit modal rendered them.
        var edited = await SubmitAsync(client, editUrl, ("ViewModel.Name", "S"));

        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        Assert.Contains("The Name field is required.", await refused.Content.ReadAsStringAsync());
        Assert.Equal((HttpStatusCode.NoContent, HttpStatusCode.NoContent), (created.StatusCode, edited.StatusCode));
        var node = (await ListAsync(client, list)).Single();
        // Node was posted as the text 3 and comes back as byte 3.
        Assert.Equal((ClientId, "D-1", (byte)3, "S"), (node.ClientId, node.DeviceNo, node.Node, node.Name));
    }

    [Fact]
    public async Task Lists_a_terminals_windproof_nodes_by_name()
    {
        using var app = new GantryApp().Seed(new GantryClientDto { Id = ClientId, Name = "Crane 1" },
            new GantryClientWindproofNodeDto { ClientId = ClientId, Name = "North" },
            new GantryClientWindproofNodeDto { ClientId = ClientId, Name = "South" },
            new GantryClientWindproofNodeDto { ClientId = Guid.NewGuid(), Name = "North" });
        var client = app.CreateClient();
        var list = "/api/gantry/windproof-nodes?ClientId=" + ClientId;

        Assert.Contains("<h1>Crane 1:", await client.GetStringAsync("/Gantry/Clients/GantryClientWindproofNode?ClientId=" + ClientId));
        // "orth" matches North but not South, and the other terminal's North is left out by
        // ClientId.
        Assert.Equal("North", (await ListAsync(client, list + "&Name=orth")).Single().Name);
        // An empty Name applies no name filter.
        Assert.Equal(2, (await ListAsync(client, list + "&Name=")).Count);
    }
}
