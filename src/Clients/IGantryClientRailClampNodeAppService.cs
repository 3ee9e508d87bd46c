/*
 * The contract Program.cs binds to GantryClientRailClampNodeAppService. The first three members
 * come from the shared node base, and GetListAsync backs the rail-clamp-nodes endpoint.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads and writes the rail-clamp nodes of the terminals.
/// </summary>
public interface IGantryClientRailClampNodeAppService
{
    Task<GantryClientRailClampNodeDto> GetAsync(Guid id);

    Task<GantryClientRailClampNodeDto> CreateAsync(CreateUpdateGantryClientRailClampNodeDto input);

    Task<GantryClientRailClampNodeDto> UpdateAsync(Guid id, CreateUpdateGantryClientRailClampNodeDto input);

    Task<ListResultDto<GantryClientRailClampNodeDto>> GetListAsync(Guid clientId);
}
