/*
 * Paging input: a 1-based page number, with 20 items per page by default.
 */
namespace GALREVAN.Dictionary.Models
{
    public class SysParamQueryModel
    {
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; } = 20;
    }
}
