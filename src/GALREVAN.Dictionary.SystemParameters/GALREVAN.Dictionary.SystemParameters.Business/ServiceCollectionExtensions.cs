/*
 * Wires the parameter service into dependency injection. The context uses SQLite with the
 * "Dictionary" connection string, and the service is scoped, so it shares one context per scope.
 */
using GALREVAN.Dictionary.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace GALREVAN.Dictionary.SystemParameters.Business
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection RegisterSysParamServiceComponents(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddDbContext<DictionaryDbContext>(options => options.UseSqlite(configuration.GetConnectionString("Dictionary")));
            return services.AddScoped<ISysParamService, SysParamService>();
        }
    }
}
