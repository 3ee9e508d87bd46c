/*
 * Holds the form fields for creating or editing a gantry client: name, device number and index,
 * the linked face device and message group, limits on weight, height, distance and wind speed, an
 * interval and a remark. The attributes drive the generated form. Display names are localization
 * keys, and DynamicFormIgnore keeps PicUrl and FaceDeviceNo out of the auto-built form.
 * HiddenInput renders three of the limits as hidden fields, while SelectItems and
 * MessageGroupEasySelector turn FaceId and MessageGroupId into pickers.
 */
using Zalvotia.Ics.MessageCenter.Web.EasySelectors;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gantry.Web.Pages.Clients.GantryClient.ViewModels;

public class CreateEditGantryClientViewModel
{
    [Display(Name = "GantryClientName")]
    public string Name { get; set; }

    [Display(Name = "GantryClientDeviceNo")]
    public string DeviceNo { get; set; }

    [Display(Name = "GantryClientIndex")]
    public int Index { get; set; }

    [DynamicFormIgnore]
    [Display(Name = "GantryClientPicUrl")]
    public string PicUrl { get; set; }

    /// <summary>
    /// The options come from a page property named FaceList. FaceId is nullable, so a client can be
    /// saved with no face device linked.
    /// </summary>
    [SelectItems("FaceList")]
    [Display(Name = "GantryClientFaceId")]
    public Guid? FaceId { get; set; }

    [DynamicFormIgnore]
    [Display(Name = "GantryClientFaceDeviceNo")]
    public string FaceDeviceNo { get; set; }


    [Display(Name = "GantryClientMaxMainWeight")]
    public double MaxMainWeight { get; set; }

    [Display(Name = "GantryClientIsMaxMainWeight80")]
    public bool IsMaxMainWeight80 { get; set; }

    [Display(Name = "GantryClientMaxMainHeight")]
    public double MaxMainHeight { get; set; }

    [Display(Name = "GantryClientMinMainHeight")]
    public double MinMainHeight { get; set; }

    [Display(Name = "GantryClientMaxHeight")]
    public double MaxHeight { get; set; }

    /// <summary>
    /// A hidden field still posts back, so a value loaded for editing is carried through the save
    /// instead of being reset to zero.
    /// </summary>
    [HiddenInput]
    [Display(Name = "GantryClientMaxMainDistance")]
    public double MaxMainDistance { get; set; }

    [Display(Name = "GantryClientMaxWindSpeed")]
    public double MaxWindSpeed { get; set; }

    [HiddenInput]
    [Display(Name = "GantryClientMinAuxHeight")]
    public double MinAuxHeight { get; set; }

    [HiddenInput]
    [Display(Name = "GantryClientMaxAuxDistance")]
    public double MaxAuxDistance { get; set; }

    [Display(Name = "GantryClientInterval")]
    public int Interval { get; set; }


    [MessageGroupEasySelector("/api/ics/message-center/users/group", "/api/ics/message-center/users/group/{id}", "id", "name", "id", "items", "MessageCenter")]
    [Display(Name = "GantryClientMessageGroupId")]
    public Guid? MessageGroupId { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "GantryClientRemark")]
    public string Remark { get; set; }
}
