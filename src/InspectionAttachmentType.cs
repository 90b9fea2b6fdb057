/*
 * Maps rows of dbo.tbInspectionAttachmentType to an entity and builds text forms of it plus T-SQL
 * command strings. ToStringUrlParameters produces a key=value&... string, which ToString,
 * ToStringJson and ToStringUrl reshape with chained replacements. The static navigation builders
 * and the companion search class each emit an exec statement for the procedure named in a
 * SysDataSP property, starting with the user and session IDs read from the current session.
 * SysDataSP is concatenated as is, so it needs a value before any builder runs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{

    [Table(@"tbInspectionAttachmentType", Schema = "dbo")]
    public partial class InspectionAttachmentType
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InspectionAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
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

        private static string _StaticModelName = @"InspectionAttachmentType";


        #region Model Structure

        public string _ModelName { get { return @"InspectionAttachmentType"; } }
        public string _TableName { get { return @"tbInspectionAttachmentType"; } }
        public string _SelectSQL { get { return @"SELECT EntryID,InspectionAttachmentTypeName,IsRequired,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion FROM dbo.tbInspectionAttachmentType "; } }

        /// <summary>
        /// Quotes become backticks, each &amp; becomes ; and "= NULL" is dropped, so
        /// "EntryID=5&amp;IsRequired=True" becomes "EntryID=5;IsRequired=True".
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters(false).Replace(@"'",@"`").Replace(@"&",@""+@";").Replace(@"= NULL",@""); }
        /// <summary>
        /// The second replacement already turns &amp; into ;, so the later &amp; replacement finds
        /// nothing and pairs stay ;-separated while each = becomes :, e.g.
        /// "EntryID=5&amp;IsRequired=True" gives "EntryID:5;IsRequired:True". The withParents flag
        /// is passed on but not read there.
        /// </summary>
        public string ToStringJson(bool withParents=true) { return this.ToStringUrlParameters(withParents).Replace(@"'",@"`").Replace(@"&",@""+@";").Replace(@"= NULL",@"IS NULL").Replace(@":[SPACE]-1,",@":null,").Replace(@"&",@", ").Replace(@"=",@":"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 (such as 0 on a new row) and an empty name are written as null,
            // as are missing nullable values. Bools print as True/False and dates use the current
            // culture's format.
            return "EntryID="+(EntryID<1?@"null":@""+EntryID.ToString()+@"")+"&InspectionAttachmentTypeName="+(String.IsNullOrEmpty(InspectionAttachmentTypeName)?@"null":@""+InspectionAttachmentTypeName+@"")+"&IsRequired="+IsRequired+"&CreatedBy="+((CreatedBy == null) ?@"null":@""+CreatedBy.ToString()+@"")+"&CreatedOn="+((CreatedOn == null) ?@"null":@""+CreatedOn.ToString()+@"")+"&UpdatedBy="+((UpdatedBy == null) ?@"null":@""+UpdatedBy.ToString()+@"")+"&UpdatedOn="+((UpdatedOn == null) ?@"null":@""+UpdatedOn.ToString()+@"")+"&IsDeleted="+IsDeleted+"&SysRowVersion="+SysRowVersion+"";
        }

        public string ToStringUrl()
        {
            // Null pairs followed by & are removed first, then every & and = is stripped, so
            // "EntryID=null&InspectionAttachmentTypeName=Photo&..." starts
            // "InspectionAttachmentTypeNamePhoto...".
            return this.ToStringUrlParameters(false).Replace(@"=null&",@"").Replace(@"&",@"").Replace(@"=",@"");
        }



        public virtual async Task<ICollection<InspectionAttachment>> InspectionAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The caller's filter is checked by CRUD.IsFilterCondition before it is appended after
            // "and"; an empty filter adds no condition.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Only the numeric EntryID is joined into the WHERE clause, and the query text is
            // handed to DTO.InspectionAttachment, whose result is awaited.
            return (await DTO.InspectionAttachment("SELECT * FROM dbo.tbInspectionAttachment WHERE AttachmentType=" + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter) + ""));

        }

        #endregion




        #region js References

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @RowsPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowPreviousFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowNextFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        /// <summary>
        /// These auto-properties have no backing fields and appear in neither _SelectSQL nor
        /// ToStringUrlParameters, so they are not part of the row's text forms.
        /// </summary>
        public string AttachmentName { get; set; }
        public int? AttachmentType { get; set; }
        public int AttachmentTypeId { get; set; }
        public string AttachmentTypeName { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int Id { get; set; }
        public string Image { get; set; }
        public string InspectionAttachmentTypeName { get { return _InspectionAttachmentTypeName; } set { _InspectionAttachmentTypeName = value; } }
        public int InspectionInformationId { get; set; }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// Being static, this procedure name is shared by every instance and every static builder
        /// above.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }



    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InspectionAttachmentType_Search
    {

        /// <summary>
        /// Fields ending in _1 and _2 hold separate search values for the same column.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InspectionAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InspectionAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;


        #region Model Structure

        private string _ModelName = @"InspectionAttachmentType";

        #endregion




        #region Search

        public string Search()
        {
            // Each criterion is appended only when set. Null ints and bools are skipped, but an
            // empty, non-null name is still sent. valNull gets true for the ID and bool values and
            // false for the name. With only EntryID_1=3 set, the command ends ", @EntryID_1=" plus
            // valNull("3", true). Of the _2 values, only EntryID_2 is sent.
            return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? @", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? @", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.InspectionAttachmentTypeName_1 != null ? @", @InspectionAttachmentTypeName_1=" + Utils.valNull(this.InspectionAttachmentTypeName_1, false) : "") + (IsRequired_1.HasValue ? @", @IsRequired_1=" + Utils.valNull(this.IsRequired_1.ToString(), true) : "");
        }

        #endregion

        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string InspectionAttachmentTypeName_1 { get { return _InspectionAttachmentTypeName_1; } set { _InspectionAttachmentTypeName_1 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// This instance property is listed in the Bind exclusion on the class, so posted request
        /// values are not bound to it and server code has to assign it.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
