// Stand-in for ABP's lazy service provider: resolves from the request's services.
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Volo.Abp.DependencyInjection;

/// <summary>
/// Resolves services when they are first asked for.
/// </summary>
public class AbpLazyServiceProvider
{
    private readonly IServiceProvider _serviceProvider;

    public AbpLazyServiceProvider(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public T LazyGetRequiredService<T>()
    {
        return _serviceProvider.GetRequiredService<T>();
    }
}
