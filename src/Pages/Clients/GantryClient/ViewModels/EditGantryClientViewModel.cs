/*
 * Carries the same five editable fields as the create model, with identical label keys, for the
 * form that changes a gantry client. It holds no Id property.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Gantry.Clients;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Gantry.Web.Pages.Clients.GantryClient.ViewModels
{
    public class EditGantryClientViewModel
    {
        [Display(Name = "GantryClientName")]
        public string Name { get; set; }

        [Display(Name = "GantryClientDeviceNo")]
        public string DeviceNo { get; set; }

        /// <summary>
        /// As on the create form, DynamicFormIgnore leaves the picture URL out of the generated
        /// dynamic form, so no input is rendered for it there.
        /// </summary>
        [Display(Name = "GantryClientPicUrl"), DynamicFormIgnore]
        public string PicUrl { get; set; }

        [Display(Name = "GantryClientFaceDeviceNo")]
        public string FaceDeviceNo { get; set; }

        [Display(Name = "GantryClientRemark")]
        public string Remark { get; set; }
    }
}
