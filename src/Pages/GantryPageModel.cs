using Zalvotia.Ics.Gantry.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Gantry.Web.Pages;

/// <summary>
/// Base of the gantry pages, localized by GantryResource.
/// </summary>
public abstract class GantryPageModel : AbpPageModel
{
    protected GantryPageModel()
    {
        LocalizationResourceType = typeof(GantryResource);
    }
}
