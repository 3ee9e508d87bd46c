using System;

namespace Zalvotia.Ics.Gantry.Records.Dtos;

/// <summary>
/// The wind-proof record filter, named as the page's form fields; a blank field matches any record.
/// </summary>
public class GetGantryWindproofRecordListDto
{
    public DateTime? FilterStartTime { get; set; }
    public DateTime? FilterEndTime { get; set; }
    public Guid? ClientId { get; set; }
    public byte? NodeId { get; set; }
    public int? State { get; set; }
}
