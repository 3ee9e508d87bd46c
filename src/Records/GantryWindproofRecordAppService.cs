/*
 * Filters wind-proof records in the database by whichever input fields are filled and orders them
 * newest first. A second query loads all terminals, which supply each record's ClientName.
 */
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Zalvotia.Ics.Gantry.Records.Dtos;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Records;

/// <summary>
/// Reads the wind-proof records, newest first, with their terminal's name.
/// </summary>
public class GantryWindproofRecordAppService
{
    private readonly GantryDbContext _dbContext;

    public GantryWindproofRecordAppService(GantryDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<ListResultDto<GantryWindproofRecordDto>> GetListAsync(GetGantryWindproofRecordListDto input)
    {
        // A null field drops its condition, filled fields combine with AND, and both time bounds
        // are inclusive. For example, a start five days ago and an end two days ago keep only a
        // record made three days ago. NodeId is compared with the record's Node.
        var records = await _dbContext.GantryWindproofRecords
            .Where(record => (input.FilterStartTime == null || record.CreationTime >= input.FilterStartTime)
                && (input.FilterEndTime == null || record.CreationTime <= input.FilterEndTime)
                && (input.ClientId == null || record.ClientId == input.ClientId)
                && (input.NodeId == null || record.Node == input.NodeId)
                && (input.State == null || record.State == input.State))
            .OrderByDescending(record => record.CreationTime)
            .ToListAsync();
        var clientNames = await _dbContext.GantryClients.ToDictionaryAsync(client => client.Id, client => client.Name);
        // ClientName stays null for a record whose ClientId matches no terminal.
        records.ForEach(record => record.ClientName = clientNames.GetValueOrDefault(record.ClientId));
        return new(records);
    }
}
