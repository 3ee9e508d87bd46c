// Stand-in for ABP's bundle contributor and the ECharts contributor of the shared UI packages.
using System.Collections.Generic;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
    /// <summary>
    /// The files being gathered for a bundle.
    /// </summary>
    public class BundleConfigurationContext
    {
        public List<string> Files { get; } = new();
    }

    /// <summary>
    /// Adds a library's files to a bundle.
    /// </summary>
    public abstract class BundleContributor
    {
        public abstract void ConfigureBundle(BundleConfigurationContext context);
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts
{
    /// <summary>
    /// Adds ECharts, served at /libs/echarts/.
    /// </summary>
    public class EchartsScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/libs/echarts/echarts.min.js");
        }
    }
}
