/*
 * The EF Core context that every service shares, with the DTO classes mapped directly as tables.
 * Program.cs puts it on SQLite and creates the schema at start.
 */
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.Records.Dtos;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Gantry.EntityFrameworkCore;

/// <summary>
/// The gantry store: terminals, their nodes and the records the nodes report.
/// </summary>
public class GantryDbContext : DbContext
{
    public DbSet<GantryClientDto> GantryClients { get; set; }
    public DbSet<GantryClientWindproofNodeDto> GantryClientWindproofNodes { get; set; }
    public DbSet<GantryClientRailClampNodeDto> GantryClientRailClampNodes { get; set; }
    /// <summary>
    /// A record row holds a ClientId; the record services fill ClientName from GantryClients after
    /// each read.
    /// </summary>
    public DbSet<GantryWindproofRecordDto> GantryWindproofRecords { get; set; }
    public DbSet<GantryRailClampRecordDto> GantryRailClampRecords { get; set; }

    public GantryDbContext(DbContextOptions<GantryDbContext> options) : base(options)
    {
    }
}
