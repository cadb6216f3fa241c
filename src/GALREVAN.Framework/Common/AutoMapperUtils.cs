/*
 * Property-by-name mapping helpers that build a fresh AutoMapper configuration on each call,
 * holding a single map from the source to the destination type. The list overload maps element by
 * element, and the pagination overload keeps TotalCount while mapping the items through the list
 * overload.
 */
using AutoMapper;
using System.Collections.Generic;
using System.Linq;

namespace GALREVAN.Framework.Common
{
    public static class AutoMapperUtils
    {
        public static TDestination AutoMap<TSource, TDestination>(TSource source)
        {
            return new MapperConfiguration(config => config.CreateMap<TSource, TDestination>()).CreateMapper().Map<TDestination>(source);
        }

        public static List<TDestination> AutoMap<TSource, TDestination>(List<TSource> source)
        {
            return new MapperConfiguration(config => config.CreateMap<TSource, TDestination>()).CreateMapper().Map<List<TDestination>>(source);
        }

        public static Pagination<TDestination> AutoMap<TSource, TDestination>(Pagination<TSource> source)
        {
            return new Pagination<TDestination> { TotalCount = source.TotalCount, Items = AutoMap<TSource, TDestination>(source.Items.ToList()) };
        }
    }
}
