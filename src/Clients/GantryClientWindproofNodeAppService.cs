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
/// Reads and writes the wind-proof nodes in the store.
/// </summary>
public class GantryClientWindproofNodeAppService : IGantryClientWindproofNodeAppService
{
    private readonly GantryDbContext _dbContext;
    private readonly ObjectMapper _objectMapper = new();

    public GantryClientWindproofNodeAppService(GantryDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public Task<GantryClientWindproofNodeDto> GetAsync(Guid id)
    {
        return _dbContext.GantryClientWindproofNodes.SingleAsync(node => node.Id == id);
    }

    public Task<GantryClientWindproofNodeDto> CreateAsync(CreateUpdateGantryClientWindproofNodeDto input)
    {
        return SaveAsync(Guid.NewGuid(), input, EntityState.Added);
    }

    public Task<GantryClientWindproofNodeDto> UpdateAsync(Guid id, CreateUpdateGantryClientWindproofNodeDto input)
    {
        return SaveAsync(id, input, EntityState.Modified);
    }

    public async Task<ListResultDto<GantryClientWindproofNodeDto>> GetAllListAsync()
    {
        return new(await _dbContext.GantryClientWindproofNodes.ToListAsync());
    }

    /// <summary>
    /// The nodes of one terminal whose name holds the given text, all of them when it is empty.
    /// </summary>
    public async Task<ListResultDto<GantryClientWindproofNodeDto>> GetListAsync(Guid clientId, string name)
    {
        return new(await _dbContext.GantryClientWindproofNodes
            .Where(node => node.ClientId == clientId && (string.IsNullOrEmpty(name) || node.Name.Contains(name)))
            .ToListAsync());
    }

    private async Task<GantryClientWindproofNodeDto> SaveAsync(Guid id, CreateUpdateGantryClientWindproofNodeDto input, EntityState state)
    {
        var node = _objectMapper.Map<CreateUpdateGantryClientWindproofNodeDto, GantryClientWindproofNodeDto>(input);
        node.Id = id;
        _dbContext.Entry(node).State = state;
        await _dbContext.SaveChangesAsync();
        return node;
    }
}
