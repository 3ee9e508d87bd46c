/*
 * Prepares the filter defaults and drop-down options for the windproof record page. GET sets a
 * time window that ends at the last second of today. It turns all clients and all windproof nodes
 * into option lists and builds a fixed state list from localized unlock and lock labels. Every
 * list starts with a blank option, so no filter is selected by default.
 */
using Zalvotia.Ics.Gantry.Clients;
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.Records.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Records.GantryWindproofRecord;

public class IndexModel : GantryPageModel
{
    private readonly IGantryClientAppService _service;
    private readonly IGantryClientWindproofNodeAppService _gantryClientWindproofNodeAppService;
    public virtual List<SelectListItem> ClientList { get; set; }

    [Display(Name = "GantryWindproofRecordClientId")]
    public virtual Guid? ClientId { get; set; }
    public DateTime FilterStartTime { get; set; }
    public DateTime FilterEndTime { get; set; }

    [Display(Name = "GantryWindproofRecordNode")]
    public byte? NodeId { get; set; }
    public List<SelectListItem> NodeList { get; set; }


    [Display(Name = "GantryWindproofRecordState")]
    public int? State { get; set; }
    public List<SelectListItem> StateList { get; set; }

    public IndexModel(IGantryClientAppService service, IGantryClientWindproofNodeAppService gantryClientWindproofNodeAppService)
    {
        _service = service;
        _gantryClientWindproofNodeAppService = gantryClientWindproofNodeAppService;
    }

    public virtual async Task OnGetAsync()
    {
        // Example: on the 10th the window runs from 00:00:00 on the 3rd to 23:59:59 on the 10th,
        // in the server's local time.
        FilterStartTime = DateTime.Today.AddDays(-7);
        FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);
        List<GantryClientDto> clients = await _service.GetAllListAsync();
        ClientList = clients.Select(item =>
             new SelectListItem(item.Name, item.Id.ToString())).ToList();

        // The blank option has an empty value, which leaves the nullable ClientId filter unset.
        ClientList.Insert(0, new SelectListItem("", ""));

        var nodes = await _gantryClientWindproofNodeAppService.GetAllListAsync();

        // Each option's value is the node's byte number rather than a record id, which matches the
        // byte? NodeId filter.
        NodeList = nodes.Items.Select(item =>
         new SelectListItem(item.Name, item.Node.ToString())).ToList();
        NodeList.Insert(0, new SelectListItem("", ""));

        StateList = new List<SelectListItem>();
        // State values are fixed strings: 0 for unlock and 1 for lock, with the labels taken from
        // localization.
        StateList.Add(new SelectListItem(L["GantryWindproofRecordState.UNLOCK"], "0"));
        StateList.Add(new SelectListItem(L["GantryWindproofRecordState.LOCK"], "1"));
        StateList.Insert(0, new SelectListItem("", ""));

    }

}
