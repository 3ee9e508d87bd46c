// Stand-in for ABP's view component base and widget attribute: a widget comes with its scripts.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using System;
using System.Linq;
using System.Reflection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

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
        /// <summary>
        /// Writes a deferred script tag for each script of the component's widget, then gives the view.
        /// </summary>
        public new ViewViewComponentResult View<TModel>(string viewName, TModel model)
        {
            var widget = GetType().GetCustomAttribute<WidgetAttribute>();
            var bundle = new BundleConfigurationContext();
            foreach (var contributor in widget.ScriptTypes)
            {
                ((BundleContributor)Activator.CreateInstance(contributor)).ConfigureBundle(bundle);
            }
            foreach (var file in bundle.Files.Concat(widget.ScriptFiles))
            {
                ViewComponentContext.Writer.Write($"<script defer src=\"{file}\"></script>");
            }
            return base.View(viewName, model);
        }
    }
}
