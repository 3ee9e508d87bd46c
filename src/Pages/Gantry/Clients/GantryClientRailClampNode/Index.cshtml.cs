/*
 * Backs the rail clamp node list page for one client. GET only loads the client named by ClientId
 * into ClientDto for the view.
 */
using Zalvotia.Ics.Gantry.Clients;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients.GantryClientRailClampNode;

[Authorize]
public class IndexModel : GantryClientPageModel
{
    public virtual async Task OnGetAsync()
    {
        await InitAsync();
    }
}
