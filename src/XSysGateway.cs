/*
 * Maps one row of the dbo.tbxSysGateway table to an entity whose properties carry length, required
 * and display attributes, and adds two groups of helpers. Five static builders return the text of
 * an exec command without running it. The command names the stored procedure held in the shared
 * static SysDataSP and fills in the current session's user entry id and session id at call time,
 * so the builders depend on session values being set. The summary members turn an instance into
 * slash-separated Name=value text. ToStringUrlParameters builds that text, and ToString,
 * ToStringJson and ToStringUrl each post-process it, so a change to its field order or format
 * reaches all three.
 */
namespace ErpWeb.Services.Models
{
    #region Imports
    using System;
    using System.Collections.Generic;
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Newtonsoft.Json;
    using System.Globalization;
    #endregion

    /// <summary>
    /// An object representation of the 'tbxSysGateway' table
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbxSysGateway", Schema = "dbo")]
    public partial class XSysGateway
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public XSysGateway()
        {
        }

        #endregion Constructors

        #region Models.XSysGateway.SysData

        /// <summary>
        /// Default procedure name used by every builder below. Because the field is static, one
        /// value serves all instances and every caller in the process.
        /// </summary>
        private static string _SysDataSP = "usp_TableDataMedium";
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back. A new value applies to every command built after the assignment, for every user,
        /// since it is stored in the static field.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        // quotes are doubled so the search text stays inside its SQL literal
        private static string SqlLiteral(string value)
        {
            string text = value;
            // A null search becomes an empty string, and each apostrophe is doubled, so "O'Neil"
            // becomes "O''Neil". Once the caller wraps the result in single quotes it reads as one
            // literal. All other characters pass through unchanged.
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Arguments go in a fixed order: table name, user entry id, session id, quoted search,
        /// page number, page size. The user entry id is placed without quotes, as it is returned;
        /// the session id (nvarchar) is quoted by SingleQuotesExceptNull.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text is passed through SqlLiteral and the session id through
            // SingleQuotesExceptNull. Every other value is joined into the command as raw text.
            string rv = "exec " + SysDataSP + " 'tbxSysGateway', " + Utils.GetSessionValue(Sessions.UserEntryID) +
                        ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteral(search) + "', " + 
                        pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
            // Example: with user entry id 7 in the session, ALL("O'Neil", 2, 50) returns exec
            // usp_TableDataMedium 'tbxSysGateway', 7, then the quoted session id, then 'O''Neil',
            // 2, 50. The defaults ask for page 1 with 25 rows. Invariant culture writes the page
            // values as plain ASCII digits whatever culture the thread runs under.
            return rv;
        }

        /// <summary>
        /// Builds the same leading arguments as ALL, but the row id in plain decimal replaces the
        /// page number and page size, so five arguments are passed instead of six. With the default
        /// search, id 42 ends the command with , '', 42. For the same inputs, RowNext builds
        /// exactly this text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Session values are read afresh on every call, so the command reflects the session
            // current when it is built, not when the model object was created.
            string rv = "exec " + SysDataSP + " 'tbxSysGateway', " + Utils.GetSessionValue(Sessions.UserEntryID) +
                        ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteral(search) + "', " + 
                        id.ToString(CultureInfo.InvariantCulture);
            return rv;
        }

        /// <summary>
        /// Differs from RowFirst only in the last argument, where the text 00 is written directly
        /// in front of the id's digits.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Trace: id 42 gives a final argument of 0042 and id 7 gives 007. The two zeros are
            // fixed text and do not depend on how many digits the id has.
            string rv = "exec " + SysDataSP + " 'tbxSysGateway', " + Utils.GetSessionValue(Sessions.UserEntryID) +
                        ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteral(search) + "', 00" + 
                        id.ToString(CultureInfo.InvariantCulture);
            return rv;
        }

        /// <summary>
        /// Same leading arguments as the other row builders. The last argument is the text 0-
        /// followed by the id's digits.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Trace: id 42 ends the command with , 0-42, and id 0 ends it with , 0-0. Invariant
            // formatting keeps the digits plain whatever culture is current.
            string rv = "exec " + SysDataSP + " 'tbxSysGateway', " + Utils.GetSessionValue(Sessions.UserEntryID) +
                        ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteral(search) + "', 0-" + 
                        id.ToString(CultureInfo.InvariantCulture);
            return rv;
        }

        /// <summary>
        /// Produces the same text as RowFirst for the same id and search: the id closes the
        /// argument list in plain decimal with nothing in front of it.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Example: RowNext(42, "gw") ends the command with , 'gw', 42, after the table name,
            // the user entry id and the quoted session id.
            string rv = "exec " + SysDataSP + " 'tbxSysGateway', " + Utils.GetSessionValue(Sessions.UserEntryID) +
                        ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", '" + SqlLiteral(search) + "', " + 
                        id.ToString(CultureInfo.InvariantCulture);
            return rv;
        }
        #endregion Models.XSysGateway.SysData

        #region Models.XSysGateway.Summary
        /// <summary>
        /// Fixed model name, returned from a literal on each read. No field backs it, so it cannot
        /// be changed per instance.
        /// </summary>
        public string _ModelName { get { return "XSysGateway"; } }
        /// <summary>
        /// Matches the table named in the Table attribute and in the builders' first argument. All
        /// three places would have to change together for a different table.
        /// </summary>
        public string _TableName { get { return "tbxSysGateway"; } }
        /// <summary>
        /// Selects every column with no filter. The trailing space keeps any text appended after it
        /// separate from the table name.
        /// </summary>
        public string _SelectSQL { get { return "select * from tbxSysGateway "; } }
         
        /// <summary>
        /// Uses the parameter string built without the parent option, escapes only &amp; and &gt;,
        /// then deletes every slash. That removes the field separators and any slashes inside
        /// values alike.
        /// </summary>
        public override string ToString()
        {
            // & is replaced before >, otherwise the & of a new &gt; would be escaped again.
            // Example: EntryID 5 and GatewayName "A/B", with nothing else set, give
            // Id=5GatewayName=ABIsDeleted=FalseSysRowVersion=0, with the pairs running together
            // and nothing between them.
            return ToStringUrlParameters()
                .Replace("&", "&amp;")
                .Replace(">", "&gt;")
                .Replace("/", "");
        }

        /// <summary>
        /// Unlike ToString, this keeps the slash separators. The order of replacements matters.
        /// &amp; is escaped before &gt;, otherwise the &amp; of &amp;gt; would become &amp;amp;gt;.
        /// Backslashes are doubled before newlines are rewritten, otherwise the backslash of each
        /// new \n escape would be doubled as well. Environment.NewLine and then \r\n are each
        /// replaced by the two characters backslash and n.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // escape illegal characters in json data
            return ToStringUrlParameters(withParents)
                .Replace("&", "&amp;") // '&' because of XML compatibility
                .Replace(">", "&gt;")
                .Replace(@"\", "\\\\")
                .Replace(Environment.NewLine, "\\n")
                .Replace("\r\n", "\\n");
        }

        // To give the URL parameters formatting symantics with additional parameter possibilities
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with a slash and writes fields in a fixed order, each as Name=value followed
            // by a slash, with EntryID written under the name Id. Null or empty strings, nullable
            // numbers and dates without a value, and an EntryID below 1 are left out. IsDeleted
            // and SysRowVersion always appear, and a closing slash means the text always ends in
            // //. Values go in unescaped, and numbers and dates use the current culture. Example:
            // a new object with only GatewayName "GW" gives
            // /GatewayName=GW/IsDeleted=False/SysRowVersion=0//.
            return "/" + 
                    (this.EntryID >= 1 ? "Id=" + this.EntryID.ToString() + "/" : "") + 
                ( string.IsNullOrEmpty(this.GatewayName) ? "" : "GatewayName=" + this.GatewayName + "/") + 
                ( string.IsNullOrEmpty(this.ProductID) ? "" : "ProductID=" + this.ProductID + "/") + 
                ( string.IsNullOrEmpty(this.FullName) ? "" : "FullName=" + this.FullName + "/") + 
                ( string.IsNullOrEmpty(this.HashKey) ? "" : "HashKey=" + this.HashKey + "/") + 
                ( string.IsNullOrEmpty(this.MacKey) ? "" : "MacKey=" + this.MacKey + "/") + 
                ( string.IsNullOrEmpty(this.SimSerialNumber) ? "" : "SimSerialNumber=" + this.SimSerialNumber + "/") + 
                ( string.IsNullOrEmpty(this.HeaderValues) ? "" : "HeaderValues=" + this.HeaderValues + "/") + 
                ( string.IsNullOrEmpty(this.PostUrlSample) ? "" : "PostUrlSample=" + this.PostUrlSample + "/") + 
                ( string.IsNullOrEmpty(this.GetUrlSample) ? "" : "GetUrlSample=" + this.GetUrlSample + "/") + 
                ( string.IsNullOrEmpty(this.DemoPostUrl) ? "" : "DemoPostUrl=" + this.DemoPostUrl + "/") + 
                ( string.IsNullOrEmpty(this.DemoGetUrl) ? "" : "DemoGetUrl=" + this.DemoGetUrl + "/") + 
                ( string.IsNullOrEmpty(this.LivePostUrl) ? "" : "LivePostUrl=" + this.LivePostUrl + "/") + 
                ( string.IsNullOrEmpty(this.LiveGetUrl) ? "" : "LiveGetUrl=" + this.LiveGetUrl + "/") + 
                ( string.IsNullOrEmpty(this.AltPostUrl) ? "" : "AltPostUrl=" + this.AltPostUrl + "/") + 
                ( string.IsNullOrEmpty(this.AltGetUrl) ? "" : "AltGetUrl=" + this.AltGetUrl + "/") + 
                ( string.IsNullOrEmpty(this.CurrencyList) ? "" : "CurrencyList=" + this.CurrencyList + "/") + 
                ( string.IsNullOrEmpty(this.Key1) ? "" : "Key1=" + this.Key1 + "/") + 
                ( string.IsNullOrEmpty(this.Value1) ? "" : "Value1=" + this.Value1 + "/") + 
                ( string.IsNullOrEmpty(this.Key2) ? "" : "Key2=" + this.Key2 + "/") + 
                ( string.IsNullOrEmpty(this.Value2) ? "" : "Value2=" + this.Value2 + "/") + 
                ( string.IsNullOrEmpty(this.Key3) ? "" : "Key3=" + this.Key3 + "/") + 
                ( string.IsNullOrEmpty(this.Value3) ? "" : "Value3=" + this.Value3 + "/") + 
                ( string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "/") + 
                ( !this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "/") + 
                ( !this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "/") + 
                ( !this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "/") + 
                ( !this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "/") + 
                "IsDeleted=" + this.IsDeleted.ToString() + "/" + 
                "SysRowVersion=" + this.SysRowVersion.ToString() + "/" + 
                ( string.IsNullOrEmpty(this.Key4) ? "" : "Key4=" + this.Key4 + "/") + 
                ( string.IsNullOrEmpty(this.Value4) ? "" : "Value4=" + this.Value4 + "/") + 
                "/";
        }

        /// <summary>
        /// Applies no &amp; or &gt; escaping. It removes every slash and every apostrophe from the
        /// parameter string, and the first Replace already leaves no slash for the second to find.
        /// Example: GatewayName "O'Brien GW" with nothing else set gives GatewayName=OBrien
        /// GWIsDeleted=FalseSysRowVersion=0, with spaces kept.
        /// </summary>
        public string ToStringUrl()
        {
            // a simple URL conversion
            return ToStringUrlParameters()
                .Replace("/", "")
                .Replace("/", "")
                .Replace("'", "");
        }
        #endregion Models.XSysGateway.Summary

        #region Models.XSysGateway.Properties

        /// <summary>
        /// <para>Required | </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        // Id (Primary key)
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } // Id (Primary key) (length: 0)
        /// <summary>
        /// <para>Required [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Gateway Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string GatewayName { get; set; } // GatewayName (length: 250)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Product ID")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string ProductID { get; set; } // ProductID (length: 250)
        /// <summary>
        /// <para>opt [450 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Full Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(450)]
        public string FullName { get; set; } // FullName (length: 450)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Hash Key")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string HashKey { get; set; } // HashKey (length: 250)
        /// <summary>
        /// <para>opt [800 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Mac Key")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string MacKey { get; set; } // MacKey (length: 800)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sim Serial Number")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string SimSerialNumber { get; set; } // SimSerialNumber (length: 250)
        /// <summary>
        /// <para>opt [800 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Header Values")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string HeaderValues { get; set; } // HeaderValues (length: 800)
        /// <summary>
        /// <para>opt [2000 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Post Url Sample")]
        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        public string PostUrlSample { get; set; } // PostUrlSample (length: 2000)
        /// <summary>
        /// <para>opt [2000 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Get Url Sample")]
        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        public string GetUrlSample { get; set; } // GetUrlSample (length: 2000)
        /// <summary>
        /// <para>opt [500 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Demo Post Url")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string DemoPostUrl { get; set; } // DemoPostUrl (length: 500)
        /// <summary>
        /// <para>opt [500 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Demo Get Url")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string DemoGetUrl { get; set; } // DemoGetUrl (length: 500)
        /// <summary>
        /// <para>Required [500 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Live Post Url")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string LivePostUrl { get; set; } // LivePostUrl (length: 500)
        /// <summary>
        /// <para>Required [500 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Live Get Url")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string LiveGetUrl { get; set; } // LiveGetUrl (length: 500)
        /// <summary>
        /// <para>opt [500 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Alt Post Url")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string AltPostUrl { get; set; } // AltPostUrl (length: 500)
        /// <summary>
        /// <para>opt [500 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Url)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Alt Get Url")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string AltGetUrl { get; set; } // AltGetUrl (length: 500)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Currency List")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string CurrencyList { get; set; } // CurrencyList (length: 250)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Key1")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Key1 { get; set; } // Key1 (length: 250)
        /// <summary>
        /// <para>opt [800 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Value1")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string Value1 { get; set; } // Value1 (length: 800)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Key2")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Key2 { get; set; } // Key2 (length: 250)
        /// <summary>
        /// <para>opt [800 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Value2")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string Value2 { get; set; } // Value2 (length: 800)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Key3")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Key3 { get; set; } // Key3 (length: 250)
        /// <summary>
        /// <para>opt [800 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Value3")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string Value3 { get; set; } // Value3 (length: 800)
        /// <summary>
        /// <para>opt [2000 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        [System.Web.Mvc.AllowHtml()]
        public string Notes { get; set; } // Notes (length: 2000)
        /// <summary>
        /// <para>opt. --- Autopopulated: On Add</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        // CreatedBy
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } // CreatedBy (length: 0)
        /// <summary>
        /// <para>opt. --- Autopopulated: On Add</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } // CreatedOn (length: 0)
        /// <summary>
        /// <para>opt. --- Autopopulated: On Edit</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        // UpdatedBy
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } // UpdatedBy (length: 0)
        /// <summary>
        /// <para>opt. --- Autopopulated: On Edit</para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } // UpdatedOn (length: 0)
        /// <summary>
        /// <para>Required. This field is required. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        // IsDeleted
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsDeleted { get; set; } // IsDeleted (length: 0)
        /// <summary>
        /// <para>Required. This field is required. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        // Timestamp
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get; set; } // SysRowVersion (length: 0)
        /// <summary>
        /// <para>opt [250 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Key4")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Key4 { get; set; } // Key4 (length: 250)
        /// <summary>
        /// <para>opt [800 char(s)]. </para>
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Value4")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string Value4 { get; set; } // Value4 (length: 800)
        #endregion Models.XSysGateway.Properties
    }
}
