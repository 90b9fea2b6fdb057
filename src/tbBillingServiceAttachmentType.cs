/*
 * Models a row of the dbo.tbBillingServiceAttachmentType table and builds the text used to show it
 * or query it. Every property setter flags the object as changed. ToStringUrlParameters builds a
 * "?&Name=value" string, which ToString, ToStringJson and ToStringUrl each trim with their own
 * string replacements. The static methods build EXEC calls to the stored procedure named by the
 * shared SysDataSP, passing the session's user and session IDs plus paging or row-navigation
 * arguments. A companion search class builds the same procedure call, adding only the filters that
 * are set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbBillingServiceAttachmentType", Schema = "dbo")]
    public partial class BillingServiceAttachmentType
    {
        /// <summary>
        /// Sets no property, so IsVisualDirty stays false until some setter runs.
        /// </summary>
        public BillingServiceAttachmentType()
        {
        }


        public override string ToString()
        {
            // Collapses the leading "?&" to "?", turns literal "&amp;" into "&" and deletes "&=".
            // For example, with EntryID 5 and other values at their defaults,
            // "?&EntryID=5&IsRequired=False…" becomes "?EntryID=5&IsRequired=False…".
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Escapes each double quote with a backslash and turns "%7b"/"%7d" back into braces.
            // withParents is passed on, but the builder never reads it, so the output is the same
            // either way.
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?&", "?").Replace("&=", "&").Replace("\"", "\\\"").Replace("%7b", "{").Replace("%7d", "}");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {

            // Appends "&Name=value" per property. EntryID appears only when it is 1 or more, the
            // name only when it is non-empty, and the nullable fields only when they are non-null.
            // IsRequired, IsDeleted and SysRowVersion always appear. Values are not URL-encoded,
            // and dates use the current culture's format.
            return $"?"
                + (this.EntryID < 1 ? "" : $"&EntryID={this.EntryID.ToString()}")
                + (string.IsNullOrEmpty(this.BillingServiceAttachmentTypeName) ? "" : $"&BillingServiceAttachmentTypeName={this.BillingServiceAttachmentTypeName.ToString()}")
                + $"&IsRequired={this.IsRequired.ToString()}"
                + (this.CreatedBy == null ? "" : $"&CreatedBy={this.CreatedBy.ToString()}")
                + (this.CreatedOn == null ? "" : $"&CreatedOn={this.CreatedOn.ToString()}")
                + (this.UpdatedBy == null ? "" : $"&UpdatedBy={this.UpdatedBy.ToString()}")
                + (this.UpdatedOn == null ? "" : $"&UpdatedOn={this.UpdatedOn.ToString()}")
                + $"&IsDeleted={this.IsDeleted.ToString()}"
                + $"&SysRowVersion={this.SysRowVersion.ToString()}"
                ;
        }

        public string ToStringUrl()
        {
            // Removes every "?", including any inside values, and drops "&amp;" entirely.
            // "?&EntryID=5&…" therefore becomes "&EntryID=5&…", keeping the leading ampersand.
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&=", "");
        }


        /// <summary>Whether a property was set since the object was made.</summary>
        [NotMapped]public bool IsVisualDirty { get; private set; }
        /// <summary>Marks the object as changed (the property setters call it).</summary>
        private void Try_SetVisualDirty() { IsVisualDirty = true; }

        /// <summary>
        /// Each setter stores the value and marks the object dirty, even when the new value equals
        /// the old one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _EntryID; [NotMapped]public virtual int EntryID { get { return _EntryID; } set { _EntryID = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _BillingServiceAttachmentTypeName; [NotMapped]public virtual string BillingServiceAttachmentTypeName { get { return _BillingServiceAttachmentTypeName; } set { _BillingServiceAttachmentTypeName = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _IsRequired; [NotMapped]public virtual bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _CreatedBy; [NotMapped]public virtual int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _CreatedOn; [NotMapped]public virtual DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _UpdatedBy; [NotMapped]public virtual int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _UpdatedOn; [NotMapped]public virtual DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _IsDeleted; [NotMapped]public virtual bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; Try_SetVisualDirty(); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private long _SysRowVersion; [NotMapped]public virtual long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; Try_SetVisualDirty(); } }



        /// <summary>
        /// Static, so one value is shared by every instance and caller. Setting SysDataSP changes
        /// the procedure used by all later ALL and Row* calls. Only this class can read it.
        /// </summary>
        private static string _SysDataSP = "zSys_BillingServiceAttachmentType_sp";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public string _ModelName { get { return "BillingServiceAttachmentType"; } }
        public string _TableName { get { return "tbBillingServiceAttachmentType"; } }
        /// <summary>
        /// Selects the whole table with no filter or paging.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbBillingServiceAttachmentType"; } }



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @Skip = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @Take = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowFirst(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @BeforeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowLast(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @AfterEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowPrevious(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @SingleSkip = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowNext(int id, string search = "") { return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @SingleTake = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }




        /// <summary>
        /// Returns attachments whose AttachmentType column equals this object's EntryID.
        /// </summary>
        public virtual async Task<ICollection<BillingServiceAttachment>> BillingServiceAttachmentAttachmentTypes(string sqlFilter = "")
        {



#pragma warning disable 8603

            // sqlFilter is joined straight after the number, so it must begin with a space or
            // keyword separator. With EntryID 7 and " AND IsDeleted = 0", the query reads "… WHERE
            // AttachmentType = 7 AND IsDeleted = 0". Nullable-return warning 8603 is suppressed
            // around this return.
            return ErpWeb.Services.Models.DTO.BillingServiceAttachment_X($"SELECT * FROM tbBillingServiceAttachment WHERE AttachmentType = {this.EntryID}" + sqlFilter);

#pragma warning restore 8603
        }



    }



    // ----------------------------------- 
    // -----------------------------------
    // ---------------    Search Class
    // -----------------------------------
    // -----------------------------------
    // ---    Note: These fields are NULLABLE.
    // ---          Therefore this can be used for searching.
    // -----------------------------------
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillingServiceAttachmentType_Search
    {
        /// <summary>
        /// Nullable pairs suffixed _1 and _2. Null means "not filtering on this field". Unlike the
        /// model's setters, these setters set no dirty flag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _EntryID_1; public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _EntryID_2; public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _BillingServiceAttachmentTypeName_1; public string BillingServiceAttachmentTypeName_1 { get { return _BillingServiceAttachmentTypeName_1; } set { _BillingServiceAttachmentTypeName_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _BillingServiceAttachmentTypeName_2; public string BillingServiceAttachmentTypeName_2 { get { return _BillingServiceAttachmentTypeName_2; } set { _BillingServiceAttachmentTypeName_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool? _IsRequired_1; public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool? _IsRequired_2; public bool? IsRequired_2 { get { return _IsRequired_2; } set { _IsRequired_2 = value; } }



        /// <summary>
        /// An instance field, unlike the model's static one. The class-level Bind(Exclude) stops
        /// MVC model binding from filling it from request data.
        /// </summary>
        private string _SysDataSP = "zSys_BillingServiceAttachmentType_sp";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public string Search()
        {
            // Numeric and boolean filters pass valNull a true flag, while the name passes false. A
            // bool? prints as "True" or "False". BillingServiceAttachmentTypeName_2 and
            // IsRequired_2 are held but never added to the call. For example, EntryID_1 = 3 with
            // everything else null appends only ", @EntryID_1 = " followed by valNull("3", true).
            return $"EXEC {SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                + (EntryID_1 == null ? "" : $", @EntryID_1 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
                + (EntryID_2 == null ? "" : $", @EntryID_2 = {ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
                + (BillingServiceAttachmentTypeName_1 == null ? "" : $", @BillingServiceAttachmentTypeName_1 = {ErpWeb.Services.MyCode.Utils.valNull(BillingServiceAttachmentTypeName_1, false)}")
                + (IsRequired_1 == null ? "" : $", @IsRequired_1 = {ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)}")
                ;
        }
    }
}
