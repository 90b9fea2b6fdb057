/*
 * Maps one row of dbo.tbVesselNameAppnProcessingException to an object, with two foreign keys that
 * lazily load their parent rows through DTO query helpers and cache them on the instance.
 * ToStringUrlParameters is the single serializer: ToString, ToStringJson and ToStringUrl all start
 * from its "?name=value&...$$END$$" text and rewrite its markers. The static data-layer methods
 * never touch the database; they return EXEC command text for the procedure in the shared static
 * SysDataSP, filled with the current session's user and session ids, for the caller to run.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Microsoft.SqlServer.Server;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselNameAppnProcessingException", Schema = "dbo")]
    public class VesselNameAppnProcessingException
    {

        #region "Persisted properties"

        int _VesselNameAppnExceptionsEntryID;
        /// <summary>
        /// These attributes sit on the property, so DebuggerBrowsableState.Never hides EntryID
        /// itself from debugger variable windows while the underscore field stays visible with the
        /// same value; every persisted property below follows this pattern.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), Key()]
        [Common.IsRequired("VesselNameAppnExceptions EntryID is required")]
        [Display(Name="VesselNameAppnExceptions EntryID"), JsonProperty("EntryID")]
        public int EntryID { get { return this._VesselNameAppnExceptionsEntryID; } set { this._VesselNameAppnExceptionsEntryID = value; } }

        /// <summary>
        /// A value below 1 means no parent: the navigation property returns null and
        /// ToStringUrlParameters leaves the key out.
        /// </summary>
        int _tbVesselNameAppn_FK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("VesselNameAppn FK is required")]
        [Display(Name="VesselNameAppn"), JsonProperty("VesselNameAppnFK")]
        public int VesselNameAppnFK { get { return this._tbVesselNameAppn_FK; } set { this._tbVesselNameAppn_FK = value; } }

        int _ExceptionType_FK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("ExceptionType FK is required")]
        [Display(Name="ExceptionType"), JsonProperty("ExceptionTypeFK")]
        public int ExceptionTypeFK { get { return this._ExceptionType_FK; } set { this._ExceptionType_FK = value; } }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue and is still written by
        /// ToStringUrlParameters, unlike DateResolved, which prints the $$undefined$$ marker when
        /// null.
        /// </summary>
        DateTime _DateRaised;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("DateRaised is required")]
        [Display(Name="DateRaised"), JsonProperty("DateRaised")]
        public DateTime DateRaised { get { return this._DateRaised; } set { this._DateRaised = value; } }

        DateTime? _DateResolved;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="DateResolved"), JsonProperty("DateResolved")]
        public DateTime? DateResolved { get { return this._DateResolved; } set { this._DateResolved = value; } }

        string _ExceptionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="ExceptionNotes"), JsonProperty("ExceptionNotes")]
        [DataType(DataType.MultilineText)]
        public string ExceptionNotes { get { return this._ExceptionNotes; } set { this._ExceptionNotes = value; } }

        string _ResolutionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="ResolutionNotes"), JsonProperty("ResolutionNotes")]
        [DataType(DataType.MultilineText)]
        public string ResolutionNotes { get { return this._ResolutionNotes; } set { this._ResolutionNotes = value; } }

        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="Created By"), JsonProperty("CreatedBy")]
        public int? CreatedBy { get { return this._CreatedBy; } set { this._CreatedBy = value; } }

        DateTime? _CreatedOn;
        /// <summary>
        /// CreatedOn and UpdatedOn serialize through JsonDateTimeConverter, while the other dates
        /// use Json.NET's default date handling.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="Created On"), JsonProperty("CreatedOn"), JsonConverter(typeof(JsonDateTimeConverter))]
        public DateTime? CreatedOn { get { return this._CreatedOn; } set { this._CreatedOn = value; } }

        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="Updated By"), JsonProperty("UpdatedBy")]
        public int? UpdatedBy { get { return this._UpdatedBy; } set { this._UpdatedBy = value; } }

        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="Updated On"), JsonProperty("UpdatedOn"), JsonConverter(typeof(JsonDateTimeConverter))]
        public DateTime? UpdatedOn { get { return this._UpdatedOn; } set { this._UpdatedOn = value; } }

        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("IsDeleted is required")]
        [Display(Name="IsDeleted"), JsonProperty("IsDeleted")]
        public bool IsDeleted { get { return this._IsDeleted; } set { this._IsDeleted = value; } }

        long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("SysRowVersion is required")]
        [Display(Name="SysRowVersion"), JsonProperty("SysRowVersion")]
        public long SysRowVersion { get { return this._SysRowVersion; } set { this._SysRowVersion = value; } }

        string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="SysRef"), JsonProperty("SysRef")]
        public string SysRef { get { return this._SysRef; } set { this._SysRef = value; } }

        #endregion

        #region "Parent Objects"

        VesselNameAppn _VesselNameAppn;
        [ForeignKey("VesselNameAppnFK"), InverseProperty("VesselNameAppnProcessingExceptionVesselNameAppnFKs")]
        public virtual VesselNameAppn VesselNameAppnVesselNameAppnFK
        {
            // Queries only when the key is positive and nothing is cached; FirstOrDefault yields
            // null when no row matches, which leaves the cache empty so the next read queries
            // again. Once loaded, the parent stays cached even if VesselNameAppnFK is later
            // reassigned.
            get {
                return this.VesselNameAppnFK < 1 ? null
                    : this._VesselNameAppn ?? (this._VesselNameAppn = DTO.VesselNameAppn_X("SELECT * FROM tbVesselNameAppn WHERE EntryID=" + this.VesselNameAppnFK.ToString()).FirstOrDefault());
            }
        }

        ExceptionType _ExceptionType;
        [ForeignKey("ExceptionTypeFK"), InverseProperty("VesselNameAppnProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get {
                // Same lazy load and caching, against tbExceptionType keyed by ExceptionTypeFK.
                return this.ExceptionTypeFK < 1 ? null
                    : this._ExceptionType ?? (this._ExceptionType = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + this.ExceptionTypeFK.ToString()).FirstOrDefault());
            }
        }

        #endregion

        #region "Detail Collections"

        #endregion

        #region "SQL"

        public string _ModelName { get { return "VesselNameAppnProcessingExceptions"; } }

        public string _TableName { get { return "tbVesselNameAppnProcessingException"; } }

        /// <summary>
        /// Optional SQL SELECT override
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                // EntryID is returned twice, under its own name and aliased as ObjectID; WITH
                // (NOLOCK) is the SQL Server hint that reads without taking shared locks.
                return "SELECT *, EntryID As ObjectID FROM tbVesselNameAppnProcessingException WITH (NOLOCK)";
            }
        }

        #endregion

        #region "Standard Code"

        public override string ToString()
        {
            // Example: EntryID 5, VesselNameAppnFK 3 and a null DateResolved give
            // "EntryID=5<br/>VesselNameAppnFK=3<br/>...DateResolved=<br/>..."; the trailing
            // $$END$$ is kept.
            return ToStringUrlParameters().Replace("&","<br/>").Replace("?", "").Replace("$$undefined$$", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so each positive foreign key becomes the parent's own
            // serialized text followed by "$$END$$", and the replacements then apply to that
            // nested text too, giving "name : value" throughout.
            return ToStringUrlParameters(withParents).Replace("&", "<br/>").Replace("?", "")
                .Replace("=", " : ").Replace("%97", "-").Replace("%94", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds "?" plus name=value pairs each ending in "&", closed by "$$END$$". EntryID
            // and the foreign keys are left out when below 1, and null or empty optional values
            // are written as name=$$undefined$$. With withParents, every positive key must resolve
            // to a parent row, because the nested serializer is called on the loaded object. Dates
            // use DateTime.ToString() with the current culture.
            return "?"
                + (this.EntryID < 1 ? "" :  "EntryID=" + this.EntryID.ToString() + "&")

                + (VesselNameAppnFK < 1 ? "" : (withParents ?
                    ("VesselNameAppn=" + this.VesselNameAppnVesselNameAppnFK.ToStringUrlParameters(withParents) + "$$END$$&") 
                    : "VesselNameAppnFK=" + this.VesselNameAppnFK.ToString() + "&"))

                + (ExceptionTypeFK < 1 ? "" : (withParents ?
                    ("ExceptionType=" + this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "$$END$$&") 
                    : "ExceptionTypeFK=" + this.ExceptionTypeFK.ToString() + "&"))

                + "DateRaised=" + this.DateRaised.ToString() + "&" + "DateResolved=" + (!this.DateResolved.HasValue ? "$$undefined$$&" : this.DateResolved.ToString() + "&") + (string.IsNullOrEmpty(this.ExceptionNotes) ? "ExceptionNotes=$$undefined$$&" : "ExceptionNotes=" + this.ExceptionNotes + "&") + (string.IsNullOrEmpty(this.ResolutionNotes) ? "ResolutionNotes=$$undefined$$&" : "ResolutionNotes=" + this.ResolutionNotes + "&") + "CreatedBy=" + (!this.CreatedBy.HasValue ? "$$undefined$$&" : this.CreatedBy.ToString() + "&") + "CreatedOn=" + (!this.CreatedOn.HasValue ? "$$undefined$$&" : this.CreatedOn.ToString() + "&") + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "$$undefined$$&" : this.UpdatedBy.ToString() + "&") + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "$$undefined$$&" : this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=$$undefined$$&" : "SysRef=" + this.SysRef + "&")
                + "$$END$$";
        }

        public string ToStringUrl()
        {
            // Removing "?", "$$END$$" and "&" leaves the pairs with no separator, e.g.
            // "EntryID=5VesselNameAppnFK=3DateRaised=...".
            return ToStringUrlParameters().Replace("?", "").Replace("$$END$$", "").Replace("&", "");
        }

        #endregion

        #region "Data Layer"

        /// <summary>
        /// Static, so one assignment changes the procedure for every later ALL and Row call in the
        /// process; the getter is private, so outside code can set the name but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sputilGlobalEXTENDED";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments in order: two empty strings, the session user id unquoted, the session id
            // quoted by SingleQuotesExceptNull, search through valNull, the page number quoted and
            // the page size unquoted. InvariantCulture keeps number formatting independent of the
            // server culture; pageNo 2 and pageSize 25 end the command with " ,'2' ,25".
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'" + pageNo.ToString(CultureInfo.InvariantCulture) + "' ," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Shares ALL's first five arguments, then passes a quoted selector, the literal
            // 'title' and the id. The four Row builders differ only in that selector, '1' to '4',
            // so a change to the argument list must be repeated in all five builders. Id 42 ends
            // this command with " ,'1' ,'title' ,42".
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," 
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + " ,'1' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'2' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'3' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // The id is not checked, so 0 or a negative id is written into the command as given.
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'4' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
