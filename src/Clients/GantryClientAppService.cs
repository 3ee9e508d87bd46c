/*
 * Reads gantry terminals straight from the context's GantryClients set, whose rows are the DTO
 * class itself, so nothing is mapped between the store and the caller.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads the gantry terminals from the store.
/// </summary>
public class GantryClientAppService : IGantryClientAppService
{
    private readonly GantryDbContext _dbContext;

    public GantryClientAppService(GantryDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public Task<GantryClientDto> GetAsync(Guid id)
    {
        // SingleAsync throws when no terminal has the id, so a caller never gets null back.
        return _dbContext.GantryClients.SingleAsync(client => client.Id == id);
    }

    public Task<List<GantryClientDto>> GetAllListAsync()
    {
        return _dbContext.GantryClients.ToListAsync();
    }
}
