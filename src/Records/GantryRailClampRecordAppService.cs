/*
 * Reads every rail-clamp record, newest first, in one query. A second query loads all terminals
 * into an Id-to-Name dictionary, and each record's ClientName is then filled in memory.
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
/// Reads all rail-clamp records, newest first, with their terminal's name.
/// </summary>
public class GantryRailClampRecordAppService
{
    private readonly GantryDbContext _dbContext;

    public GantryRailClampRecordAppService(GantryDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<ListResultDto<GantryRailClampRecordDto>> GetListAsync()
    {
        var records = await _dbContext.GantryRailClampRecords.OrderByDescending(record => record.CreationTime).ToListAsync();
        var clientNames = await _dbContext.GantryClients.ToDictionaryAsync(client => client.Id, client => client.Name);
        // A record whose terminal has no row gets a null ClientName instead of an error.
        records.ForEach(record => record.ClientName = clientNames.GetValueOrDefault(record.ClientId));
        return new(records);
    }
}
