/*
 * Holds the one read and write path shared by the node services. Create and update both map the
 * input onto a new node and set its Id through the EF entry. The entity state they pass then
 * decides whether SaveChanges inserts the row or updates it.
 */
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads and writes one kind of terminal node in the store.
/// </summary>
public abstract class GantryClientNodeAppService<TNode, TCreateUpdateInput> where TNode : class, new()
{
    protected readonly GantryDbContext DbContext;
    private readonly ObjectMapper _objectMapper = new();

    protected GantryClientNodeAppService(GantryDbContext dbContext)
    {
        DbContext = dbContext;
    }

    public async Task<TNode> GetAsync(Guid id)
    {
        // FindAsync gives null when no row has the id; it does not throw.
        return await DbContext.Set<TNode>().FindAsync(id);
    }

    public Task<TNode> CreateAsync(TCreateUpdateInput input)
    {
        return SaveAsync(Guid.NewGuid(), input, EntityState.Added);
    }

    public Task<TNode> UpdateAsync(Guid id, TCreateUpdateInput input)
    {
        return SaveAsync(id, input, EntityState.Modified);
    }

    private async Task<TNode> SaveAsync(Guid id, TCreateUpdateInput input, EntityState state)
    {
        var node = _objectMapper.Map<TCreateUpdateInput, TNode>(input);
        var entry = DbContext.Entry(node);
        // TNode is only known to be a class, so Id is set by property name, and EF throws for a
        // node type without an Id property.
        entry.Property("Id").CurrentValue = id;
        // Modified marks every property as changed, so an update writes all columns from the
        // mapped input.
        entry.State = state;
        await DbContext.SaveChangesAsync();
        return node;
    }
}
