using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads and writes the wind-proof nodes in the store.
/// </summary>
public class GantryClientWindproofNodeAppService
    : GantryClientNodeAppService<GantryClientWindproofNodeDto, CreateUpdateGantryClientWindproofNodeDto>, IGantryClientWindproofNodeAppService
{
    public GantryClientWindproofNodeAppService(GantryDbContext dbContext) : base(dbContext)
    {
    }

    public async Task<ListResultDto<GantryClientWindproofNodeDto>> GetAllListAsync()
    {
        return new(await DbContext.GantryClientWindproofNodes.ToListAsync());
    }

    // The terminal's nodes whose name holds the text, all of them when it is empty.
    public async Task<ListResultDto<GantryClientWindproofNodeDto>> GetListAsync(Guid clientId, string name)
    {
        return new(await DbContext.GantryClientWindproofNodes
            .Where(node => node.ClientId == clientId && (string.IsNullOrEmpty(name) || node.Name.Contains(name)))
            .ToListAsync());
    }
}
