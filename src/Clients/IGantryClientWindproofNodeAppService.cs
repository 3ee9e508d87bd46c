/*
 * The contract for the wind-proof node service bound in Program.cs: reads and writes by id, and
 * two list reads.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Clients;

/// <summary>
/// Reads and writes the wind-proof nodes of the terminals.
/// </summary>
public interface IGantryClientWindproofNodeAppService
{
    Task<GantryClientWindproofNodeDto> GetAsync(Guid id);

    Task<GantryClientWindproofNodeDto> CreateAsync(CreateUpdateGantryClientWindproofNodeDto input);

    Task<GantryClientWindproofNodeDto> UpdateAsync(Guid id, CreateUpdateGantryClientWindproofNodeDto input);

    Task<ListResultDto<GantryClientWindproofNodeDto>> GetAllListAsync();

    /// <summary>
    /// The windproof-nodes endpoint passes its query values here. The tests expect name to match as
    /// a substring, and an empty name to match every node.
    /// </summary>
    Task<ListResultDto<GantryClientWindproofNodeDto>> GetListAsync(Guid clientId, string name);
}
