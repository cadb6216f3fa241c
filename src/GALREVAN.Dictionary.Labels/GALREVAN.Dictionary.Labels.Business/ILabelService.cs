/*
 * Declares the label operations callers use: paged queries, lookups by category key, by a list of
 * ids, by id or by key, plus save and single or bulk delete. Every call is scoped by an
 * application id, and the writing calls also take the acting user's id.
 */
using GALREVAN.Framework.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GALREVAN.Dictionary.Labels.Business
{
    public interface ILabelService
    {
        Task<Pagination<LabelModel>> GetAllAsync(Guid applicationId, LabelQueryModel queryModel);
        Task<IEnumerable<LabelModel>> ListByCategoryAsync(Guid applicationId, string categoryKey);
        Task<IEnumerable<LabelModel>> ListByIdsAsync(Guid applicationId, IEnumerable<Guid> ids);
        Task<LabelModel> FindAsync(Guid applicationId, Guid id);
        Task<LabelModel> FindByKeyAsync(Guid applicationId, string key);
        Task<LabelModel> SaveAsync(Guid applicationId, LabelModel labelModel, Guid actor);
        Task<LabelModel> DeleteAsync(Guid applicationId, Guid id, Guid actor);
        Task<IEnumerable<LabelModel>> DeleteManyAsync(Guid applicationId, IEnumerable<Guid> deleteIds, Guid actor);
        /// <summary>
        /// Takes a category id rather than a category key, together with the acting user's id.
        /// </summary>
        Task<IEnumerable<LabelModel>> ListByUser(Guid applicationId, Guid categoryId, Guid actor);
    }
}
