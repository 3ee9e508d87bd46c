/*
 * Serves the modal that adds a windproof node to a gantry client. GET loads the client named by
 * ClientId and pre-fills the form with its id and name. POST maps the bound form to a create DTO,
 * passes it to the windproof node service and replies 204 No Content.
 */
using Zalvotia.Ics.Gantry.Clients;
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients.GantryClientWindproofNode.ViewModels;
namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients.GantryClientWindproofNode;

[Authorize]
public class CreateModalModel : GantryClientPageModel
{
    private readonly IGantryClientWindproofNodeAppService _service;

    [BindProperty]
    public CreateEditGantryClientWindproofNodeViewModel ViewModel { get; set; }

    public CreateModalModel(IGantryClientWindproofNodeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await InitAsync();
        ViewModel = new CreateEditGantryClientWindproofNodeViewModel
        {
            ClientId = ClientDto.Id,
            ClientName = ClientDto.Name
        };
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // POST does not call InitAsync, so ClientDto is unset here. The client id reaches the DTO
        // through the hidden ViewModel.ClientId field.
        var dto = ObjectMapper.Map<CreateEditGantryClientWindproofNodeViewModel, CreateUpdateGantryClientWindproofNodeDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
