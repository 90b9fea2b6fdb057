/*
 * Maps rows of dbo.tbLocationType to a LocationType object and builds the SQL text that other code
 * runs against that table. All of the string forms come from ToStringUrlParameters, which joins
 * field names and values and leaves out empty fields. ToString, ToStringJson and ToStringUrl then
 * strip different separator characters from that string. The static ALL and Row methods build EXEC
 * statements for the procedure named in the static SysDataSP, so SysDataSP must be set before they
 * are called. BillBoardRateLocationTypeFKs loads child rates for this row's EntryID through DTO.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbLocationType", Schema = "dbo")]
    public partial class  LocationType
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _LocationTypeName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;


        private static string _DataModelName = "LocationType";

        public string _ModelName
        {
            get { return "LocationType"; }
        }

        public string _TableName
        {
            get { return "tbLocationType"; }
        }

        public string _SelectSQL
        {
            // This is built from _TableName, so it yields SELECT * FROM dbo.tbLocationType.
            get { return "SELECT * FROM dbo." + _TableName; }
        }

        public override string ToString()
        {
            // ToStringUrlParameters never writes an = sign, so the = replacement only removes =
            // characters that occur inside values.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents is passed on, but ToStringUrlParameters in this class does not use it.
            // Both quote kinds are also stripped from the values.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("=", "").Replace("\"", "").Replace("'", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as its name, then its value, then an ampersand, with no =
            // between them. Null fields, an empty name and an EntryID below 1 are left out, while
            // IsDeleted and SysRowVersion are always written. For example, EntryID 3, name Pole,
            // null audit fields, not deleted and version 7 give
            // ?EntryID3&LocationTypeNamePole&IsDeletedFalse&SysRowVersion7&.
            return ""
                + "?"
                + (EntryID < 1 ? "" : ("EntryID" + EntryID + "&"))
                + (string.IsNullOrEmpty(LocationTypeName) ? "" : ("LocationTypeName" + LocationTypeName + "&"))
                + (CreatedBy == null ? "" : ("CreatedBy" + CreatedBy + "&"))
                + (CreatedOn == null ? "" : ("CreatedOn" + CreatedOn + "&"))
                + (UpdatedBy == null ? "" : ("UpdatedBy" + UpdatedBy + "&"))
                + (UpdatedOn == null ? "" : ("UpdatedOn" + UpdatedOn + "&"))
                + ("IsDeleted" + IsDeleted + "&")
                + ("SysRowVersion" + SysRowVersion + "&")
                + "";
        }

        public string ToStringUrl()
        {
            // This drops ? and & but keeps any = in values, so the example above becomes
            // EntryID3LocationTypeNamePoleIsDeletedFalseSysRowVersion7.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #region Children and Parents
        /// <summary>
        /// Child[BillBoardRate]->[LocationTypeFK] BillBoardRates List
        /// </summary>
        public virtual async Task<ICollection<BillBoardRate>> BillBoardRateLocationTypeFKs(string sqlFilter = "")
        {
            // A blank or whitespace sqlFilter falls back to the non-deleted rates whose
            // LocationTypeFK equals EntryID. Any other filter text replaces that clause entirely,
            // so it must supply its own condition. The method does no awaiting and returns its
            // result synchronously.
            return DTO.BillBoardRate_X(String.IsNullOrWhiteSpace(sqlFilter) ? "where tbBillBoardRate.IsDeleted != 1 and LocationTypeFK=" + EntryID : sqlFilter);
        }
        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // DataContext is the session user id, or "0" when none is stored. The session id is
            // passed through Utils.SingleQuotesExceptNull. The page values use the invariant
            // culture so they stay plain digits whatever the thread culture is.
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // This uses the same prefix as ALL but passes id as @IdFirst instead of the paging
            // values. RowLast, RowPrevious and RowNext differ only in the parameter name that
            // carries id.
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// ToStringUrlParameters leaves out an EntryID below 1, and BillBoardRateLocationTypeFKs
        /// uses EntryID as the foreign key value in its default filter.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string LocationTypeName { get { return _LocationTypeName; } set { _LocationTypeName = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
