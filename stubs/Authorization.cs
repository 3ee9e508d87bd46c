// Stand-in for the sign-in service (the configured CurrentUser) and ABP's permission check.
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace Volo.Abp.Authorization;

/// <summary>
/// Granted when the user of the current request holds the permission's claim.
/// </summary>
public static class AbpAuthorizationServiceExtensions
{
    public const string PermissionClaimType = "Permission";

    /// <summary>
    /// This stub ignores the authorization service and only looks for a Permission claim on the
    /// current request's user. ABP's extension evaluates the name as a policy through
    /// AuthorizeAsync.
    /// </summary>
    public static Task<bool> IsGrantedAsync(this IAuthorizationService authorizationService, string name)
    {
        var user = new HttpContextAccessor().HttpContext?.User;
        return Task.FromResult(user != null && user.HasClaim(PermissionClaimType, name));
    }
}

/// <summary>
/// Signs in the configured user, with one permission claim per configured permission.
/// </summary>
public class CurrentUserAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
{
    public const string SchemeName = "CurrentUser";

    private readonly IConfiguration _configuration;

    public CurrentUserAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, IConfiguration configuration)
        : base(options, logger, encoder)
    {
        _configuration = configuration;
    }

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var user = _configuration.GetSection("CurrentUser");
        if (string.IsNullOrEmpty(user["UserName"]))
        {
            return Task.FromResult(AuthenticateResult.NoResult());
        }
        var claims = user.GetSection("Permissions").GetChildren()
            .Select(permission => new Claim(AbpAuthorizationServiceExtensions.PermissionClaimType, permission.Value))
            .Append(new Claim(ClaimTypes.Name, user["UserName"]));
        var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName));
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(principal, SchemeName)));
    }
}
