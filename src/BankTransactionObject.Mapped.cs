/*
 * Maps one row of dbo.tbBankTransactionObject to a class that views can validate and display, with
 * each column held in a private field behind a plain property. The parents named by
 * BankTransactionFK and ObjectsFK are loaded through DTO on first read and cached. Child
 * collections are queried again by EntryID on every call. ToStringUrlParameters serializes the
 * properties into a query-string shape that the other ToString variants build on. The static ALL
 * and Row methods build procedure calls whose name comes from the static SysDataSP, which must be
 * set before they run.
 */
using System.Linq;
using System;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbBankTransactionObject", Schema = "dbo")]
    public partial class BankTransactionObject
    {
        // Default constructor.
        public BankTransactionObject() { }

        #region Public Properties
        /// <summary>
        /// Key column, marked as generated by a database identity. A new instance holds the int
        /// default 0, which ToStringUrlParameters skips because it omits EntryID below 1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fldEntryID;

        // EntryID
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get
            {
                return fldEntryID;
            }
            // Setters store the value as given, with no range check. The Required and pattern
            // attributes take effect only where a validator reads them.
            set
            {
                fldEntryID = value;
            }
        }

        /// <summary>
        /// Foreign key whose navigation property is BankTransactionBankTransactionFK. A value below
        /// 1 makes that property return null without a query.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fldBankTransactionFK;

        // BankTransactionFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BankTransactionBankTransactionFK")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Bank Transaction")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankTransactionFK
        {
            get
            {
                return fldBankTransactionFK;
            }
            set
            {
                fldBankTransactionFK = value;
            }
        }

        /// <summary>
        /// Required key into tbObjects, read through ObjectsObjectsFK. That property also returns
        /// null for values below 1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fldObjectsFK;

        // ObjectsFK
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Objects")]
        public int ObjectsFK
        {
            get
            {
                return fldObjectsFK;
            }
            set
            {
                fldObjectsFK = value;
            }
        }

        /// <summary>
        /// Unlike the two keys, Eid is still written by ToStringUrlParameters when it is below 1,
        /// as Eid= with an empty value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fldEid;

        // Eid
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Eid")]
        public int Eid
        {
            get
            {
                return fldEid;
            }
            set
            {
                fldEid = value;
            }
        }

        /// <summary>
        /// Nullable audit id. When it is empty, the URL form writes CreatedBy= with no value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> fldCreatedBy;

        // CreatedBy
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public Nullable<int> CreatedBy
        {
            get
            {
                return fldCreatedBy;
            }
            set
            {
                fldCreatedBy = value;
            }
        }

        /// <summary>
        /// Displayed with the day, month-name and year pattern, but ToStringUrlParameters uses
        /// DateTime.ToString, which follows the current culture rather than that pattern.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<global::System.DateTime> fldCreatedOn;

        // CreatedOn
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public Nullable<global::System.DateTime> CreatedOn
        {
            get
            {
                return fldCreatedOn;
            }
            set
            {
                fldCreatedOn = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> fldUpdatedBy;

        // UpdatedBy
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy
        {
            get
            {
                return fldUpdatedBy;
            }
            set
            {
                fldUpdatedBy = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<global::System.DateTime> fldUpdatedOn;

        // UpdatedOn
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public Nullable<global::System.DateTime> UpdatedOn
        {
            get
            {
                return fldUpdatedOn;
            }
            set
            {
                fldUpdatedOn = value;
            }
        }

        /// <summary>
        /// Required flag, always present in the URL form as True or False from bool.ToString.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool fldIsDeleted;

        // IsDeleted
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get
            {
                return fldIsDeleted;
            }
            set
            {
                fldIsDeleted = value;
            }
        }

        /// <summary>
        /// Rendered as a hidden input, so an edit form posts the value back unchanged. It is a long
        /// and is always written in the URL form.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long fldSysRowVersion;

        // SysRowVersion
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get
            {
                return fldSysRowVersion;
            }
            set
            {
                fldSysRowVersion = value;
            }
        }

        /// <summary>
        /// Up to 150 characters. Null and empty both produce SysRef= with no value, and any other
        /// text is appended as it stands.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fldSysRef;

        // SysRef
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef
        {
            get
            {
                return fldSysRef;
            }
            set
            {
                fldSysRef = value;
            }
        }

        /// <summary>
        /// Nullable amount displayed with two decimals. The URL form calls decimal.ToString under
        /// the current culture, not the 0.00 display pattern.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<decimal> fldPaidAmount;

        // PaidAmount
        [System.ComponentModel.DataAnnotations.Display(Name = "Paid Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> PaidAmount
        {
            get
            {
                return fldPaidAmount;
            }
            set
            {
                fldPaidAmount = value;
            }
        }

        /// <summary>
        /// Constant model name returned for code that handles models generically.
        /// </summary>
        public string _ModelName
        {
            get { return "BankTransactionObject"; }
        }

        public string _TableName
        {
            get { return "tbBankTransactionObject"; }
        }

        /// <summary>
        /// Constant query that selects every column of the whole table with no filter.
        /// </summary>
        public string _SelectSQL
        {
            get { return "Select * from tbBankTransactionObject"; }
        }

        #endregion Public Properties

        #region ToStrings

        public override string ToString() { return ToStringUrlParameters().Replace("amp;", "").Replace("?", "?").Replace("&", ""); }
        /// <summary>
        /// withParents defaults to true here, so both parents are read through their navigation
        /// properties, which may query DTO, and their own parameter text is nested inside this one.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("amp;", "").Replace("?", "?").Replace("&", @""",""").Replace("=", @""":""").Replace("/", @""",""/"); }
        /// <summary>
        /// Defaults to withParents false, which writes BankTransactionFK and ObjectsFK as plain
        /// numbers. With true, each key is replaced by the parent's own ToStringUrlParameters
        /// output.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The text starts with ? and ends each pair with &. EntryID and the two keys are
            // dropped when below 1, while the other fields still appear with an empty value.
            // Example: EntryID 0, BankTransactionFK 4, ObjectsFK 0, Eid 2 and nothing else set
            // gives
            // ?BankTransactionFK=4&Eid=2&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=0&SysRef=&PaidAmount=&
            return "?" +
                (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                (this.BankTransactionFK < 1 ? "" : withParents ? "BankTransactionBankTransactionFK=" + BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "&" : "BankTransactionFK=" + this.BankTransactionFK.ToString() + "&") +
                (this.ObjectsFK < 1 ? "" : withParents ? "ObjectsObjectsFK=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "&" : "ObjectsFK=" + this.ObjectsFK.ToString() + "&") +
                (this.Eid < 1 ? "Eid=&" : "Eid=" + this.Eid.ToString() + "&") +
                (!this.CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (!this.UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "IsDeleted=" + this.IsDeleted.ToString() +
                "&SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&") +
                (!this.PaidAmount.HasValue ? "PaidAmount=&" : "PaidAmount=" + this.PaidAmount.ToString() + "&") +
                "";
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", ""); }
        #endregion

        #region Fields
        /// <summary>
        /// Cache for the parent transaction, filled on the first read that finds a row. It is not
        /// cleared when BankTransactionFK changes, so a later read keeps returning the earlier
        /// parent.
        /// </summary>
        private BankTransaction BankTransactionBankTransactionFKField;
        /// <summary>
        /// Cache for the parent Objects row, with the same fill and no-reset behaviour.
        /// </summary>
        private Objects ObjectsObjectsFKField;

        #endregion

        #region Navigation Code
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BankTransactionObjectBankTransactionFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BankTransactionFK")]
        public virtual BankTransaction BankTransactionBankTransactionFK
        {
            // Returns null with no query when BankTransactionFK is below 1. Otherwise it returns
            // the cached parent, or runs DTO.BankTransaction_X once and keeps the first row. A
            // missing row leaves the cache null, so the query runs again on every read until a row
            // exists.
            get
            {
                return BankTransactionFK < 1 ? null : BankTransactionBankTransactionFKField ?? (BankTransactionBankTransactionFKField = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + BankTransactionFK.ToString()).FirstOrDefault());
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BankTransactionObjectObjectsFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ObjectsFK")]
        public virtual Objects ObjectsObjectsFK
        {
            // Same lazy lookup as the transaction parent, against tbObjects through DTO.Objects_X
            // and keyed by ObjectsFK.
            get
            {
                return ObjectsFK < 1 ? null : ObjectsObjectsFKField ?? (ObjectsObjectsFKField = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + ObjectsFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Returns the CustomsDuty rows whose BankTransactionObjectFK equals this EntryID. Nothing
        /// is cached, so each call queries again.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<CustomsDuty>> CustomsDutyBankTransactionObjectFKs(string sqlFilter = "")
        {
            // sqlFilter must not be null, because Trim is called on it. A blank filter adds
            // nothing to the query.
            if (sqlFilter.Trim() != "")
            {
                // A leading where in any letter case is stripped before And is added, so where
                // Amount > 0 and Amount > 0 both become And Amount > 0. Text without where is kept
                // untrimmed.
                sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where ") ? sqlFilter.Trim().Substring(6) : sqlFilter);
            }
            // For EntryID 7 and the filter above, the query is Select * from tbCustomsDuty Where
            // BankTransactionObjectFK = 7  And Amount > 0.
            var results = await DTO.CustomsDuty("Select * from tbCustomsDuty Where BankTransactionObjectFK = " + this.EntryID + " " + sqlFilter + "");

            return results;
        }

        /// <summary>
        /// Same filter handling as CustomsDutyBankTransactionObjectFKs, run against
        /// tbExpectedFunding.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<ExpectedFunding>> ExpectedFundingBankTransactionObjectFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where ") ? sqlFilter.Trim().Substring(6) : sqlFilter);
            }
            var results = await DTO.ExpectedFunding("Select * from tbExpectedFunding Where BankTransactionObjectFK = " + this.EntryID + " " + sqlFilter + "");

            return results;
        }

        /// <summary>
        /// Same pattern, returning FuelVoucherPrepayment rows linked through
        /// BankTransactionObjectFK.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<FuelVoucherPrepayment>> FuelVoucherPrepaymentBankTransactionObjectFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where ") ? sqlFilter.Trim().Substring(6) : sqlFilter);
            }
            var results = await DTO.FuelVoucherPrepayment("Select * from tbFuelVoucherPrepayment Where BankTransactionObjectFK = " + this.EntryID + " " + sqlFilter + "");

            return results;
        }

        /// <summary>
        /// Same pattern over tbPayHistory. An unsaved instance with EntryID 0 queries for rows
        /// whose key is 0.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PayHistory>> PayHistoryBankTransactionObjectFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where ") ? sqlFilter.Trim().Substring(6) : sqlFilter);
            }
            var results = await DTO.PayHistory("Select * from tbPayHistory Where BankTransactionObjectFK = " + this.EntryID + " " + sqlFilter + "");

            return results;
        }

        /// <summary>
        /// Same pattern over tbSubscriptionPayment, again keyed by this EntryID.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<SubscriptionPayment>> SubscriptionPaymentBankTransactionObjectFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where ") ? sqlFilter.Trim().Substring(6) : sqlFilter);
            }
            var results = await DTO.SubscriptionPayment("Select * from tbSubscriptionPayment Where BankTransactionObjectFK = " + this.EntryID + " " + sqlFilter + "");

            return results;
        }

        #endregion Navigation Code

        /// <summary>
        /// Static, so every instance and every caller shares one value. The builders below prefix
        /// it with sp, so a value of X yields the procedure name spX.
        /// </summary>
        public static string SysDataSP { get; set; }

        #region NewDataControl
        /// <summary>
        /// Builds a call, without running it, with 3 as the first argument, then the user id, the
        /// session id in single quotes, the valNull search text, and the page number and size in
        /// the invariant culture. With the defaults, the text ends in , 1, 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "sp" + SysDataSP + " 3, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        /// <summary>
        /// Same layout as ALL, but a single id replaces the paging values and the leading number is
        /// 4.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "sp" + SysDataSP + " 4, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// Identical to RowFirst except that the leading number is 5.
        /// </summary>
        public static string RowLast(int id, string search = "") { return "sp" + SysDataSP + " 5, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// Identical to RowFirst except that the leading number is 6.
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return "sp" + SysDataSP + " 6, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// Identical to RowFirst except that the leading number is 7. The id is formatted in the
        /// invariant culture, as in the other builders.
        /// </summary>
        public static string RowNext(int id, string search = "") { return "sp" + SysDataSP + " 7, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endregion
    }
}
