/*
 * Requires a signed-in user; the GET handler renders the page without loading any data.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Gantry.Web.Pages.Gantry.Home.Group;

[Authorize]
public class IndexModel : PageModel
{
    public void OnGet()
    {
    }
}
