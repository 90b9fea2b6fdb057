/*
 * PayrollItem maps rows of dbo.tbPayrollItem and turns an instance into text by building one
 * marker-laden string in ToStringUrlParameters, which ToString, ToStringJson and ToStringUrl then
 * rewrite by replacing Utils markers in different ways. Its static methods build EXEC command
 * strings that call the procedure named by SysDataSP with a criteria payload holding the session's
 * user and session IDs plus search, paging or EntryID values. PayrollItem_Search gathers optional
 * criteria and builds the same kind of command. SysDataSP is read each time one of these strings
 * is built, so it has to hold the procedure name first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // TableName: tbPayrollItem

    [Table("tbPayrollItem", Schema = "dbo")]
    public partial class PayrollItem
    {
        #region Init
        static string _Search = @"";
        /// <summary>
        /// Values below 1 are written as EntryID=0 by ToStringUrlParameters and also end the query
        /// in PayrollFilingDetailPayrollItemFKs.
        /// </summary>
        public int EntryID { get; set; }
        public string PayrollItemName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string _ModelName { get { return @"PayrollItem"; } }
        public string _TableName { get { return @"tbPayrollItem"; } }
        public string _SelectSQL { get { return @"SELECT * FROM tbPayrollItem"; } }
        public override string ToString()
        {
            // SetToSSO markers become false, urlParamBool becomes Sep1 and every Sep is removed,
            // so text values lose their delimiters.
            return ToStringUrlParameters().Replace(Utils.SetToSSO, @"false")
                                          .Replace(Utils.urlParamBool, Utils.Sep1)
                                          .Replace(Utils.Sep, "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Null markers become a literal null and Sep becomes a double quote; _Sep is replaced
            // last, so the Sep text it produces is not turned into a quote.
            return ToStringUrlParameters(withParents).Replace(Utils.SetToSSO, @"false")
                                                      .Replace(Utils.urlParamBool, Utils.Sep1)
                                                      .Replace(Utils.urlParamNull, "null")
                                                      .Replace(Utils.Sep, "\"")
                                                      .Replace(Utils._Sep, Utils.Sep);
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds Name=value followed by Sep1, or Name=null when it has no value; an
            // empty PayrollItemName is written as null, the same as a null one. For example,
            // EntryID 7 gives EntryID=7 plus Sep1, while EntryID 0 or -3 gives EntryID=0.
            // CreatedOn and UpdatedOn use DateTime.ToString with the current culture.
            return Utils.urlParamBool +
                    ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + Utils.Sep1 : "EntryID=0") +
                    (string.IsNullOrEmpty(PayrollItemName) ? "PayrollItemName=null" : "PayrollItemName=" + Utils.Sep + PayrollItemName + Utils.Sep1) +
                    (!CreatedBy.HasValue ? "CreatedBy=null" : "CreatedBy=" + CreatedBy.ToString() + Utils.Sep1) +
                    (!CreatedOn.HasValue ? "CreatedOn=null" : "CreatedOn=" + CreatedOn.ToString() + Utils.Sep1) +
                    (!UpdatedBy.HasValue ? "UpdatedBy=null" : "UpdatedBy=" + UpdatedBy.ToString() + Utils.Sep1) +
                    (!UpdatedOn.HasValue ? "UpdatedOn=null" : "UpdatedOn=" + UpdatedOn.ToString() + Utils.Sep1) +
                    @"IsDeleted=" + IsDeleted.ToString() + Utils.Sep1 +
                    @"SysRowVersion=" + SysRowVersion.ToString() + Utils.Sep1 + Utils.trueFalse;
        }
        public string ToStringUrl()
        {
            // Only the urlParamBool, trueFalse and Sep1 markers are removed, so Sep stays around
            // text values.
            return ToStringUrlParameters().Replace(Utils.urlParamBool, "")
                                          .Replace(Utils.trueFalse, "")
                                          .Replace(Utils.Sep1, "");
        }
        #endregion

        #region Sub
        public virtual async Task<ICollection<PayrollFilingDetail>> PayrollFilingDetailPayrollItemFKs(string sqlFilter = "")
        {
            // A filter that fails CRUD.IsFilterCondition throws before any query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The filter text sits directly before PayrollItemFK, so a non-empty filter needs its
            // own trailing connector such as AND. With the default empty filter, the WHERE clause
            // holds only the key comparison.
            return DTO.PayrollFilingDetail_X("SELECT * FROM tbPayrollFilingDetail WHERE " + sqlFilter + " PayrollItemFK = " + EntryID.ToString());

        }
        #endregion
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // A single quote opens the criteria text right after the procedure name. Missing
            // session values fall back to "0". Page values use the invariant culture, so the
            // digits do not depend on the server locale; the defaults send PageNo=1 and
            // PageSize=25.
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + Utils.Sep1 +
                Utils.urlParamBool + "PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // Has the same header as ALL but no paging; the row is picked by id together with the
            // search text.
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Carries the current id and search text; the payload is built exactly as in RowFirst.
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Builds the same payload shape as RowFirst, keyed on the given id.
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Builds the same payload shape as RowFirst, keyed on the given id.
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + Utils.Sep1 +
                Utils.urlParamBool + "Search=" + Utils.valNull(search) + Utils.Sep1 +
                Utils.urlParamBool + "EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.PayrollFilingAttachment-PayrollItem.cs reads on PayrollItem.
        public decimal AmountPaid { get; set; }
        /// <summary>
        /// PaymentDate is non-nullable, so it reads as DateTime.MinValue when unset. None of these
        /// payment columns appear in the string forms above.
        /// </summary>
        public DateTime PaymentDate { get; set; }
        public string PaymentRef { get; set; }
        public int PayrollFilingFK { get; set; }
        public string ReceiptRef { get; set; }
        public string SysRef { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollItem_Search
    {
        /// <summary>
        /// The explicit parameterless constructor lets the MVC binder create the instance; the Bind
        /// attribute keeps SysDataSP out of bound request values.
        /// </summary>
        public PayrollItem_Search()
        {
            // explicit parameterless constructor
        }
        #region Init
        private string _Struct = @"";
        /// <summary>
        /// EntryID_1 and EntryID_2 form a range; each bound is sent only when it has a value.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PayrollItemName_1 { get; set; }
        public string PayrollItemName_2 { get; set; }

        public string Search()
        {
            // Optional criteria follow the session header. An unset bound adds nothing, while a
            // PayrollItemName_1 that is not null is sent even when it is empty.
            return "EXEC " + SysDataSP + "'<CriteriaBegin/>" +
                Utils.urlParamBool + "UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                Utils.urlParamBool + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                (EntryID_1.HasValue ? Utils.urlParamBool + "EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? Utils.urlParamBool + "EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (PayrollItemName_1 != null ? Utils.urlParamBool + "PayrollItemName=" + Utils.valNull(PayrollItemName_1, false) : "");
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
