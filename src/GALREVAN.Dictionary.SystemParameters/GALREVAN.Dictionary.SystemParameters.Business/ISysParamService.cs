/*
 * Contract for reading and changing system parameters, where each method takes an application id
 * that bounds the rows it sees. Reads return either stored rows or models without the application
 * and creator fields. Writes take an actor id, which a save records as creator when it inserts.
 * Paging, lookup of a category's children by the category's key, and listing by creator are
 * offered.
 */
using GALREVAN.Dictionary.Entities;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GALREVAN.Dictionary.SystemParameters.Business
{
    public interface ISysParamService
    {
        Task<Pagination<SysParamModel>> GetAllAsync(Guid applicationId, SysParamQueryModel queryModel);
        Task<IEnumerable<SysParamModel>> ListSysParamsByCategoryAsync(Guid applicationId, string categoryKey);
        Task<IEnumerable<SysParam>> ListByIdsAsync(Guid applicationId, IEnumerable<Guid> ids);
        Task<SysParam> FindAsync(Guid applicationId, Guid id);
        Task<SysParam> FindByKeyAsync(Guid applicationId, string key);
        Task<SysParamModel> SaveAsync(Guid applicationId, SysParam sysParam, Guid actor);
        Task<SysParam> DeleteAsync(Guid applicationId, Guid id, Guid actor);
        Task<IEnumerable<SysParam>> DeleteManyAsync(Guid applicationId, IEnumerable<Guid> deleteIds, Guid actor);
        Task<IEnumerable<SysParamModel>> FindByUserId(Guid applicationId, Guid categoryId, Guid actor);
    }
}
