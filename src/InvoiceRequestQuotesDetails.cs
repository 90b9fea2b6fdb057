/*
 * Maps one row of dbo.tbInvoiceRequestQuotesDetails and builds text forms and SQL command strings
 * for it. The plain properties at the end hold the column values. Four lazy getters turn
 * foreign-key values into parent objects by running a SELECT through DTO on first access and
 * caching the result. ToStringUrlParameters is the base serialisation, and ToString, ToStringJson
 * and ToStringUrl rewrite it by string replacement. The static ALL and Row methods and Search only
 * build exec statements for the stored procedure named in SysDataSP, so that name must be assigned
 * before any of them is called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceRequestQuotesDetails", Schema = "dbo")]
    public partial class InvoiceRequestQuotesDetails
    {
        private static string _StaticModelName = "InvoiceRequestQuotesDetails";

        public string _ModelName
        {
            get { return "InvoiceRequestQuotesDetails"; }
        }

        public string _TableName
        {
            get { return "tbInvoiceRequestQuotesDetails"; }
        }

        public string _SelectSQL
        {
            get { return "dbo.tbInvoiceRequestQuotesDetails"; }
        }

        /// <summary>
        /// Works on the flat parameter string. Each empty pair "X='', " collapses to "X{", and
        /// every "', " separator is removed. For example, EntryID 0 yields "EntryID{" in place of
        /// "EntryID='', ".
        /// </summary>
        public override string ToString()
        {
            return (ToStringUrlParameters()).Replace("{}", "<br/>").Replace("='', ", "{").Replace("', ", "");
        }

        /// <summary>
        /// Defaults to withParents true, so parent rows are loaded and nested in before the
        /// replacements run. It then removes every ", " and turns "':" into "\":".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return (ToStringUrlParameters(withParents)).Replace("{}", "<br/>").Replace("='', ", "{").Replace(", ", "").Replace("':", "\":").Replace("\"'\"", "'':).\"");
        }

        /// <summary>
        /// Builds "{Name='value', ...}" with a trailing ", " before the closing brace, because the
        /// SysRef pair always ends with "', ". Integer keys below 1 and null nullable keys are left
        /// out entirely; for example, InvoiceItemFK 0 adds no InvoiceItemFK pair. With withParents,
        /// a key's value is replaced by the parent's own parameter string, built recursively. That
        /// reads the lazy getters, so it can run queries, and it needs every referenced parent row
        /// to exist.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "{" +
                (EntryID < 1 ? "EntryID='', " : "EntryID='" + EntryID + "', ") +
                (InvoiceRequestQuotesFK < 1 ? "" : "InvoiceRequestQuotesFK='" + (withParents ? InvoiceRequestQuotesInvoiceRequestQuotesFK.ToStringUrlParameters(withParents)+", " : InvoiceRequestQuotesFK.ToString()) + "', ") +
                (InvoiceItemFK < 1 ? "" : "InvoiceItemFK='" + (withParents ? InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents)+", " : InvoiceItemFK.ToString()) + "', ") +
                "UnitPrice='" + UnitPrice.ToString() + "', " +
                "Quantity='" + Quantity.ToString() + "', " +
                (UnitsOfMeasureFK == null ? "" : "UnitsOfMeasureFK='" + (withParents ? UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents)+", " : UnitsOfMeasureFK.ToString()) + "', ") +
                (ApprovedBy == null ? "" : "ApprovedBy='" + (withParents ? EmployeeApprovedBy.ToStringUrlParameters(withParents)+", " : ApprovedBy.ToString()) + "', ") +
                "DateApproved='" + (DateApproved == null ? "" : DateApproved.ToString()) + "', " +
                "IsApprovalComplete='" + IsApprovalComplete + "', " +
                "CreatedBy='" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "', " +
                "CreatedOn='" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "', " +
                "UpdatedBy='" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "', " +
                "UpdatedOn='" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "', " +
                "IsDeleted='" + IsDeleted + "', " +
                "SysRowVersion='" + SysRowVersion + "', " +
                "SysRef='" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "', " +
                "}";
        }

        /// <summary>
        /// Strips both braces and every "', " separator, leaving the pairs run together for use in
        /// a URL.
        /// </summary>
        public string ToStringUrl()
        {
            return (ToStringUrlParameters()).Replace("{", "").Replace("}", "").Replace("', ", "");
        }

        /// <summary>
        /// Holds the parent loaded on first access. It is never cleared, so changing
        /// InvoiceRequestQuotesFK afterwards still returns the earlier parent.
        /// </summary>
        private InvoiceRequestQuotes _InvoiceRequestQuotes;
        [ForeignKey("InvoiceRequestQuotesFK")]
        [InverseProperty("InvoiceRequestQuotesDetailsInvoiceRequestQuotesFKs")]
        public virtual InvoiceRequestQuotes InvoiceRequestQuotesInvoiceRequestQuotesFK
        {
            get
            {
                // Keys below 1 mean no parent, so no query is issued and null is returned.
                if (InvoiceRequestQuotesFK >= 1)
                {
                    // Only a non-null result is cached. If no row matches, FirstOrDefault gives
                    // null and the next access queries again.
                    return _InvoiceRequestQuotes == null ? _InvoiceRequestQuotes = DTO.InvoiceRequestQuotes_X("SELECT * FROM tbInvoiceRequestQuotes WHERE EntryID='" + InvoiceRequestQuotesFK + "'").FirstOrDefault() : _InvoiceRequestQuotes;
                }
                else 
                {
                    return null;
                }
            }
        }

        private InvoiceItem _InvoiceItem;
        [ForeignKey("InvoiceItemFK")]
        [InverseProperty("InvoiceRequestQuotesDetailsInvoiceItemFKs")]
        public virtual InvoiceItem InvoiceItemInvoiceItemFK
        {
            get
            {
                // Same pattern as the quote request getter: a key below 1 returns null without
                // querying, and a found row is cached in _InvoiceItem.
                if (InvoiceItemFK >= 1)
                {
                    return _InvoiceItem == null ? _InvoiceItem = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID='" + InvoiceItemFK + "'").FirstOrDefault() : _InvoiceItem;
                }
                else 
                {
                    return null;
                }
            }
        }

        private UnitsOfMeasure _UnitsOfMeasure;
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("InvoiceRequestQuotesDetailsUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                // This key is nullable, so null rather than a value below 1 marks the absence of a
                // unit.
                if (UnitsOfMeasureFK != null)
                {
                    return _UnitsOfMeasure == null ? _UnitsOfMeasure = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID='" + UnitsOfMeasureFK + "'").FirstOrDefault() : _UnitsOfMeasure;
                }
                else 
                {
                    return null;
                }
            }
        }

        private Employee _EmployeeApprovedBy;
        [ForeignKey("ApprovedBy")]
        [InverseProperty("InvoiceRequestQuotesDetailsApprovedBys")]
        public virtual Employee EmployeeApprovedBy
        {
            get
            {
                // ApprovedBy holds an employee EntryID. A null value skips the lookup, and a found
                // employee is cached in _EmployeeApprovedBy.
                if (ApprovedBy != null)
                {
                    return _EmployeeApprovedBy == null ? _EmployeeApprovedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID='" + ApprovedBy + "'").FirstOrDefault() : _EmployeeApprovedBy;
                }
                else 
                {
                    return null;
                }
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "exec " + SysDataSP + " " +
                "@Str='S', " +
                "@_SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@_SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@_SelectSQL='SELECT TOP (100) PERCENT dbo.tbInvoiceRequestQuotesDetails.* FROM dbo.tbInvoiceRequestQuotesDetails " + Utils.ReplaceQuote(Utils.valNull(search)) + " ', " +
                "@_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " +
                "@Str='S', " +
                "@_SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@_SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@_SelectSQL='SELECT TOP (100) PERCENT dbo.tbInvoiceRequestQuotesDetails.* FROM dbo.tbInvoiceRequestQuotesDetails " + Utils.ReplaceQuote(Utils.valNull(search)) + " ', " +
                "@_PrimaryKeyID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The command text is identical to RowFirst for the same arguments; only the method name
        /// differs.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " +
                "@Str='S', " +
                "@_SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@_SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@_SelectSQL='SELECT TOP (100) PERCENT dbo.tbInvoiceRequestQuotesDetails.* FROM dbo.tbInvoiceRequestQuotesDetails " + Utils.ReplaceQuote(Utils.valNull(search)) + " ', " +
                "@_PrimaryKeyID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " +
                "@Str='S', " +
                "@_SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@_SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@_SelectSQL='SELECT TOP (100) PERCENT dbo.tbInvoiceRequestQuotesDetails.* FROM dbo.tbInvoiceRequestQuotesDetails " + Utils.ReplaceQuote(Utils.valNull(search)) + " ', " +
                "@_PrimaryKeyID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Also identical to RowFirst; no direction value is added to the command.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " +
                "@Str='S', " +
                "@_SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@_SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@_SelectSQL='SELECT TOP (100) PERCENT dbo.tbInvoiceRequestQuotesDetails.* FROM dbo.tbInvoiceRequestQuotesDetails " + Utils.ReplaceQuote(Utils.valNull(search)) + " ', " +
                "@_PrimaryKeyID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Employee EntryID that EmployeeApprovedBy loads; null means no approver.
        /// </summary>
        public int? ApprovedBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateApproved { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 count as no item in both the getter and the parameter string.
        /// </summary>
        public int InvoiceItemFK { get; set; }
        public int InvoiceRequestQuotesFK { get; set; }
        public bool IsApprovalComplete { get; set; }
        public bool IsDeleted { get; set; }
        public int? Quantity { get; set; }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all the query builders
        /// above.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written unconditionally into the parameter string, so 0 appears as "SysRowVersion='0'".
        /// </summary>
        public long SysRowVersion { get; set; }
        public decimal? UnitPrice { get; set; }
        /// <summary>
        /// Nullable key, checked against null rather than against 1.
        /// </summary>
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class InvoiceRequestQuotesDetails_Search
    {
        public InvoiceRequestQuotesDetails_Search() {}

        string _ModelName = "InvoiceRequestQuotesDetails";

        public string Search()
        {
            return
                "exec " + SysDataSP + " " +
                "@Str='S', " +
                "@_SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@_SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (InvoiceRequestQuotesFK_1 == null ? "" : ", @InvoiceRequestQuotesFK_1=" + Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true)) +
                (InvoiceRequestQuotesFK_2 == null ? "" : ", @InvoiceRequestQuotesFK_2=" + Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true)) +
                (InvoiceItemFK_1 == null ? "" : ", @InvoiceItemFK_1=" + Utils.valNull(InvoiceItemFK_1.ToString(), true)) +
                (InvoiceItemFK_2 == null ? "" : ", @InvoiceItemFK_2=" + Utils.valNull(InvoiceItemFK_2.ToString(), true)) +
                (UnitPrice_1 == null ? "" : ", @UnitPrice_1=" + Utils.valNull(UnitPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (UnitPrice_2 == null ? "" : ", @UnitPrice_2=" + Utils.valNull(UnitPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Quantity_1 == null ? "" : ", @Quantity_1=" + Utils.valNull(Quantity_1.ToString(), true)) +
                (Quantity_2 == null ? "" : ", @Quantity_2=" + Utils.valNull(Quantity_2.ToString(), true)) +
                (UnitsOfMeasureFK_1 == null ? "" : ", @UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true)) +
                (UnitsOfMeasureFK_2 == null ? "" : ", @UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true)) +
                (ApprovedBy_1 == null ? "" : ", @ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true)) +
                (ApprovedBy_2 == null ? "" : ", @ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true)) +
                (DateApproved_1 == null ? "" : ", @DateApproved_1=" + Utils.valNull(DateApproved_1.ToDateString())) +
                (DateApproved_2 == null ? "" : ", @DateApproved_2=" + Utils.valNull(DateApproved_2.ToDateString())) +
                (IsApprovalComplete_1 == null ? "" : ", @IsApprovalComplete_1=" + Utils.valNull(IsApprovalComplete_1.ToString(), true)) +
                "";
        }
    }
}
