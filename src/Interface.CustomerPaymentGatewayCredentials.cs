/*
 * Represents one row of tbCustomerPaymentGatewayCredentials and builds the SQL and text forms that
 * go with it. Column values live in private backing fields exposed by matching properties. The
 * four navigation getters fetch a parent row on first read by passing a SELECT on the foreign key
 * to a DTO lookup, and keep the result in a private cache. ToString, ToStringJson and ToStringUrl
 * all start from ToStringUrlParameters and only rewrite its separators. The static ALL and Row
 * builders compose EXEC text for the stored procedure named in the static SysDataSP, which every
 * instance shares and which is bracket-quoted each time it is read, so it must be set before those
 * builders are called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///     Defines the <see cref="CustomerPaymentGatewayCredentials" />
    ///
    ///     The Interface class has the same property structure as the database table.
    /// </summary>
    [Table("tbCustomerPaymentGatewayCredentials", Schema = "dbo")]
    public partial class CustomerPaymentGatewayCredentials
    {
        /// <summary>
        /// Every backing field below is hidden from debugger variable windows, so only the public
        /// properties show their values while stepping.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _CustomerFK;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _PaymentGatewayFK;

        /// <summary>
        /// For CustomerFK and PaymentGatewayFK any value below 1 counts as unset, but this key and
        /// the other nullable foreign keys count as unset only when null; a stored 0 is still
        /// written out and still looked up.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayApiFK;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CustomerId;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _UserName;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Password;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// SysRowVersion is one of the two values that ToStringUrlParameters writes on every call,
        /// even when it is 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayRoleFK;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PasswordNotes;

        /// <summary>
        /// No field is initialised here, so the int keys start at 0 and IsDeleted at false, and the
        /// foreign key checks read a new object as having no required parents.
        /// </summary>
        public CustomerPaymentGatewayCredentials() { }

        /// <summary>
        /// Caches for the navigation getters below. Each is filled on the first successful lookup
        /// and nothing in this class clears it, so changing the foreign key property afterwards
        /// leaves the earlier parent object in place.
        /// </summary>
        private Customer _CustomerCustomerFK;

        private PaymentGateway _PaymentGatewayPaymentGatewayFK;

        private PaymentGatewayApi _PaymentGatewayApiPaymentGatewayApiFK;

        private PaymentGatewayRole _PaymentGatewayRolePaymentGatewayRoleFK;

        /// <summary>
        /// Fixed names of the model and table; _SelectSQL reads _TableName to build its FROM
        /// clause.
        /// </summary>
        public string _ModelName { get { return "CustomerPaymentGatewayCredentials"; } }

        public string _TableName { get { return "tbCustomerPaymentGatewayCredentials"; } }

        public string _SelectSQL
        {
            get
            {
                // Columns are listed explicitly in table order, so auto-properties declared
                // further down, such as Notes or IsLive, are never selected. The text ends with
                // "dbo.tbCustomerPaymentGatewayCredentials " and a trailing space, which lets a
                // caller append a WHERE or ORDER BY clause directly.
                return "" +
                    "SELECT\r\n" +
                    "	  [EntryID]\r\n" +
                    "	, [CustomerFK]\r\n" +
                    "	, [PaymentGatewayFK]\r\n" +
                    "	, [PaymentGatewayApiFK]\r\n" +
                    "	, [CustomerId]\r\n" +
                    "	, [UserName]\r\n" +
                    "	, [Password]\r\n" +
                    "	, [CreatedBy]\r\n" +
                    "	, [CreatedOn]\r\n" +
                    "	, [UpdatedBy]\r\n" +
                    "	, [UpdatedOn]\r\n" +
                    "	, [IsDeleted]\r\n" +
                    "	, [SysRowVersion]\r\n" +
                    "	, [SysRef]\r\n" +
                    "	, [PaymentGatewayRoleFK]\r\n" +
                    "	, [PasswordNotes]\r\n" +
                    "FROM\r\n" +
                    "	dbo." + _TableName + " ";
            }
        }

        /// <summary>
        /// Return the object as text, with parents as their own FK numbers
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\\", "/").Replace("\"", "'").Replace("?", ""); }

        /// <summary>
        /// Return the object in JSON format, with parents each referred by FK as nested objects.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\\", "/").Replace("\"", "'").Replace("&", ", ").Replace("=", ":").Replace("[], ", ""); }

        /// <summary>
        /// When returning data to the client, there a choice on how FK relationships should be displayed in the JSON object.
        /// It can be the FK key value, or a nested parent object
        /// </summary>
        /// <param name="withParents">Withparents indicates whether a client requester has request parent nested objects, or wants to just see the FK key value</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each pair is prefixed with "&", and the leading "?" is always present. Keys below 1,
            // null nullables and null or empty strings are dropped, while IsDeleted and
            // SysRowVersion always appear and Password is always shown as asterisks. Example:
            // EntryID 7, CustomerFK 3, PaymentGatewayFK 2, nothing else set and withParents false
            // gives "?EntryID=7&CustomerFK=3&PaymentGatewayFK=2&IsDeleted=False&SysRowVersion=0".
            // With withParents true, each set key is replaced by the parent's own output, leading
            // "?" included, so that navigation getter must return a row.
            return ""
                + "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "")
                + (CustomerFK < 1 ? "" : withParents ? "&" + "CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : "&" + "CustomerFK=" + CustomerFK.ToString() + "")
                + (PaymentGatewayFK < 1 ? "" : withParents ? "&" + "PaymentGatewayFK=" + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + "" : "&" + "PaymentGatewayFK=" + PaymentGatewayFK.ToString() + "")
                + (PaymentGatewayApiFK == null ? "" : withParents ? "&" + "PaymentGatewayApiFK=" + PaymentGatewayApiPaymentGatewayApiFK.ToStringUrlParameters(withParents) + "" : "&" + "PaymentGatewayApiFK=" + PaymentGatewayApiFK.ToString() + "")
                + (string.IsNullOrEmpty(CustomerId) ? "" : "&" + "CustomerId=" + CustomerId + "")
                + (string.IsNullOrEmpty(UserName) ? "" : "&" + "UserName=" + UserName + "")
                + (string.IsNullOrEmpty(Password) ? "" : "&" + "Password=******")
                + (CreatedBy == null ? "" : "&" + "CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : "&" + "CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "" : "&" + "UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : "&" + "UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&" + "IsDeleted=" + IsDeleted.ToString()
                + "&" + "SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "&" + "SysRef=" + SysRef + "")
                + (PaymentGatewayRoleFK == null ? "" : withParents ? "&" + "PaymentGatewayRoleFK=" + PaymentGatewayRolePaymentGatewayRoleFK.ToStringUrlParameters(withParents) + "" : "&" + "PaymentGatewayRoleFK=" + PaymentGatewayRoleFK.ToString() + "")
                + (string.IsNullOrEmpty(PasswordNotes) ? "" : "&" + "PasswordNotes=" + PasswordNotes + "")
                + "";
        }

        /// <summary>
        /// Return the parameters in the string format for URL query.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("\"", ""); }

        /// <summary>
        /// The data annotations tie this getter-only property to the CustomerFK column and to the
        /// named inverse collection on Customer.
        /// </summary>
        [InverseProperty("CustomerPaymentGatewayCredentialsCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                // A CustomerFK below 1 returns null without any query. Otherwise the first read
                // runs a SELECT on tbCustomer by EntryID and caches the first row. If no row
                // matches, the cache stays null and the next read queries again.
                return CustomerFK >= 1 ? (_CustomerCustomerFK == null ? _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault() : _CustomerCustomerFK) : null;
            }
        }

        [InverseProperty("CustomerPaymentGatewayCredentialsPaymentGatewayFKs")]
        [ForeignKey("PaymentGatewayFK")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get
            {
                // Same pattern as CustomerCustomerFK, keyed on PaymentGatewayFK against
                // tbPaymentGateway: no query when the key is below 1, and at most one cached row
                // otherwise.
                return PaymentGatewayFK >= 1 ? (_PaymentGatewayPaymentGatewayFK == null ? _PaymentGatewayPaymentGatewayFK = DTO.PaymentGateway_X("SELECT * FROM tbPaymentGateway WHERE EntryID = " + PaymentGatewayFK.ToString()).FirstOrDefault() : _PaymentGatewayPaymentGatewayFK) : null;
            }
        }

        [ForeignKey("PaymentGatewayApiFK")]
        [InverseProperty("CustomerPaymentGatewayCredentialsPaymentGatewayApiFKs")]
        public virtual PaymentGatewayApi PaymentGatewayApiPaymentGatewayApiFK
        {
            get
            {
                // Here only null skips the query; any other value, including 0 or a negative
                // number, is sent as the EntryID to match in tbPaymentGatewayApi.
                return PaymentGatewayApiFK == null ? null : (_PaymentGatewayApiPaymentGatewayApiFK == null ? _PaymentGatewayApiPaymentGatewayApiFK = DTO.PaymentGatewayApi_X("SELECT * FROM tbPaymentGatewayApi WHERE EntryID = " + PaymentGatewayApiFK.ToString()).FirstOrDefault() : _PaymentGatewayApiPaymentGatewayApiFK);
            }
        }

        [InverseProperty("CustomerPaymentGatewayCredentialsPaymentGatewayRoleFKs")]
        [ForeignKey("PaymentGatewayRoleFK")]
        public virtual PaymentGatewayRole PaymentGatewayRolePaymentGatewayRoleFK
        {
            get
            {
                // Follows the same null-only rule as PaymentGatewayApiPaymentGatewayApiFK, reading
                // tbPaymentGatewayRole by PaymentGatewayRoleFK.
                return PaymentGatewayRoleFK == null ? null : (_PaymentGatewayRolePaymentGatewayRoleFK == null ? _PaymentGatewayRolePaymentGatewayRoleFK = DTO.PaymentGatewayRole_X("SELECT * FROM tbPaymentGatewayRole WHERE EntryID = " + PaymentGatewayRoleFK.ToString()).FirstOrDefault() : _PaymentGatewayRolePaymentGatewayRoleFK);
            }
        }

        /// <summary>
        /// Static, so the procedure name is shared by every instance in the process; assigning
        /// SysDataSP anywhere changes the EXEC text that all later ALL and Row calls build.
        /// </summary>
        private static string __SysDataSP = "DTO.Session_X";

        public static string SysDataSP
        {
            // The getter is private, so only the builders here read it. It returns the quoted form
            // while the setter stores the raw text: setting "DTO.Session_X" and reading it back
            // yields "[DTO].[Session_X]".
            private get { return QuoteProcedureName(__SysDataSP); }
            set { __SysDataSP = value; }
        }

        /// <summary>
        /// Wraps each dot-separated part of a name in brackets; null or empty input is returned as
        /// it is.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            // The name is split on every dot, including dots inside existing brackets, so "[a.b]"
            // becomes the two parts "[a" and "b]" and ends up as "[a].[b]".
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            // Worked example: " dbo . [My]Proc" splits into " dbo " and " [My]Proc". The first
            // trims to "dbo" and becomes "[dbo]". The second loses only its leading "[", has its
            // inner "]" doubled to "My]]Proc", and becomes "[My]]Proc]", giving
            // "[dbo].[My]]Proc]".
            return string.Join(".", parts);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                + "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + "";
        }

        /// <summary>
        /// Builds text identical to RowFirst for the same id and search, so the procedure receives
        /// nothing that tells these calls apart.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + "";
        }

        /// <summary>
        /// Same text as RowFirst and RowLast for equal arguments, with the id formatted in the
        /// invariant culture.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + "";
        }
        /// <summary>
        /// From here to the end, properties without a backing field above, such as ConfirmedBy,
        /// DateConfirmed, Eid, IsLive, Notes, ObjectsFK and SelectedBy, are absent from _SelectSQL
        /// and ToStringUrlParameters. Values set on them are neither loaded by that query nor
        /// included in the text forms.
        /// </summary>
        public int? ConfirmedBy { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        /// <summary>
        /// CreatedOn and UpdatedOn are written in ToStringUrlParameters with the default DateTime
        /// text of the current culture, so their format follows the thread's culture.
        /// </summary>
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// CustomerFK and PaymentGatewayFK are plain ints, so the navigation getters and
        /// ToStringUrlParameters treat 0 or any negative value as no parent.
        /// </summary>
        public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
        public string CustomerId { get { return _CustomerId; } set { _CustomerId = value; } }
        public DateTime? DateConfirmed { get; set; }
        public DateTime? DateProcessed { get; set; }
        public DateTime? DateSelected { get; set; }
        public int? Eid { get; set; }
        public string EntityCode { get; set; }
        public string EntityDescription { get; set; }
        /// <summary>
        /// An EntryID below 1 is omitted from ToStringUrlParameters, which then starts with
        /// "?&amp;" when a later value is present.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsLive { get; set; }
        public string Notes { get; set; }
        public int ObjectsFK { get; set; }
        /// <summary>
        /// The stored text passes through unchanged here; only ToStringUrlParameters replaces it
        /// with asterisks.
        /// </summary>
        public string Password { get { return _Password; } set { _Password = value; } }
        public string PasswordNotes { get { return _PasswordNotes; } set { _PasswordNotes = value; } }
        public int? PaymentGatewayApiFK { get { return _PaymentGatewayApiFK; } set { _PaymentGatewayApiFK = value; } }
        public int PaymentGatewayFK { get { return _PaymentGatewayFK; } set { _PaymentGatewayFK = value; } }
        public int? PaymentGatewayRoleFK { get { return _PaymentGatewayRoleFK; } set { _PaymentGatewayRoleFK = value; } }
        public int? ReplacementFK { get; set; }
        public int? SelectionPurposeFK { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Held as a long, it is written with its plain ToString in every text form.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public string ProcessedBy { get; set; }
        public string SelectedBy { get; set; }
    }
}
