/*
 * Maps a supplier criteria row and turns it into strings. ToStringUrlParameters builds a parameter
 * string, and the text, JSON and API-URL forms are all made from it by replacing characters. The
 * static builders write exec commands for the list stored procedure named by the shared SysDataSP
 * prefix. They read the user and session ids from session state and fall back to 0 when either is
 * missing.
 */
#region using

using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace ErpWeb.Services.Models
{
    [Table(@"tbSupplierCriteria", Schema = "dbo")]
    public partial class SupplierCriteria
    {
        //Table:tbSupplierCriteria SupplierCriteria.cs

        #region ToString

        public string _ModelName => @"SupplierCriteria";
        public string _TableName => @"tbSupplierCriteria";
        public string _SelectSQL => @"select * from tbSupplierCriteria";

        /// <summary>
        /// Removes the ?, &amp; and double-quote characters, so the name=value pairs run together
        /// with no separator.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(@"""", "");
        }

        /// <summary>
        /// Each &amp; becomes "," and each = becomes ":", which turns the pairs into quoted keys
        /// and values; for example ?EntryID=7&amp;CriteriaName=A&amp; gives
        /// EntryID":"7","CriteriaName":"A"," before the brace replacements.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            //converted to json string
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", @""",""").Replace("=", @""":""")
                .Replace("{", @"{""")
                .Replace("}", @"""}");
        }

        /// <summary>
        /// EntryID is added only when it is 1 or more, so a row with EntryID 0 has no EntryID pair.
        /// A null or empty column still gives its name with an empty value. For example, EntryID 7,
        /// CriteriaName Speed and SysRowVersion 3 give
        /// ?EntryID=7&amp;CriteriaName=Speed&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=3&amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                $"?{(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : @"")}{(string.IsNullOrEmpty(CriteriaName) ? "CriteriaName=&" : "CriteriaName=" + CriteriaName + "&")}{(CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")}{(CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")}{(UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}{(UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}IsDeleted={IsDeleted.ToString()}&SysRowVersion={SysRowVersion.ToString()}&";
        }

        /// <summary>
        /// Drops the leading ?, any SysRef= text and any quotes, and keeps the &amp; separators so
        /// the result can be appended to an API query.
        /// </summary>
        public string ToStringUrl()
        {
            //for crud api appending

            return ToStringUrlParameters().Replace("?", "").Replace("SysRef=", "")
                .Replace(@"""", "");
        }

        #endregion ToString

        #region Virtuals and SQL Helper

        /// <summary>
        /// Passes the CriteriaFK column, this row's EntryID and the optional sqlFilter to
        /// DataHelper.ObjectListAsync.
        /// </summary>
        public virtual Task<ICollection<SupplierRating>>
            SupplierRatingCriteriaFKs(string sqlFilter = "")
        {
            //SupplierRating
            return DataHelper.ObjectListAsync<SupplierRating>(null, "CriteriaFK", EntryID, sqlFilter);
        }

        #endregion Virtuals and SQL Helper

        #region Foreign Keys

        #endregion

        #region Procedures (user defined)


        /// <summary>
        /// pageNo and pageSize are formatted with the invariant culture so the numbers keep the
        /// same form in every locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch  = {Utils.valNull(search)}, @pPageNo  = {pageNo.ToString(CultureInfo.InvariantCulture)}, @pPageSize  = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pMinRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }


        public static string RowLast(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pMaxRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }


        public static string RowPrevious(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pNextRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }


        public static string RowNext(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pPrevRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion Procedures (user defined)
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CriteriaName { get; set; }
        /// <summary>
        /// Values below 1 leave EntryID out of the parameter string.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written into the parameter string, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
