using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvotia.Ics.Gantry.Records.Dtos;

/// <summary>
/// A lock or unlock reported by a rail-clamp node, also the row of the GantryRailClampRecords
/// table; ClientName is the terminal's name, filled when read.
/// </summary>
public class GantryRailClampRecordDto
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    [NotMapped]
    public string ClientName { get; set; }
    public byte Node { get; set; }
    public int State { get; set; }
    public DateTime CreationTime { get; set; }
}
