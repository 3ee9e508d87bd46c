/*
 * The GET handler completes at once and sets no properties, so the view gets only what
 * GantryPageModel provides.
 */
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Records.GantryRailClampRecord;

public class IndexModel : GantryPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;

    }
}
