// Stand-in for ABP's setting provider: a setting is read from configuration, Settings:<name>.
using Microsoft.Extensions.Configuration;
using System.Threading.Tasks;

namespace Volo.Abp.Settings;

/// <summary>
/// Reads setting values.
/// </summary>
public interface ISettingProvider
{
    Task<T> GetAsync<T>(string name, T defaultValue = default);
}

/// <summary>
/// Setting values from the app's configuration.
/// </summary>
public class ConfigurationSettingProvider : ISettingProvider
{
    private readonly IConfiguration _configuration;

    public ConfigurationSettingProvider(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public Task<T> GetAsync<T>(string name, T defaultValue = default)
    {
        return Task.FromResult(_configuration.GetValue("Settings:" + name, defaultValue));
    }
}
