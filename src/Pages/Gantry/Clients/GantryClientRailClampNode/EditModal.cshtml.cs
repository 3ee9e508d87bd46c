/*
 * Serves the modal that edits one rail clamp node. GET loads the client and the node identified by
 * Id, maps the node into the form model, and then sets ClientName from the loaded client. POST
 * maps the form to an update DTO, sends it with Id, and replies 204 No Content. Id binds on both
 * GET and POST, so the hidden field carries it from the form back to the save.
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
public class EditModalModel : GantryClientPageModel
{
    private readonly IGantryClientRailClampNodeAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditGantryClientRailClampNodeViewModel ViewModel { get; set; }

    public EditModalModel(IGantryClientRailClampNodeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await InitAsync();
        var detailDto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<GantryClientRailClampNodeDto, CreateEditGantryClientRailClampNodeViewModel>(detailDto);
        // The name is set after mapping, so the read-only field shows the loaded client's name
        // whatever the mapping produced.
        ViewModel.ClientName = ClientDto.Name;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditGantryClientRailClampNodeViewModel, CreateUpdateGantryClientRailClampNodeDto>(ViewModel);
        // ClientDto is not loaded on POST; only the posted form and Id are used.
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
