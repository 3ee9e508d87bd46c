/*
 * Serves the modal that adds a rail clamp node to a gantry client. GET loads the client named by
 * ClientId and pre-fills the form with its id and name. POST maps the bound form to a create DTO,
 * passes it to the rail clamp node service and replies 204 No Content.
 */
using Zalvotia.Ics.Gantry.Clients;
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients.GantryClientRailClampNode.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients.GantryClientRailClampNode;

[Authorize]
public class CreateModalModel : GantryClientPageModel
{
    private readonly IGantryClientRailClampNodeAppService _service;

    [BindProperty]
    public CreateEditGantryClientRailClampNodeViewModel ViewModel { get; set; }

    public CreateModalModel(IGantryClientRailClampNodeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await InitAsync();
        ViewModel = new CreateEditGantryClientRailClampNodeViewModel
        {
            ClientId = ClientDto.Id,
            ClientName = ClientDto.Name
        };
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // POST does not call InitAsync, so ClientDto is unset here. The client id reaches the DTO
        // through the hidden ViewModel.ClientId field.
        var dto = ObjectMapper.Map<CreateEditGantryClientRailClampNodeViewModel, CreateUpdateGantryClientRailClampNodeDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
