using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvotia.Ics.Gantry.Records.Dtos;

/// <summary>
/// A lock (State 1) or unlock (0) of a rail-clamp node, with its terminal's name when read.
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
