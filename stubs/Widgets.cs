// Stand-in for ABP's view component base and widget attribute (Volo.Abp.AspNetCore.Mvc,
// Volo.Abp.AspNetCore.Mvc.UI.Widgets).
using Microsoft.AspNetCore.Mvc;
using System;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    /// <summary>
    /// Names the scripts a widget needs: the files of each ScriptTypes contributor, then ScriptFiles.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public string[] ScriptFiles { get; set; } = [];
        public Type[] ScriptTypes { get; set; } = [];
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    /// <summary>
    /// Base of the module's view components.
    /// </summary>
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}
