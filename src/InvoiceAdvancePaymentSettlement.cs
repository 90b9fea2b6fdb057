/*
 * Maps one row of the advance-payment settlement table to an object and builds SQL text for
 * reading such rows. The entity class keeps column values in private fields behind properties. It
 * lazily loads its parent advance payment and invoice through SELECT statements built from its two
 * foreign keys. It serialises itself into one parameter string that ToString, ToStringJson and
 * ToStringUrl trim into other shapes. Its static builders produce EXEC strings for the procedure
 * named in the static SysDataSP, so that must be set first, and a separate search class turns its
 * optional filters into the same kind of EXEC string.
 */
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceAdvancePaymentSettlement", Schema = "dbo")]
    public partial class InvoiceAdvancePaymentSettlement
    {
        public string _ModelName { get { return "InvoiceAdvancePaymentSettlement"; } }
        public string _TableName { get { return "tbInvoiceAdvancePaymentSettlement"; } }
        /// <summary>
        /// Returns "SELECT * FROM tbInvoiceAdvancePaymentSettlement" with no schema prefix, whereas
        /// IDENTITY below names dbo explicitly.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _dsName = "dsInvoiceAdvancePaymentSettlement";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _InvoiceAdvancePaymentFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _InvoiceFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;

        /// <summary>
        /// Cache for the lazily loaded parent, filled on the first read of the navigation property;
        /// setting InvoiceAdvancePaymentFK later does not clear it.
        /// </summary>
        private InvoiceAdvancePayment _InvoiceAdvancePaymentInvoiceAdvancePaymentFK;
        private Invoice _InvoiceInvoiceFK;

        public override string ToString()
        {
            // Starts from the parameter string without parents, turns any quoted 'null' into a
            // bare null, then removes every quote and ampersand, so
            // "&EntryID='7'&Notes=null&webix_security=" becomes
            // "EntryID=7Notes=nullwebix_security=".
            return this.ToStringUrlParameters().Replace("'null'", "null").Replace("'", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so parent rows appear nested in brackets. It removes
            // the trailing "&webix_security=" before the other ampersands, so that marker does not
            // survive, and wraps the remainder as the value of a single "parameters" key.
            return "{\"parameters\" : \"" + this.ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("'", "").Replace("&webix_security=", "").Replace("&", "") + "\"}";
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each pair is prefixed by & and non-null values are wrapped in single quotes, while
            // absent ones are a bare null. EntryID below 1 is written as null. A foreign key below
            // 1 is left out entirely; otherwise it is the quoted number, or with withParents the
            // parent's own parameter string in brackets, which recurses through the parent's
            // ToStringUrlParameters. Example without parents: EntryID 7, InvoiceFK 3, advance key
            // 0 gives "&EntryID='7'&InvoiceFK='3'&Notes=null..." ending in "&webix_security=".
            string jsonParameters = 
                "&EntryID=" + (EntryID >= 1 ? "'" + EntryID + "'" : "null") + 
                (InvoiceAdvancePaymentFK < 1 ? "" : withParents ? "&InvoiceAdvancePaymentFK=[" + InvoiceAdvancePaymentInvoiceAdvancePaymentFK.ToStringUrlParameters(withParents) + "]" : "&InvoiceAdvancePaymentFK='" + InvoiceAdvancePaymentFK + "'") + 
                (InvoiceFK < 1 ? "" : withParents ? "&InvoiceFK=[" + InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "]" : "&InvoiceFK='" + InvoiceFK + "'") + 
                "&Notes=" + (string.IsNullOrEmpty(Notes) ? "null" : "'" + Notes + "'") + 
                "&CreatedBy=" + (CreatedBy == null ? "null" : "'" + CreatedBy + "'") + 
                "&CreatedOn=" + (CreatedOn == null ? "null" : "'" + CreatedOn + "'") + 
                "&UpdatedBy=" + (UpdatedBy == null ? "null" : "'" + UpdatedBy + "'") + 
                "&UpdatedOn=" + (UpdatedOn == null ? "null" : "'" + UpdatedOn + "'") + 
                "&IsDeleted=" + "'" + IsDeleted + "'" +
                "&SysRowVersion=" + "'" + SysRowVersion + "'" +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'") + 
                "&webix_security=";

            return jsonParameters;
        }
        public string ToStringUrl()
        {
            // Removes ampersands, then the "webix_security=" marker, then quotes; unlike ToString
            // it leaves no trailing marker, e.g. "EntryID=7Notes=null...SysRef=null".
            return this.ToStringUrlParameters().Replace("&", "").Replace("webix_security=", "").Replace("'", "");
        }


        /// <summary>
        /// The attributes tie this property to the InvoiceAdvancePaymentFK column and to the
        /// collection on the parent, while the getter loads the parent itself with its own SQL.
        /// </summary>
        [ForeignKey("InvoiceAdvancePaymentFK")]
        [InverseProperty("InvoiceAdvancePaymentSettlementInvoiceAdvancePaymentFKs")]
        public virtual InvoiceAdvancePayment InvoiceAdvancePaymentInvoiceAdvancePaymentFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned without a query and
                // without touching the cache.
                if (InvoiceAdvancePaymentFK < 1)
                    return null;

                if (this._InvoiceAdvancePaymentInvoiceAdvancePaymentFK == null)
                {
                    // Takes the first row of the SELECT on the parent's EntryID. When no row
                    // matches, the cache stays null and the next read queries again.
                    this._InvoiceAdvancePaymentInvoiceAdvancePaymentFK = DTO.InvoiceAdvancePayment_X("Select * from tbInvoiceAdvancePayment where tbInvoiceAdvancePayment.EntryID = " + InvoiceAdvancePaymentFK).FirstOrDefault();
                }
                return this._InvoiceAdvancePaymentInvoiceAdvancePaymentFK;
            }
        }

        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceAdvancePaymentSettlementInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                if (InvoiceFK < 1)
                    return null;

                if (this._InvoiceInvoiceFK == null)
                {
                    // Same pattern as the advance payment: the first matching invoice row is
                    // cached, and an empty result leaves the cache null for a retry on the next
                    // read.
                    this._InvoiceInvoiceFK = DTO.Invoice_X("Select * from tbInvoice where tbInvoice.EntryID = " + InvoiceFK).FirstOrDefault();
                }
                return this._InvoiceInvoiceFK;
            }
        }


        /// <summary>The select of the row with the EntryID (CRUD.InvoiceAdvancePayment-InvoiceAdvancePaymentSettlement.cs).</summary>
        static public string IDENTITY(int entryID)
        {
            // The invariant culture keeps the id's text independent of the thread's culture
            // settings.
            return "SELECT * FROM dbo.tbInvoiceAdvancePaymentSettlement WHERE EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sends the current user's id and session id from session state, the search text as
            // passed through valNull, and paging values that default to page 1 with 25 rows.
            // SysDataSP is concatenated straight after "Exec", so it has to hold the procedure
            // name.
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }

        static public string RowFirst(Int32 id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext build the same EXEC and differ only in
            // the parameter that carries the id: @firstID, @lastID, @previousID or @nextID. Which
            // row comes back is left to the procedure.
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @firstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        static public string RowLast(Int32 id, string search = "")
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @lastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        static public string RowPrevious(Int32 id, string search = "")
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @previousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        static public string RowNext(Int32 id, string search = "")
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @nextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        /// <summary>
        /// Properties with no backing field, such as this one, CustomerName, Display, Id and the
        /// invoice information values, are never written by ToStringUrlParameters.
        /// </summary>
        public decimal? AdvancePaymentAmount { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string CustomerName { get; set; }
        public string Display { get; set; }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int Id { get; set; }
        public int InvoiceAdvancePaymentFK { get { return _InvoiceAdvancePaymentFK; } set { _InvoiceAdvancePaymentFK = value; } }
        public int InvoiceFK { get { return _InvoiceFK; } set { _InvoiceFK = value; } }
        public int InvoiceInformationId { get; set; }
        public string InvoiceInformationNumber { get; set; }
        /// <summary>
        /// Always emitted by ToStringUrlParameters as the quoted text of the bool, e.g. 'False',
        /// never as null.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int LoingCompanyId { get; set; }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Static, so one value is shared by every instance and every static builder above; it is
        /// separate from the search class's instance property of the same name.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always emitted quoted, even when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public decimal? VatExcludedAdvanceAmount { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceAdvancePaymentSettlement_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceAdvancePaymentFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceAdvancePaymentFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_2;

        private string _dsName = "dsInvoiceAdvancePaymentSettlement";

        /// <summary>
        /// Every filter starts null, so Search on a fresh object emits only the user and session
        /// parameters.
        /// </summary>
        public InvoiceAdvancePaymentSettlement_Search()
        {
        }
        public string Search()
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
                (EntryID_1 != null ? ", @EntryID_1 = " +  MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + 
                (EntryID_2 == null ? "" : ", @EntryID_2 = " +  MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
                (InvoiceAdvancePaymentFK_1 == null ? "" : ", @InvoiceAdvancePaymentFK_1 = " +  MyCode.Utils.valNull(InvoiceAdvancePaymentFK_1.ToString(), true)) + 
                (InvoiceAdvancePaymentFK_2 == null ? "" : ", @InvoiceAdvancePaymentFK_2 = " +  MyCode.Utils.valNull(InvoiceAdvancePaymentFK_2.ToString(), true)) + 
                (InvoiceFK_1 == null ? "" : ", @InvoiceFK_1 = " +  MyCode.Utils.valNull(InvoiceFK_1.ToString(), true)) + 
                (InvoiceFK_2 == null ? "" : ", @InvoiceFK_2 = " +  MyCode.Utils.valNull(InvoiceFK_2.ToString(), true)) + 
                (Notes_1 == null ? "" : ", @Notes_1 = " +  MyCode.Utils.valNull(Notes_1)) + 
                "";

            return exec;
        }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? InvoiceAdvancePaymentFK_1 { get { return _InvoiceAdvancePaymentFK_1; } set { _InvoiceAdvancePaymentFK_1 = value; } }
        public int? InvoiceAdvancePaymentFK_2 { get { return _InvoiceAdvancePaymentFK_2; } set { _InvoiceAdvancePaymentFK_2 = value; } }
        public int? InvoiceFK_1 { get { return _InvoiceFK_1; } set { _InvoiceFK_1 = value; } }
        public int? InvoiceFK_2 { get { return _InvoiceFK_2; } set { _InvoiceFK_2 = value; } }
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        /// <summary>
        /// Excluded from MVC model binding by the class attribute, so binding leaves it unset and
        /// the caller must assign the procedure name before calling Search.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
