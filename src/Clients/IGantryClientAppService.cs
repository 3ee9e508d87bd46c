/*
 * The contract Program.cs binds to GantryClientAppService: one terminal by id, or all of them.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads the gantry terminals.
/// </summary>
public interface IGantryClientAppService
{
    Task<GantryClientDto> GetAsync(Guid id);

    Task<List<GantryClientDto>> GetAllListAsync();
}
