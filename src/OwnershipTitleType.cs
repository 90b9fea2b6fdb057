/*
 * Models one row of the ownership title type table and builds T-SQL EXEC text for a single stored
 * procedure, so callers get strings to run rather than results. Listing, paging and row-to-row
 * navigation all go through that procedure, and each call carries the current session's user and
 * session id. The row's values are first written out as a URL-style query string, and the plain
 * and JSON-like strings are made from that text by replacing characters. The companion search
 * class adds a procedure parameter only for each criterion that is set.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.SessionState;

namespace ErpWeb.Services.Models
{
    // DTO
    [Table("tbOwnershipTitleType", Schema = "dbo")]
    public partial class OwnershipTitleType
    {
        #region Construtors

        public OwnershipTitleType() { }

        #endregion Construtors

        #region Sys

        /// <summary>
        /// This field is static, so assigning SysDataSP changes the procedure named by ALL and
        /// every Row method for all callers in the application domain.
        /// </summary>
        static string _SysDataSP = "[dbo].[uspOwnershipTitleType]";

        public string _ModelName { get { return "OwnershipTitleType"; } }
        public string _TableName { get { return "tbOwnershipTitleType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwOwnershipTitleType]"; } }

        public override string ToString()
        {
            // Only "&" separators are stripped, and the leading "?" stays. For EntryID 5 and name
            // Deed the result starts "?EntryID=5OwnershipTitleTypeName=DeedCreatedBy=".
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements must run in this order. For "?EntryID=5&", "&" becomes a quote and
            // comma, then "=" gains a quote, then "?" becomes a brace and quote, giving
            // {"EntryID="5",.
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?&", "?").Replace("&", "\",").Replace("=", "=\"").Replace("?", "{\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 and any null nullable value are written as empty text. IsDeleted
            // and SysRowVersion are always written. Every pair, the last included, ends in "&",
            // and the dates are formatted with the current culture.
            return "?" +
                $"EntryID={(EntryID < 1 ? "" : EntryID.ToString())}&" +
                $"OwnershipTitleTypeName={(string.IsNullOrEmpty(OwnershipTitleTypeName) ? "" : OwnershipTitleTypeName)}&" +
                $"CreatedBy={(!CreatedBy.HasValue ? "" : CreatedBy.ToString())}&" +
                $"CreatedOn={(!CreatedOn.HasValue ? "" : CreatedOn.ToString())}&" +
                $"UpdatedBy={(!UpdatedBy.HasValue ? "" : UpdatedBy.ToString())}&" +
                $"UpdatedOn={(!UpdatedOn.HasValue ? "" : UpdatedOn.ToString())}&" +
                $"IsDeleted={IsDeleted}&" +
                $"SysRowVersion={SysRowVersion}&" +
                $"";
        }

        public string ToStringUrl()
        {
            // Removes the "?" and every "&", so the pairs run together with no separator.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
        }

        //Childs
        public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationOwner>> AddressLocationOwnerOwnershipTitleTypeFKs(string sqlFilter = "")
        {
            // sqlFilter is inserted directly before the key test, so a filter that is not empty
            // must end with a connector such as "X=1 AND ".
            return await DTO.AddressLocationOwner($"SELECT * FROM [dbo].[tbAddressLocationOwner] WHERE {sqlFilter}OwnershipTitleTypeFK={EntryID.ToString(CultureInfo.InvariantCulture)}");
        }

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        //USP's

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Only builds the command text. Page number and size use the invariant culture so that
            // digits do not depend on the server locale.
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}" +
                  $",@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same user, session and search
        /// prefix. They differ only in which anchor-id parameter they send: FirstEntryID,
        /// LastEntryID, LessThanEntryID or MoreThanEntryID.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@FirstEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@LastEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@LessThanEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@MoreThanEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion Sys
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string OwnershipTitleTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    // DTO
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class OwnershipTitleType_Search
    {
        #region Construtors

        public OwnershipTitleType_Search() { }

        #endregion Construtors

        #region Sys

        /// <summary>
        /// Unlike the entity's static field, this one is per instance, and the Bind Exclude on the
        /// class stops MVC model binding from filling it from request data.
        /// </summary>
        string _SysDataSP = "[dbo].[uspOwnershipTitleType]";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Each criterion is appended only when it is not null, so any parameter left out falls
            // back to the procedure's own default. An empty name is not null, so it is still sent.
            return $"EXEC {SysDataSP} " +
                        $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $",@SessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                $"{(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}" +
                $"{(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}" +
                $"{(OwnershipTitleTypeName_1 == null ? "" : ",@OwnershipTitleTypeName_1=" + Utils.valNull(OwnershipTitleTypeName_1))}" +
            $"";
        }

        #endregion Sys
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string OwnershipTitleTypeName_1 { get; set; }
    }
}
