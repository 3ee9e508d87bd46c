// Stand-in for ABP's navigation, with MenuManager running the menu contributors for the layout.
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Authorization;

namespace Volo.Abp.UI.Navigation;

/// <summary>
/// Adds items to a menu while it is built.
/// </summary>
public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

/// <summary>
/// Names of the standard menus.
/// </summary>
public static class StandardMenus
{
    public const string Main = "Main";
}

/// <summary>
/// A menu entry; one with items is a group over them.
/// </summary>
public class ApplicationMenuItem
{
    public string Name { get; }
    public string DisplayName { get; }
    public string Url { get; }
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem(string name, string displayName, string url = null, string icon = null)
    {
        Name = name;
        DisplayName = displayName;
        Url = url;
    }

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

/// <summary>
/// A named menu and its top-level entries.
/// </summary>
public class ApplicationMenu : ApplicationMenuItem
{
    public ApplicationMenu(string name) : base(name, name)
    {
    }
}

/// <summary>
/// The menu being built, with the request's services, localizers and permission checks.
/// </summary>
public class MenuConfigurationContext
{
    public ApplicationMenu Menu { get; }
    public IServiceProvider ServiceProvider { get; }

    public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        Menu = menu;
        ServiceProvider = serviceProvider;
    }

    public IStringLocalizer GetLocalizer<TResource>()
    {
        return ServiceProvider.GetRequiredService<IStringLocalizer<TResource>>();
    }

    public Task<bool> IsGrantedAsync(string name)
    {
        return ServiceProvider.GetRequiredService<IAuthorizationService>().IsGrantedAsync(name);
    }
}

/// <summary>
/// Builds a menu by running every registered IMenuContributor on it.
/// </summary>
public class MenuManager
{
    private readonly IServiceProvider _serviceProvider;

    public MenuManager(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), _serviceProvider);
        foreach (var contributor in _serviceProvider.GetServices<IMenuContributor>())
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return context.Menu;
    }
}
