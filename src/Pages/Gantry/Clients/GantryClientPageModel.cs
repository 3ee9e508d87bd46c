/*
 * Base for pages scoped to one gantry client. ClientId binds from the query string or form, and
 * InitAsync loads that client into ClientDto; a subclass must call InitAsync before reading
 * ClientDto.
 */
using Zalvotia.Ics.Gantry.Clients;
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients;

public class GantryClientPageModel : GantryPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid ClientId { get; set; }

    public GantryClientDto ClientDto;

    protected virtual async Task InitAsync()
    {
        var service = LazyServiceProvider.LazyGetRequiredService<IGantryClientAppService>();
        ClientDto = await service.GetAsync(ClientId);
    }
}
