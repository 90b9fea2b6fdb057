/*
 * Loads the TaxNotice rows whose NoticeTypeFK equals this notice type's EntryID, optionally
 * narrowed by an extra SQL condition appended to the query.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class NoticeType
    {
        // Child TaxNotice
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TaxNotice>> TaxNoticeNoticeTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
            // A non-empty filter that does not start with "and " gets that prefix, so "Amount > 0"
            // becomes "and Amount > 0".
            if (sqlFilter.Trim() != ""
                && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            return await DTO.TaxNotice(
                                    @"select * from TaxNotice where NoticeTypeFK=" + this.EntryID.ToString() + sqlFilter + @"");
        }
    }
}
