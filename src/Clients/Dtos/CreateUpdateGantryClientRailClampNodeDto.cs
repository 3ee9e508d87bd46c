using System;

namespace Zalvotia.Ics.Gantry.Clients.Dtos;

/// <summary>
/// Fields of a rail-clamp node that a create or an update sets.
/// </summary>
public class CreateUpdateGantryClientRailClampNodeDto
{
    public Guid ClientId { get; set; }
    public string DeviceNo { get; set; }
    public byte Node { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}
