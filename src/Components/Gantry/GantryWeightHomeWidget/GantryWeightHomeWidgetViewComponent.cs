/*
 * Builds the model for a dashboard widget that lists gantry clients and, when allowed, links to
 * the record pages. InvokeAsync sets the container style and loads the full client list from the
 * client service. It sets MoreUrl only if the user holds the GantryRecord default permission,
 * choosing the simple or full records path from a boolean setting. The widget registers its
 * index.js with the Echarts script contributor, and the model is rendered through Default.cshtml.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;
using Zalvotia.Ics.Gantry.Clients;
using Zalvotia.Ics.Gantry.Clients.Dtos;
using Zalvotia.Ics.Gantry.Permissions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Authorization;
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Gantry.Web.Components.Gantry.GantryWeightHomeWidget
{
    /// <summary>
    /// 称重数据首页挂件
    /// </summary>
    [Widget(ScriptFiles = new[] { "/Components/Gantry/GantryWeightHomeWidget/index.js" },ScriptTypes =[typeof(EchartsScriptContributor)] )]
    public class GantryWeightHomeWidgetViewComponent : AbpViewComponent
    {
        private readonly IGantryClientAppService _service;
        private readonly IAuthorizationService AuthorizationService;
        private readonly ISettingProvider _settingProvider;
        


        public GantryWeightHomeWidgetViewComponent(IGantryClientAppService service, IAuthorizationService authorizationService, ISettingProvider settingProvider)
        {
            _service = service;
            AuthorizationService = authorizationService;
            _settingProvider = settingProvider;
        }
        public async Task<IViewComponentResult> InvokeAsync(string style)
        {
            // A null or empty style falls back to a fixed 19rem height; any other value is used as
            // given.
            var model= new GantryWeightHomeWidgetViewModel() { Style =string.IsNullOrEmpty(style) ? "height:19rem" :style };
            model.ClientList = await  _service.GetAllListAsync();
            // Without this permission, MoreUrl stays null.
            if (await this.AuthorizationService.IsGrantedAsync(GantryPermissions.GantryRecord.Default))
            {
                // The setting defaults to false, so when it is unset the link goes to the full
                // GantryRecord page.
                if (await this._settingProvider.GetAsync<bool>("Ics.Gantry.SimpleViewMode", false))
                {
                    model.MoreUrl = "/Gantry/Simple/Records";
                }
                else
                {
                    model.MoreUrl = "/Gantry/Records/GantryRecord";
                }
            }
            return View("~/Components/Gantry/GantryWeightHomeWidget/Default.cshtml", model);
        }
    }
    /// <summary>
    /// Carries the style, the optional MoreUrl and the client list into Default.cshtml.
    /// </summary>
    public class GantryWeightHomeWidgetViewModel
    {
        public string Style { get; set; }
        public string MoreUrl { get; set; }
        public List<GantryClientDto> ClientList { get; set; }
    }
}
