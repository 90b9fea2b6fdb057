/*
 * Maps one row of tbPaymentLogging and builds SQL text around it. The row holds a payment
 * reference, a transaction date and status, a gateway key, an optional method key, notes, and a
 * response code and description. Column values live in plain backing fields. The referenced
 * PaymentGateway and PaymentMethod rows are loaded on the first read of their navigation
 * properties and cached in private fields. The static ALL and Row* methods return EXEC statements
 * for the procedure named in SysDataSP, tagged with a PaymentLogging action and the session's user
 * and session IDs, without running them. The ToString family renders the row as key=value text and
 * can nest the parent rows' own text.
 */
using System.Linq;
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	///<summary>
	/// <para>The entity class <see cref="ErpWeb.Services.Models.PaymentLogging"/> representing the View/Table for PaymentLoggings</para>
	/// </summary> 
	[System.ComponentModel.DataAnnotations.Schema.Table("tbPaymentLogging", Schema = "dbo")]
	public class PaymentLogging
	{
		// Column read by PaymentGateway.cs (its customers by payment gateway) that no file declared.
		public int? CustomerFK { get; set; }
        //Foreign keys
        private PaymentGateway _PaymentGatewayPaymentGatewayFK;
        /// <summary>
        /// Caches the row loaded by PaymentMethodPaymentMethodFK. Like the gateway cache above it,
        /// it starts null and is filled only by a lookup that finds a row.
        /// </summary>
        private PaymentMethod _PaymentMethodPaymentMethodFK;
        

        #region constructor
        /// <summary>
        /// A new row has EntryID 0, PaymentGatewayFK 0 and a TransactionDate of DateTime.MinValue,
        /// since those columns are non-nullable value types. ToStringUrlParameters then prints
        /// EntryID as null and leaves out the PaymentGatewayFK pair.
        /// </summary>
        public PaymentLogging() { }
        #endregion constructor
        #region SQL
        /// <summary>
        /// This static procedure name is shared by every PaymentLogging instance; it is separate
        /// from the NewsMenu one, even though both start as MyCode.Consts.SysDataSP.
        /// </summary>
        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        public string _ModelName { get { return "PaymentLogging"; } }
        public string _TableName { get { return "tbPaymentLogging"; } }
        public string _SelectSQL { get { return "SELECT * FROM vw_SysPaymentLogging"; } }
        #endregion SQL
        #region overrides

        /// <summary>
        /// Gives the compact form without parents: &amp; separators are removed, + placeholders
        /// become %2b and Null becomes null. With PaymentReference, Notes and SysRef empty, each
        /// shows as %2b, as in ...Notes=%2bResponseCode=...
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("+", "%2b").Replace("Null", "null").Replace("&", ""); 
        }
        /// <summary>
        /// Applies the same rewrite as the NewsMenu version: parents are included by default,
        /// Infinity is quoted, : becomes ":" and = becomes ",". Including parents calls the
        /// PaymentGateway and PaymentMethod loaders, so it can run up to two queries.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("+", "%2b").Replace("Null", "null").Replace("Infinity", @"""Infinity""")
            .Replace(":", @""":""").Replace("=", @""",""");
        }
        /// <summary>
        /// Emits the columns in a fixed order, and CustomerFK is not included. Empty text columns
        /// fall back to placeholders instead of staying blank: WebGuid to Guid, ResponseCode to
        /// Code, ResponseDescription to Description, and PaymentReference, Notes and SysRef to +.
        /// PaymentGatewayFK is a plain int, so a value below 1 stands for unset and drops the pair,
        /// while PaymentMethodFK is dropped only when null. TransactionDate and the audit dates use
        /// the current culture's DateTime format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
            +"EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&"
            +"WebGuid=" + (string.IsNullOrEmpty(WebGuid) ? @"Guid" : WebGuid) + "&"
            +"PaymentReference=" + (string.IsNullOrEmpty(PaymentReference) ? @"+" : PaymentReference) + "&"
            +"TransactionDate=" + TransactionDate + "&"
            +"TransactionStatus=" + TransactionStatus + "&"
            +(PaymentGatewayFK < 1 ? "" : (!withParents ? "PaymentGatewayFK=" + PaymentGatewayFK.ToString() + "&" : "PaymentGatewayFK=" + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + "&"))
            +(!PaymentMethodFK.HasValue ? "" : (!withParents ? "PaymentMethodFK=" + PaymentMethodFK.ToString() + "&" : "PaymentMethodFK=" + PaymentMethodPaymentMethodFK.ToStringUrlParameters(withParents) + "&"))
            +"Notes=" + (string.IsNullOrEmpty(Notes) ? @"+" : Notes) + "&"
            +"ResponseCode=" + (string.IsNullOrEmpty(ResponseCode) ? @"Code" : ResponseCode) + "&"
            +"ResponseDescription=" + (string.IsNullOrEmpty(ResponseDescription) ? @"Description" : ResponseDescription) + "&"
            +"CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&"
            +"CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&"
            +"UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&"
            +"UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&"
            +"IsDeleted=" + IsDeleted + "&"
            +"SysRowVersion=" + SysRowVersion + "&"
            +"SysRef=" + (string.IsNullOrEmpty(SysRef) ? @"+" : SysRef) + "&"
            +"}";
        }
        /// <summary>
        /// Removes the braces and &amp; so the pairs run together, as in EntryID=9WebGuid=...;
        /// unlike ToString, the + placeholders are kept.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", ""); 
        }
        #endregion overrides
        #region Mapped Fields
        /// <summary>
        /// Backing fields are hidden from the debugger; each setter writes its field only when the
        /// value differs, and nothing else happens on a change.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _WebGuid;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PaymentReference;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime _TransactionDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _TransactionStatus;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _PaymentGatewayFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PaymentMethodFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ResponseCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ResponseDescription;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int64 _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>EntryID INT IDENTITY NOT NULL  </para>
        /// </summary>
        public int EntryID { get { return _EntryID; } set { if (value != _EntryID) { _EntryID = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>WebGuid VARCHAR NOT NULL  </para>
        /// </summary>
        public string WebGuid { get { return _WebGuid; } set { if (value != _WebGuid) { _WebGuid = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>PaymentReference VARCHAR NOT NULL  </para>
        /// </summary>
        public string PaymentReference { get { return _PaymentReference; } set { if (value != _PaymentReference) { _PaymentReference = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>TransactionDate DATETIME NOT NULL  </para>
        /// </summary>
        public System.DateTime TransactionDate { get { return _TransactionDate; } set { if (value != _TransactionDate) { _TransactionDate = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>TransactionStatus BIT NOT NULL  DEFAULT ((0)) , </para>
        /// </summary>
        public bool TransactionStatus { get { return _TransactionStatus; } set { if (value != _TransactionStatus) { _TransactionStatus = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>PaymentGatewayFK INT NOT NULL  </para>
        /// </summary>
        public int PaymentGatewayFK { get { return _PaymentGatewayFK; } set { if (value != _PaymentGatewayFK) { _PaymentGatewayFK = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>PaymentMethodFK INT  </para>
        /// </summary>
        public int? PaymentMethodFK { get { return _PaymentMethodFK; } set { if (value != _PaymentMethodFK) { _PaymentMethodFK = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>Notes VARCHAR NOT NULL  </para>
        /// </summary>
        public string Notes { get { return _Notes; } set { if (value != _Notes) { _Notes = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>ResponseCode VARCHAR NOT NULL  DEFAULT (('0')) , </para>
        /// </summary>
        public string ResponseCode { get { return _ResponseCode; } set { if (value != _ResponseCode) { _ResponseCode = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>ResponseDescription VARCHAR NOT NULL  </para>
        /// </summary>
        public string ResponseDescription { get { return _ResponseDescription; } set { if (value != _ResponseDescription) { _ResponseDescription = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>CreatedBy INT  </para>
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { if (value != _CreatedBy) { _CreatedBy = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>CreatedOn DATETIME  </para>
        /// </summary>
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { if (value != _CreatedOn) { _CreatedOn = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>UpdatedBy INT  </para>
        /// </summary>
        public int? UpdatedBy { get { return _UpdatedBy; } set { if (value != _UpdatedBy) { _UpdatedBy = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>UpdatedOn DATETIME  </para>
        /// </summary>
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { if (value != _UpdatedOn) { _UpdatedOn = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>IsDeleted BIT  </para>
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { if (value != _IsDeleted) { _IsDeleted = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>SysRowVersion BIGINT NOT NULL  </para>
        /// </summary>
        public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { if (value != _SysRowVersion) { _SysRowVersion = value; } } }
        ///<summary>
        /// <para>SysRef is a string lookup field. THis will speed up lookup in controls.</para>
        /// </summary>
        public string SysRef { get { return _SysRef; } set { if (value != _SysRef) { _SysRef = value; } } }
        #endregion Mapped Fields

        #region Parent Tables

        /// <summary>
        /// Returns the gateway row named by PaymentGatewayFK, the opposite side of PaymentGateway's
        /// PaymentLoggingPaymentGatewayFKs according to the InverseProperty attribute. It is
        /// read-only, so relinking means setting PaymentGatewayFK.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PaymentGatewayFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PaymentLoggingPaymentGatewayFKs")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get
            {
                // The key is a non-nullable int, so 0 or less means no gateway, and the getter
                // returns null with no query. For example, PaymentGatewayFK 4 runs SELECT * FROM
                // tbPaymentGateway WHERE EntryID = 4 through DTO.PaymentGateway_X on the first
                // read and caches the first row. If none matches, the field stays null and the
                // next read queries again.
                return PaymentGatewayFK >= 1 ? _PaymentGatewayPaymentGatewayFK ?? (_PaymentGatewayPaymentGatewayFK = DTO.PaymentGateway_X("SELECT * FROM tbPaymentGateway WHERE EntryID = " + PaymentGatewayFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// Returns the payment method row for the nullable PaymentMethodFK, paired with
        /// PaymentMethod's PaymentLoggingPaymentMethodFKs.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PaymentMethodFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PaymentLoggingPaymentMethodFKs")]
        public virtual PaymentMethod PaymentMethodPaymentMethodFK
        {
            get
            {
                // A null key returns null without a query. Otherwise it follows the same load-once
                // pattern as the gateway, querying tbPaymentMethod by EntryID through
                // DTO.PaymentMethod_X.
                return PaymentMethodFK.HasValue ? _PaymentMethodPaymentMethodFK ?? (_PaymentMethodPaymentMethodFK = DTO.PaymentMethod_X("SELECT * FROM tbPaymentMethod WHERE EntryID = " + PaymentMethodFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// Setting it changes the procedure named by every later ALL and Row* statement for all
        /// PaymentLogging instances; it does not affect NewsMenu.
        /// </summary>
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        /// <param name="pageSize"> Number of records to return </param>
        public static string ALL(string search = "",int pageNo = 1, int pageSize = 25)
        {
            // Returns the statement text only, with the action PaymentLogging__ALL and the current
            // session's user and session IDs. Search is wrapped by Utils.valNull after an N
            // prefix, and the paging values are formatted with invariant culture. For example,
            // ALL("x", 1, 50) ends with , @pageNo=1, @pageSize=50.
            return @"EXEC " + SysDataSP + @" @SysAction = 'PaymentLogging__ALL'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id,string search = "")
        {
            // Builds the same statement as ALL, but with the action PaymentLogging__RowFirst and
            // @id instead of paging; for example, RowFirst(30) ends with , @id=30.
            return @"EXEC " + SysDataSP + @" @SysAction = 'PaymentLogging__RowFirst'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Works as RowFirst does, with the action PaymentLogging__RowLast and the given id.
            return @"EXEC " + SysDataSP + @" @SysAction = 'PaymentLogging__RowLast'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowPrevious(int id, string search = "")
        {
            // Works as RowFirst does, with the action PaymentLogging__RowPrevious and the given
            // id.
            return @"EXEC " + SysDataSP + @" @SysAction = 'PaymentLogging__RowPrevious'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Works as RowFirst does, with the action PaymentLogging__RowNext and the given id.
            return @"EXEC " + SysDataSP + @" @SysAction = 'PaymentLogging__RowNext'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Parent Tables
    }

}
#pragma warning restore 1591
