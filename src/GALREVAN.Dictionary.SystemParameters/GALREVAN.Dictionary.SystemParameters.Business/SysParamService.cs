/*
 * Stores system parameters through the EF Core context. Every read and delete starts from a query
 * filtered to one application id, so rows of other applications are never returned or removed.
 * Save looks the row up in that application and updates it, or inserts a new one stamped with the
 * application and actor. Query results are loaded and mapped to models through AutoMapper, which
 * drops the application and creator fields.
 */
using GALREVAN.Dictionary.Entities;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GALREVAN.Dictionary.SystemParameters.Business
{
    public class SysParamService : ISysParamService
    {
        private readonly DictionaryDbContext _dbContext;
        public SysParamService(DictionaryDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        public async Task<Pagination<SysParamModel>> GetAllAsync(Guid applicationId, SysParamQueryModel queryModel)
        {
            var query = Query(applicationId).OrderBy(x => x.Key);
            // Pages are 1-based: page 2 of size 20 skips 20 rows and takes 20, and ordering by Key
            // fixes which rows fall on each page.
            var sysParams = await ToModelsAsync(query.Skip((queryModel.PageNumber - 1) * queryModel.PageSize).Take(queryModel.PageSize));
            // TotalCount comes from a second query over all of the application's rows, not just
            // the page.
            return new Pagination<SysParamModel> { TotalCount = await query.CountAsync(), Items = sysParams };
        }

        public async Task<IEnumerable<SysParamModel>> ListSysParamsByCategoryAsync(Guid applicationId, string categoryKey)
        {
            // Ids of the rows whose Key is the category key, cast to Guid? to compare with the
            // nullable CategoryId and left unexecuted as a subquery.
            var categoryIds = Query(applicationId).Where(x => x.Key == categoryKey).Select(x => (Guid?)x.Id);
            // Rows with a null CategoryId never match; if several rows share the category key,
            // children of all of them are returned.
            return await ToModelsAsync(Query(applicationId).Where(x => categoryIds.Contains(x.CategoryId)));
        }

        public async Task<IEnumerable<SysParam>> ListByIdsAsync(Guid applicationId, IEnumerable<Guid> ids)
        {
            // Ids that are absent or belong to another application are skipped, so the result may
            // be shorter.
            return await Query(applicationId).Where(x => ids.Contains(x.Id)).ToListAsync();
        }

        public async Task<SysParam> FindAsync(Guid applicationId, Guid id)
        {
            return await Query(applicationId).FirstOrDefaultAsync(x => x.Id == id);
        }

        public async Task<SysParam> FindByKeyAsync(Guid applicationId, string key)
        {
            return await Query(applicationId).FirstOrDefaultAsync(x => x.Key == key);
        }

        public async Task<SysParamModel> SaveAsync(Guid applicationId, SysParam sysParam, Guid actor)
        {
            // An Id not found in this application, including Guid.Empty, leads to an insert, and
            // the new row does not take the incoming Id.
            var saved = await FindAsync(applicationId, sysParam.Id)
                ?? _dbContext.SysParams.Add(new SysParam { ApplicationId = applicationId, CreatedBy = actor }).Entity;
            // Only these three fields are copied, so an existing row keeps its first ApplicationId
            // and CreatedBy.
            saved.CategoryId = sysParam.CategoryId;
            saved.Key = sysParam.Key;
            saved.Value = sysParam.Value;
            await _dbContext.SaveChangesAsync();
            return AutoMapperUtils.AutoMap<SysParam, SysParamModel>(saved);
        }

        public async Task<SysParam> DeleteAsync(Guid applicationId, Guid id, Guid actor)
        {
            // Returns null when the id is not found in this application.
            return (await DeleteManyAsync(applicationId, new[] { id }, actor)).FirstOrDefault();
        }

        public async Task<IEnumerable<SysParam>> DeleteManyAsync(Guid applicationId, IEnumerable<Guid> deleteIds, Guid actor)
        {
            var sysParams = await ListByIdsAsync(applicationId, deleteIds);
            _dbContext.SysParams.RemoveRange(sysParams);
            await _dbContext.SaveChangesAsync();
            return sysParams;
        }

        public async Task<IEnumerable<SysParamModel>> FindByUserId(Guid applicationId, Guid categoryId, Guid actor)
        {
            return await ToModelsAsync(Query(applicationId).Where(x => x.CategoryId == categoryId && x.CreatedBy == actor));
        }

        #region ..Private methods..
        private IQueryable<SysParam> Query(Guid applicationId)
        {
            return _dbContext.SysParams.Where(x => x.ApplicationId == applicationId);
        }

        private async Task<IEnumerable<SysParamModel>> ToModelsAsync(IQueryable<SysParam> query)
        {
            var sysParams = await query.ToListAsync();
            return AutoMapperUtils.AutoMap<SysParam, SysParamModel>(sysParams);
        }

        #endregion
    }
}
