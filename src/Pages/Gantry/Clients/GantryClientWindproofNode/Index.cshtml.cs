/*
 * Backs the windproof node list page for one client. GET loads the client named by ClientId into
 * ClientDto for the view.
 */
using Zalvotia.Ics.Gantry.Clients;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients.GantryClientWindproofNode;

[Authorize]
public class IndexModel : GantryClientPageModel
{
    /// <summary>
    /// Has no BindProperty attribute, so it is never filled from the request and serves only its
    /// display label.
    /// </summary>
    [Display(Name = "GantryClientWindproofNodeName")]
    public virtual string Name { get; set; }

    public virtual async Task OnGetAsync()
    {
        await InitAsync();
    }
}
