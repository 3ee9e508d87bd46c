/*
 * Holds the fields of the form for creating a gantry client. Each Display name gives the label key
 * that the ABP Bootstrap form tag helpers use when they build inputs from these properties.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gantry.Web.Pages.Clients.GantryClient.ViewModels
{
    public class CreateGantryClientViewModel
    {
        [Display(Name = "GantryClientName")]
        public string Name { get; set; }

        [Display(Name = "GantryClientDeviceNo")]
        public string DeviceNo { get; set; }

        /// <summary>
        /// DynamicFormIgnore keeps the picture URL out of an automatically generated dynamic form,
        /// so no input is rendered for it there.
        /// </summary>
        [Display(Name = "GantryClientPicUrl"), DynamicFormIgnore]
        public string PicUrl { get; set; }

        [Display(Name = "GantryClientFaceDeviceNo")]
        public string FaceDeviceNo { get; set; }

        [Display(Name = "GantryClientRemark")]
        public string Remark { get; set; }
    }
}
