/*
 * Represents one row of tbWsRmtValidateLinkAccountReqIn and turns it into text in several forms,
 * plus SQL for stored-procedure calls. ToStringUrlParameters builds the core "?&Name=Value"
 * string, and ToString, ToStringJson and ToStringUrl each reshape that string. The header
 * navigation property loads the parent row on first use and caches it, and
 * ToStringUrlParameters(true) reads it. The static ALL and Row* methods share the static SysDataSP
 * and the session values to build EXEC statements for the caller to run.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtValidateLinkAccountReqIn", Schema = "dbo")]
    public partial class WsRmtValidateLinkAccountReqIn
    {
        public WsRmtValidateLinkAccountReqIn() { }

        /// <summary>
        /// Static, so every instance and every ALL/Row* call uses the same procedure name; its
        /// getter is private, so outside code can set it but never read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysWsRmtValidateLinkAccountReqInSearch";

        private int intAutoColumn_EntryIDPK;
        /// <summary>
        /// Caches the parent header after the navigation getter's first query; once it is filled,
        /// later reads return it without querying again, even if WsRmtValidateLinkAccountReqHdrFK
        /// changes.
        /// </summary>
        private WsRmtValidateLinkAccountReqHdr intWsRmtValidateLinkAccountReqHdrFKWsRmtValidateLinkAccountReqHdr;

        public string _ModelName
        {
            get
            {
                return "WsRmtValidateLinkAccountReqIn";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbWsRmtValidateLinkAccountReqIn";
            }
        }

        /// <summary>
        /// Returns the table's full column list with no WHERE clause, so the caller must add any
        /// filtering.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [WsRmtValidateLinkAccountReqHdrFK], [RmtTransRef], [Param1], [Param1Value], [Param2], [Param2Value], [DatePosted], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef], [TransactionId] FROM [dbo].[tbWsRmtValidateLinkAccountReqIn]";
            }
        }

        /// <summary>
        /// Marks EntryID as the primary key for the data-annotation mapping; ToStringUrlParameters
        /// leaves it out while it is below 1.
        /// </summary>
        [Key]
        public int EntryID
        {
            get
            {
                return this.intAutoColumn_EntryIDPK;
            }
            set
            {
                this.intAutoColumn_EntryIDPK = value;
            }
        }

        /// <summary>
        /// For example, "?&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0" becomes "Data="
        /// followed by EntryID=5, IsDeleted=False and SysRowVersion=0 on separate lines; any '?' or
        /// '&amp;' inside a value is replaced as well.
        /// </summary>
        public override string ToString()
        {
            //  Model Class  
            return this.ToStringUrlParameters().Replace("&", "\r\n").Replace("?", "Data=").Replace("\r\n\r\n", "\r\n");
        }

        /// <summary>
        /// Unlike the URL form, withParents defaults to true here, so a row with a header key runs
        /// the header query and embeds the header's fields.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            //  Model Class
            var json = new System.Text.StringBuilder("{");
            // RemoveEmptyEntries drops the empty pieces left by consecutive '&' characters; the
            // leading "?" piece has no '=' and is skipped at the next check.
            foreach (string pair in this.ToStringUrlParameters(withParents).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splits only at the first '=', so a value that itself contains '=' stays whole.
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                // The builder starts as "{", so a length above 1 means a pair has already been
                // written and needs a comma before the next.
                if (json.Length > 1) json.Append(",");
                // Every value is written as a JSON string, numbers and booleans included;
                // TrimStart removes a '?' stuck to a key from an embedded parent string.
                json.Append("\r\n\"" + HttpUtility.JavaScriptStringEncode(pair.Substring(0, eq).TrimStart('?')) + "\":\"" + HttpUtility.JavaScriptStringEncode(pair.Substring(eq + 1)) + "\"");
            }
            return json.Append("\r\n}").ToString();
        }

        /// <summary>
        /// The result always starts with "?". EntryID and the header key appear only when they are
        /// at least 1, strings only when non-empty, and nullable values only when non-null, but
        /// IsDeleted and SysRowVersion always appear. Values are not URL-encoded and dates use the
        /// current culture; with withParents and a header key of at least 1, the header's own
        /// parameters replace the key number.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            //  Model Class
            return
            "?" + ((this.EntryID < 1) ? "" : "&" + string.Format("EntryID={0}", this.EntryID)) +
                   ((this.WsRmtValidateLinkAccountReqHdrFK < 1) ? "" : withParents ? "&" + this.WsRmtValidateLinkAccountReqHdrWsRmtValidateLinkAccountReqHdrFK.ToStringUrlParameters(withParents) : "&" + string.Format("WsRmtValidateLinkAccountReqHdrFK={0}", this.WsRmtValidateLinkAccountReqHdrFK)) +
                   (string.IsNullOrEmpty(this.RmtTransRef)  ? "" : "&" + string.Format("RmtTransRef={0}", this.RmtTransRef)               ) +
                   (string.IsNullOrEmpty(this.param1)       ? "" : "&" + string.Format("Param1={0}", this.param1)                         ) +
                   (string.IsNullOrEmpty(this.param1_value) ? "" : "&" + string.Format("Param1Value={0}", this.param1_value)              ) +
                   (string.IsNullOrEmpty(this.param2)       ? "" : "&" + string.Format("Param2={0}", this.param2)                         ) +
                   (string.IsNullOrEmpty(this.param2_value) ? "" : "&" + string.Format("Param2Value={0}", this.param2_value)              ) +
                   ((this.DatePosted               == null) ? "" : "&" + string.Format("DatePosted={0}", this.DatePosted)                 ) +
                   ((this.CreatedBy                == null) ? "" : "&" + string.Format("CreatedBy={0}", this.CreatedBy)                   ) +
                   ((this.CreatedOn                == null) ? "" : "&" + string.Format("CreatedOn={0}", this.CreatedOn)                   ) +
                   ((this.UpdatedBy                == null) ? "" : "&" + string.Format("UpdatedBy={0}", this.UpdatedBy)                   ) +
                   ((this.UpdatedOn                == null) ? "" : "&" + string.Format("UpdatedOn={0}", this.UpdatedOn)                   ) +
                   "&" + string.Format("IsDeleted={0}", this.IsDeleted) +
                   "&" + string.Format("SysRowVersion={0}", this.SysRowVersion) +
                   (string.IsNullOrEmpty(this.SysRef)        ? "" : "&" + string.Format("SysRef={0}", this.SysRef)                         ) +
                   (string.IsNullOrEmpty(this.TransactionId) ? "" : "&" + string.Format("TransactionId={0}", this.TransactionId)           ) +
            "";
        }

        /// <summary>
        /// Table properties as a URL Data Parameter string. Inculdes Key properties, excludes virtual and readonly properties.
        /// </summary>
        public string ToStringUrl()
        {
            //  Model Class
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");  
        }

        /// <summary>
        /// Returns  WsRmtValidateLinkAccountReqHdr 
        /// </summary>
        /// <value>Gets the associated  WsRmtValidateLinkAccountReqHdr </value>
        [ForeignKey("WsRmtValidateLinkAccountReqHdrFK")]
        [InverseProperty("WsRmtValidateLinkAccountReqInWsRmtValidateLinkAccountReqHdrFKs")]
        public virtual WsRmtValidateLinkAccountReqHdr WsRmtValidateLinkAccountReqHdrWsRmtValidateLinkAccountReqHdrFK
        {
            //  one(WsRmtValidateLinkAccountReqHdr
            get
            {
                //  many(WsRmtValidateLinkAccountReqIn
                return (WsRmtValidateLinkAccountReqHdrFK < 1) ? null : this.intWsRmtValidateLinkAccountReqHdrFKWsRmtValidateLinkAccountReqHdr ?? (this.intWsRmtValidateLinkAccountReqHdrFKWsRmtValidateLinkAccountReqHdr = DTO.WsRmtValidateLinkAccountReqHdr_X("SELECT * FROM tbWsRmtValidateLinkAccountReqHdr WHERE EntryID=" + WsRmtValidateLinkAccountReqHdrFK.ToString()).FirstOrDefault());
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @SessionUserFk = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchExpr = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SessionUserFk = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchExpr = " + Utils.valNull(search) + ", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SessionUserFk = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchExpr = " + Utils.valNull(search) + ", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SessionUserFk = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchExpr = " + Utils.valNull(search) + ", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SessionUserFk = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchExpr = " + Utils.valNull(search) + ", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A null value here, and in the other nullable columns, leaves the pair out of
        /// ToStringUrlParameters.
        /// </summary>
        public DateTime? DatePosted { get; set; }
        public bool IsDeleted { get; set; }
        public string RmtTransRef { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the URL string, with 0 written when it was never set.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TransactionId { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// A value of 0 or less means no parent: the navigation getter returns null and the URL
        /// string leaves the key out.
        /// </summary>
        public int WsRmtValidateLinkAccountReqHdrFK { get; set; }
        /// <summary>
        /// These lower-case properties are written under the keys Param1, Param1Value, Param2 and
        /// Param2Value, which match the column names in _SelectSQL.
        /// </summary>
        public string param1 { get; set; }
        public string param1_value { get; set; }
        public string param2 { get; set; }
        public string param2_value { get; set; }
    }
}
