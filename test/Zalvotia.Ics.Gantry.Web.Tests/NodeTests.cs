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
    private static readonly Guid ClientId = Guid.NewGuid();

    private static GantryApp StartWithTerminal(params object[] rows)
    {
        var app = new GantryApp();
        app.Seed(rows.Prepend(new GantryClientDto { Id = ClientId, Name = "Crane 1", DeviceNo = "GC-01" }).ToArray());
        return app;
    }

    /// <summary>
    /// Posts the form the modal renders, with its own values except the changed ones.
    /// </summary>
    private static async Task<HttpResponseMessage> SubmitAsync(HttpClient client, string url, params (string Name, string Value)[] changes)
    {
        var fields = Regex.Matches(await client.GetStringAsync(url), "name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\"")
            .ToDictionary(match => match.Groups[1].Value, match => WebUtility.HtmlDecode(match.Groups[2].Value));
        foreach (var (name, value) in changes)
        {
            fields[name] = value;
        }
        return await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }

    private static async Task<IReadOnlyList<GantryClientWindproofNodeDto>> ListAsync(HttpClient client, string url)
    {
        return (await client.GetFromJsonAsync<ListResultDto<GantryClientWindproofNodeDto>>(url)).Items;
    }

    [Theory]
    [InlineData("GantryClientWindproofNode", "windproof-nodes")]
    [InlineData("GantryClientRailClampNode", "rail-clamp-nodes")]
    public async Task Creates_and_edits_a_node(string page, string list)
    {
        using var app = StartWithTerminal();
        var client = app.CreateClient();
        var pages = $"/Gantry/Clients/{page}/";
        list = $"/api/gantry/{list}?ClientId={ClientId}";

        var created = await SubmitAsync(client, pages + "CreateModal?ClientId=" + ClientId, ("ViewModel.DeviceNo", "D-1"), ("ViewModel.Node", "3"), ("ViewModel.Name", "N"));
        var node = (await ListAsync(client, list)).Single();
        var editUrl = $"{pages}EditModal?ClientId={ClientId}&Id={node.Id}";
        Assert.Contains("readonly=\"readonly\" type=\"text\" value=\"Crane 1\"", await client.GetStringAsync(editUrl));
        var edited = await SubmitAsync(client, editUrl, ("ViewModel.Name", "S"));

        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        node = (await ListAsync(client, list)).Single();
        Assert.Equal((ClientId, "D-1", (byte)3, "S"), (node.ClientId, node.DeviceNo, node.Node, node.Name));
    }

    [Fact]
    public async Task Lists_the_terminals_windproof_nodes_by_name()
    {
        using var app = StartWithTerminal(
            new GantryClientWindproofNodeDto { ClientId = ClientId, Name = "North" },
            new GantryClientWindproofNodeDto { ClientId = ClientId, Name = "South" },
            new GantryClientWindproofNodeDto { ClientId = Guid.NewGuid(), Name = "North" });
        var client = app.CreateClient();

        Assert.Contains("Crane 1", await client.GetStringAsync("/Gantry/Clients/GantryClientWindproofNode?ClientId=" + ClientId));
        var named = await ListAsync(client, $"/api/gantry/windproof-nodes?ClientId={ClientId}&Name=orth");
        var all = await ListAsync(client, $"/api/gantry/windproof-nodes?ClientId={ClientId}&Name=");

        Assert.Equal("North", named.Single().Name);
        Assert.Equal(new[] { "North", "South" }, all.Select(node => node.Name).Order());
    }

    [Fact]
    public async Task Refuses_a_node_without_a_name()
    {
        using var app = StartWithTerminal();
        var client = app.CreateClient();

        var response = await SubmitAsync(client, "/Gantry/Clients/GantryClientWindproofNode/CreateModal?ClientId=" + ClientId,
            ("ViewModel.DeviceNo", "D-1"), ("ViewModel.Name", ""));

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("The Name field is required.", await response.Content.ReadAsStringAsync());
        Assert.Empty(await ListAsync(client, "/api/gantry/windproof-nodes?ClientId=" + ClientId));
    }
}
