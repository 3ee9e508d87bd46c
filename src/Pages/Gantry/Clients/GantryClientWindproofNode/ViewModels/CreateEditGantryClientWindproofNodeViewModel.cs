/*
 * Form model shared by the windproof node create and edit modals. ClientId posts back as a hidden
 * field, while ClientName is shown read-only. Device number, node and name are marked required.
 * Node is a byte, so a posted value outside 0 to 255 fails model binding.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Clients.GantryClientWindproofNode.ViewModels;

public class CreateEditGantryClientWindproofNodeViewModel
{
    [HiddenInput]
    [Display(Name = "GantryClientWindproofNodeClientId")]
    public Guid ClientId { get; set; }
    [ReadOnlyInput]
    [Display(Name = "GantryClientWindproofNodeClientId")]
    public string ClientName { get; set; }
    [Required]
    [Display(Name = "GantryClientWindproofNodeDeviceNo")]
    public string DeviceNo { get; set; }
    [Required]
    [Display(Name = "GantryClientWindproofNodeNode")]
    public byte Node { get; set; }
    [Required]
    [Display(Name = "GantryClientWindproofNodeName")]
    public string Name { get; set; }
    [Display(Name = "GantryClientWindproofNodeRemark")]
    public string Remark { get; set; }
}
