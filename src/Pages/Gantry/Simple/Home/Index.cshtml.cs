/*
 * Prepares the simplified gantry home page. GET loads every client, preselects the first client's
 * device number when any exist, and sets the date filter to today. With no clients, Clients is
 * empty and DeviceNo stays null.
 */
using Zalvotia.Ics.Gantry.Clients;
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Simple.Home;

[Authorize]
public class IndexModel : GantryPageModel
{
    private readonly IGantryClientAppService _clientAppService;

    public List<GantryClientDto> Clients { get; set; }
    public string DeviceNo { get; set; }

    [Display(Name = "GantryRecordFilterDate")]
    [DataType(DataType.Date)]
    public DateTime FilterDate { get; set; }

    public IndexModel(IGantryClientAppService clientAppService)
    {
        _clientAppService = clientAppService;
    }

    public async Task OnGetAsync()
    {
        Clients = await _clientAppService.GetAllListAsync();
        // The check avoids indexing an empty list. The preselected client is whichever one the
        // service returns first.
        if (Clients.Count > 0)
        {
            DeviceNo = Clients[0].DeviceNo;
        }
        FilterDate = DateTime.Today;

    }

}
