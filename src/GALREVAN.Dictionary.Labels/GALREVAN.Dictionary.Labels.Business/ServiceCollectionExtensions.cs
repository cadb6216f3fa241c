/*
 * Wires the label service into dependency injection. It registers cache and system-parameter
 * components, then adds LabelService as a scoped ILabelService, one instance per DI scope. It
 * returns the same collection so calls can be chained.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using GALREVAN.Dictionary.SystemParameters.Business;
using GALREVAN.Framework.Cache.Integrations;

namespace GALREVAN.Dictionary.Labels.Business
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection RegisterLabelServiceComponents(this IServiceCollection services, IConfiguration configuration)
        {
            services.RegisterCacheComponents(configuration);
            services.RegisterSysParamServiceComponents(configuration);
            services.AddScoped<ILabelService, LabelService>();
            return services;
        }
    }
}
