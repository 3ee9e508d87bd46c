using System;

namespace Zalvotia.Ics.Gantry.Clients.Dtos;

/// <summary>
/// A rail-clamp node of a terminal, also the row of the GantryClientRailClampNodes table.
/// </summary>
public class GantryClientRailClampNodeDto
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public string DeviceNo { get; set; }
    public byte Node { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}
