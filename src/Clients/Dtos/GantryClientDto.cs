using System;

namespace Zalvotia.Ics.Gantry.Clients.Dtos;

/// <summary>
/// A gantry crane terminal, also the row of the GantryClients table.
/// </summary>
public class GantryClientDto
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string DeviceNo { get; set; }
    public double MaxMainWeight { get; set; }
}
