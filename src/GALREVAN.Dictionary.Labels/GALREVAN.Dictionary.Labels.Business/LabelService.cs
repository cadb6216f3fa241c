/*
 * Implements label operations as a thin adapter over the system-parameter service. Each public
 * method forwards its arguments unchanged, awaits the result and maps it to LabelModel through
 * AutoMapperUtils. The class holds no state beyond the injected service. The sys-param calls
 * return either SysParam entities or SysParamModel objects, so the private helpers come in
 * matching pairs, and each method must use the one that fits its call. SaveAsync is the only path
 * that maps the other way before the call.
 */
using GALREVAN.Dictionary.SystemParameters.Business;
using GALREVAN.Framework.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GALREVAN.Dictionary.Labels.Business
{
    public class LabelService : ILabelService
    {
        private readonly ISysParamService _sysParamService;
        public LabelService(ISysParamService sysParamService)
        {
            _sysParamService = sysParamService;
        }

        public async Task<Pagination<LabelModel>> GetAllAsync(Guid applicationId, LabelQueryModel queryModel)
        {
            // LabelQueryModel is passed on unchanged, since it adds no filters of its own.
            var sysParams = await _sysParamService.GetAllAsync(applicationId, queryModel);
            // The argument's static type is Pagination<SysParamModel>, so the Pagination overload
            // is chosen and the result keeps its paged shape instead of becoming a plain list.
            return ConvertToLabelsFromSysParamModels(sysParams);
        }

        public async Task<IEnumerable<LabelModel>> ListByCategoryAsync(Guid applicationId, string categoryKey)
        {
            var sysParams = await _sysParamService.ListSysParamsByCategoryAsync(applicationId, categoryKey);
            return ConvertToLabelsFromSysParamModels(sysParams);
        }

        public async Task<IEnumerable<LabelModel>> ListByIdsAsync(Guid applicationId, IEnumerable<Guid> ids)
        {
            var sysParams = await _sysParamService.ListByIdsAsync(applicationId, ids);
            // The id-list call yields SysParam entities, so this uses the entity helper, not the
            // model one.
            return ConvertToLabelsFromSysParams(sysParams);
        }

        public async Task<LabelModel> FindAsync(Guid applicationId, Guid id)
        {
            var sysParam = await _sysParamService.FindAsync(applicationId, id);
            // A single lookup by id returns an entity, which the entity-to-label helper maps.
            return ConvertToLabelFromSysParam(sysParam);
        }

        public async Task<LabelModel> FindByKeyAsync(Guid applicationId, string key)
        {
            var sysParam = await _sysParamService.FindByKeyAsync(applicationId, key);
            return ConvertToLabelFromSysParam(sysParam);
        }

        public async Task<LabelModel> SaveAsync(Guid applicationId, LabelModel labelModel, Guid actor)
        {
            // The label is mapped to an entity for saving. The SysParamModel that comes back is
            // then mapped again, so the caller gets what the save returned, not the object it
            // passed in.
            var sysParam = ConvertToSysParamFromLabel(labelModel);
            var savedSysParam = await _sysParamService.SaveAsync(applicationId, sysParam, actor);
            return ConvertToLabelFromSysParamModel(savedSysParam);
        }

        public async Task<LabelModel> DeleteAsync(Guid applicationId, Guid id, Guid actor)
        {
            // Delete returns the removed entity, which is mapped like a lookup result.
            var sysParam = await _sysParamService.DeleteAsync(applicationId, id, actor);
            return ConvertToLabelFromSysParam(sysParam);
        }

        public async Task<IEnumerable<LabelModel>> DeleteManyAsync(Guid applicationId, IEnumerable<Guid> deleteIds, Guid actor)
        {
            // The ids and actor are forwarded as given; the returned entities are mapped as a
            // list.
            var sysParams = await _sysParamService.DeleteManyAsync(applicationId, deleteIds, actor);
            return ConvertToLabelsFromSysParams(sysParams);
        }

        public async Task<IEnumerable<LabelModel>> ListByUser(Guid applicationId, Guid categoryId, Guid actor)
        {
            // The category id and actor go to FindByUserId; its models are mapped as a list.
            var sysParams = await _sysParamService.FindByUserId(applicationId, categoryId, actor);
            return ConvertToLabelsFromSysParamModels(sysParams);
        }

        #region ..Private methods..
        private Entities.SysParam ConvertToSysParamFromLabel(LabelModel labelModel)
        {
            return AutoMapperUtils.AutoMap<LabelModel, Entities.SysParam>(labelModel);
        }

        private LabelModel ConvertToLabelFromSysParam(Entities.SysParam sysParam)
        {
            return AutoMapperUtils.AutoMap<Entities.SysParam, LabelModel>(sysParam);
        }

        /// <summary>
        /// ToList enumerates the sequence once before mapping, so a lazy result is only enumerated
        /// here.
        /// </summary>
        private IEnumerable<LabelModel> ConvertToLabelsFromSysParams(IEnumerable<Entities.SysParam> sysParams)
        {
            return AutoMapperUtils.AutoMap<Entities.SysParam, LabelModel>(sysParams.ToList());
        }

        private LabelModel ConvertToLabelFromSysParamModel(Models.SysParamModel sysParam)
        {
            return AutoMapperUtils.AutoMap<Models.SysParamModel, LabelModel>(sysParam);
        }

        private IEnumerable<LabelModel> ConvertToLabelsFromSysParamModels(IEnumerable<Models.SysParamModel> sysParams)
        {
            return AutoMapperUtils.AutoMap<Models.SysParamModel, LabelModel>(sysParams.ToList());
        }

        private Pagination<LabelModel> ConvertToLabelsFromSysParamModels(Pagination<Models.SysParamModel> sysParams)
        {
            return AutoMapperUtils.AutoMap<Models.SysParamModel, LabelModel>(sysParams);
        }

        #endregion
    }
}
