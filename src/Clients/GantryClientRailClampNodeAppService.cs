using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads and writes the rail-clamp nodes in the store.
/// </summary>
public class GantryClientRailClampNodeAppService : IGantryClientRailClampNodeAppService
{
    private readonly GantryDbContext _dbContext;
    private readonly ObjectMapper _objectMapper = new();

    public GantryClientRailClampNodeAppService(GantryDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public Task<GantryClientRailClampNodeDto> GetAsync(Guid id)
    {
        return _dbContext.GantryClientRailClampNodes.SingleAsync(node => node.Id == id);
    }

    public Task<GantryClientRailClampNodeDto> CreateAsync(CreateUpdateGantryClientRailClampNodeDto input)
    {
        return SaveAsync(Guid.NewGuid(), input, EntityState.Added);
    }

    public Task<GantryClientRailClampNodeDto> UpdateAsync(Guid id, CreateUpdateGantryClientRailClampNodeDto input)
    {
        return SaveAsync(id, input, EntityState.Modified);
    }

    public async Task<ListResultDto<GantryClientRailClampNodeDto>> GetListAsync(Guid clientId)
    {
        return new(await _dbContext.GantryClientRailClampNodes.Where(node => node.ClientId == clientId).ToListAsync());
    }

    private async Task<GantryClientRailClampNodeDto> SaveAsync(Guid id, CreateUpdateGantryClientRailClampNodeDto input, EntityState state)
    {
        var node = _objectMapper.Map<CreateUpdateGantryClientRailClampNodeDto, GantryClientRailClampNodeDto>(input);
        node.Id = id;
        _dbContext.Entry(node).State = state;
        await _dbContext.SaveChangesAsync();
        return node;
    }
}
