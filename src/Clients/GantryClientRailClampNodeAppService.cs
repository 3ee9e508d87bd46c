/*
 * Adds a list of one terminal's rail-clamp nodes to the shared node read and write path, with the
 * filter on ClientId run in the database.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads and writes the rail-clamp nodes in the store.
/// </summary>
public class GantryClientRailClampNodeAppService
    : GantryClientNodeAppService<GantryClientRailClampNodeDto, CreateUpdateGantryClientRailClampNodeDto>, IGantryClientRailClampNodeAppService
{
    public GantryClientRailClampNodeAppService(GantryDbContext dbContext) : base(dbContext)
    {
    }

    public async Task<ListResultDto<GantryClientRailClampNodeDto>> GetListAsync(Guid clientId)
    {
        // An unknown clientId gives an empty list, not an error.
        return new(await DbContext.GantryClientRailClampNodes.Where(node => node.ClientId == clientId).ToListAsync());
    }
}
