/*
 * Maps one row of the tbCallType table and turns it into query-string, JSON-escaped and plain text
 * forms. It also builds exec statements for the stored procedure named by SysDataSP. Its select
 * statement comes from DTO.sqlCallType instead of a literal. CallType_Search turns optional filter
 * values into the same kind of exec statement, and the caller runs all of them.
 */
using System;
using System.Globalization;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbCallType", Schema = "dbo")]
    public partial class CallType
    {
        public CallType()
        {
        }
        public string _ModelName { get { return "CallType"; } }
        public string _TableName { get { return "tbCallType"; } }

        public string _SelectSQL
        {
            get
            {
                // The SQL text lives in DTO, so any change to what _SelectSQL returns has to be
                // made there.
                return DTO.sqlCallType;
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&w_", "&").Replace("?w_", "?");
        }
        /// <summary>
        /// Backslashes are escaped first so that the backslashes added before quotes are not
        /// doubled afterwards. Removing every error substring can shorten a CallTypeName that
        /// contains it.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string json = ToStringUrlParameters(withParents)
                .Replace("&w_", "&")
                .Replace("?w_", "?")
                .Replace(@"\", @"\\")
                .Replace("\"", "\\\"")
                .Replace("error", "");

            return json;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // CallType has no parent, so withParents changes nothing in the output. An EntryID
            // below 1 or an empty CallTypeName prints as null, while IsDeleted and SysRowVersion
            // always print, IsDeleted as True or False. A row with EntryID 3 and name Sales starts
            // ?w_EntryID=3&w_CallTypeName=Sales&w_ and, like every form here, ends with &w_.
            return "?w_"
                + (EntryID < 1 ? "EntryID=null" : "EntryID=" + EntryID.ToString()) + "&w_"
                + (string.IsNullOrEmpty(CallTypeName) ? "CallTypeName=null" : "CallTypeName=" + CallTypeName + "") + "&w_"
                + (CreatedBy == null ? "CreatedBy=null" : "CreatedBy=" + CreatedBy.ToString() + "")  + "&w_"
                + (CreatedOn == null ? "CreatedOn=null" : "CreatedOn=" + CreatedOn.ToString() + "")  + "&w_"
                + (UpdatedBy == null ? "UpdatedBy=null" : "UpdatedBy=" + UpdatedBy.ToString() + "")  + "&w_"
                + (UpdatedOn == null ? "UpdatedOn=null" : "UpdatedOn=" + UpdatedOn.ToString() + "")  + "&w_"
                + "IsDeleted=" + IsDeleted.ToString() + "&w_"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&w_"
                ;
        }
        /// <summary>
        /// Removing the markers outright joins the pairs, giving EntryID=3CallTypeName=Sales and so
        /// on.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("?w_", "")
                .Replace("&w_", "");
        }

        private static string _SysDataSP = "erp_CallType_Data";
        /// <summary>
        /// One static value is shared by ALL and the four Row* methods; the setter is public and
        /// the getter private.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// search passes through Utils.valNull, and the paging numbers are formatted independently
        /// of culture; the defaults are page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + CallType.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + CallType.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + CallType.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @idLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + CallType.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @idPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + CallType.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @idNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public int CallTypeId { get; set; }
        public string CallTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CallType_Search
    {
        public CallType_Search()
        {
        }
        /// <summary>
        /// Each instance has its own copy of the procedure name, kept out of MVC model binding by
        /// the Bind attribute on the class.
        /// </summary>
        private string _SysDataSP = "erp_CallType_Data";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                 (EntryID_1 == null ? "" : ", @w_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                 (EntryID_2 == null ? "" : ", @w_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                 (CallTypeName_1 == null ? "" : ", @w_CallTypeName=" + Utils.valNull(CallTypeName_1)) +
                 "";
        }
        public string CallTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
