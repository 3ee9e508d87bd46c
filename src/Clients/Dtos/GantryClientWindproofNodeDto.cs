using System;

namespace Zalvotia.Ics.Gantry.Clients.Dtos;

/// <summary>
/// A wind-proof node of a terminal, also the row of the GantryClientWindproofNodes table.
/// </summary>
public class GantryClientWindproofNodeDto
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public string DeviceNo { get; set; }
    public byte Node { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}
