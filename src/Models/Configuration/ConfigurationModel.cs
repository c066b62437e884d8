/*
 * Builds the configuration object by binding two named sections of an IConfiguration into typed
 * properties.
 */
namespace CynoTo.Models.Configuration;

using Microsoft.Extensions.Configuration;

public class ConfigurationModel
{
    public BaseService BaseService { get; set; }
    public BaseServicesEndpoints BaseServicesEndpoints { get; set; }
    
    public static ConfigurationModel GetConfiguration(IConfiguration configuration)
    {
        // GetRequiredSection throws when a section is missing, so that case fails here instead of
        // leaving a property null.
        var baseService = configuration.GetRequiredSection("BaseService").Get<BaseService>();
        var baseServicesEndpoints = configuration.GetRequiredSection("BaseServicesEndpoints").Get<BaseServicesEndpoints>();

        return new ConfigurationModel
        {
            BaseService = baseService,
            BaseServicesEndpoints = baseServicesEndpoints,
        };
    }
}
