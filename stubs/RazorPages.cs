// Stand-in for ABP's Razor page base (Volo.Abp.AspNetCore.Mvc.UI.RazorPages).
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

/// <summary>
/// Base of the module's page models.
/// </summary>
public abstract class AbpPageModel : PageModel
{
    protected Type LocalizationResourceType { get; set; }

    /// <summary>
    /// Unlike ABP, which keeps the localizer it first creates, this stub makes a new one on each
    /// read of L.
    /// </summary>
    protected IStringLocalizer L => HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>().Create(LocalizationResourceType);

    protected ObjectMapper ObjectMapper { get; } = new();

    protected AbpLazyServiceProvider LazyServiceProvider => new(HttpContext.RequestServices);

    protected NoContentResult NoContent()
    {
        return new NoContentResult();
    }
}
