/*
 * Builds the Gantry group in the application's main menu. It reads a boolean setting that chooses
 * between simple and full page URLs for the Home and record entries. It then adds one child entry
 * for each permission the current user holds, keyed by that permission name and labelled from the
 * GantryResource localizer. The group is attached only when at least one child was added, so a
 * user with none of these permissions sees no Gantry entry.
 */
using Zalvotia.Ics.Face.Units;
using Zalvotia.Ics.Gantry.Localization;
using Zalvotia.Ics.Gantry.Permissions;
using System;
using System.Threading.Tasks;
using Volo.Abp.Settings;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Gantry.Web.Menus;

public class GantryMenuContributor : IMenuContributor
{
    /// <summary>
    /// Runs for every menu the framework builds; only the main menu receives the Gantry entries,
    /// and any other menu is left untouched.
    /// </summary>
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<GantryResource>();
        var settingProvider = context.ServiceProvider.GetService(typeof(ISettingProvider)) as ISettingProvider;
        // The setting is read once per menu build and defaults to false, which selects the full
        // URLs. When it is true, the Home and record entries point at the /Gantry/Simple pages
        // instead. The alarm, face, windproof, rail clamp and client entries keep one URL either
        // way.
        bool simpleViewMode = await settingProvider.GetAsync<bool>("Ics.Gantry.SimpleViewMode", false);
        // The group is created before any permission check, with the module's group name, a link
        // to ~/Gantry and a globe icon. Children are appended in the order of the checks below,
        // which is the order they appear in the menu.
        var groupItem = new ApplicationMenuItem(
            GantryPermissions.GroupName,
            l["Menu:Gantry"],
            url: "~/Gantry",
            icon: "fa fa-globe"
           );

        if (await context.IsGrantedAsync(GantryPermissions.Home.Default))
        {
            if (simpleViewMode)
            {
                groupItem.AddItem(new ApplicationMenuItem(
                    GantryPermissions.Home.Default,
                    l["Menu:Home"],
                    url: "/Gantry/Simple/Home"
                ));
            }
            else
            {
                groupItem.AddItem(new ApplicationMenuItem(
                    GantryPermissions.Home.Default,
                    l["Menu:Home"],
                    url: "~/Gantry/Home"
                ));
            }
        }

        if (await context.IsGrantedAsync(GantryPermissions.GantryRecord.Default))
        {
            if (simpleViewMode)
            {
                groupItem.AddItem(new ApplicationMenuItem(
                    GantryPermissions.GantryRecord.Default,
                    l["Menu:GantryRecord"],
                    url: "/Gantry/Simple/Records"
               ));
            }
            else
            {
                groupItem.AddItem(new ApplicationMenuItem(
                    GantryPermissions.GantryRecord.Default,
                    l["Menu:GantryRecord"],
                    url: "/Gantry/Records/GantryRecord"
               ));
            }
        }

        if (await context.IsGrantedAsync(GantryPermissions.GantryAlarmRecord.Default))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                GantryPermissions.GantryAlarmRecord.Default,
                l["Menu:GantryAlarmRecord"],
                url: "/Gantry/Records/GantryAlarmRecord"
           ));
        }

        if (await context.IsGrantedAsync(GantryPermissions.GantryFaceRecord.Default))
        {
            // The face record URL comes from FaceWebPageHelper, which is given the group name,
            // rather than from a fixed path.
            groupItem.AddItem(new ApplicationMenuItem(
                GantryPermissions.GantryFaceRecord.Default,
                l["Menu:GantryFaceRecord"],
                url: FaceWebPageHelper.GetUrl(GantryPermissions.GroupName)
           ));
        }

        if (await context.IsGrantedAsync(GantryPermissions.GantryWindproofRecord.Default))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                GantryPermissions.GantryWindproofRecord.Default,
                l["Menu:GantryWindproofRecord"],
                url: "/Gantry/Records/GantryWindproofRecord"
           ));
        }

        if (await context.IsGrantedAsync(GantryPermissions.GantryRailClampRecord.Default))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                GantryPermissions.GantryRailClampRecord.Default,
                l["Menu:GantryRailClampRecord"],
                url: "/Gantry/Records/GantryRailClampRecord"
           ));
        }

        if (await context.IsGrantedAsync(GantryPermissions.GantryClient.Default))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                GantryPermissions.GantryClient.Default,
                l["Menu:GantryClient"],
                url: "/Gantry/Clients/GantryClient"
           ));
        }

        // Example: a user granted only the client permission gets a group with one child. A user
        // granted none leaves Items empty, and the group is dropped.
        if (groupItem.Items.Count > 0)
        {
            context.Menu.AddItem(groupItem);
        }


    }
}
