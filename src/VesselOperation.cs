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
    [Table("tbVesselOperation", Schema = "dbo")]
    public partial class VesselOperation
    {

        #region "Persisted properties"

        int _VesselOperationEntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), Key()]
        [Common.IsRequired("VesselOperation EntryID is required")]
        [Display(Name="VesselOperation EntryID"), JsonProperty("EntryID")]
        public int EntryID { get { return this._VesselOperationEntryID; } set { this._VesselOperationEntryID = value; } }

        int _tbVessel_FK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("Vessel FK is required")]
        [Display(Name="Vessel"), JsonProperty("VesselFK")]
        public int VesselFK { get { return this._tbVessel_FK; } set { this._tbVessel_FK = value; } }

        int _OperationalArea_FK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("OperationalArea FK is required")]
        [Display(Name="OperationalArea"), JsonProperty("OperationalAreaFK")]
        public int OperationalAreaFK { get { return this._OperationalArea_FK; } set { this._OperationalArea_FK = value; } }

        DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Common.IsRequired("DateStarted is required")]
        [Display(Name="DateStarted"), JsonProperty("DateStarted")]
        public DateTime DateStarted { get { return this._DateStarted; } set { this._DateStarted = value; } }

        DateTime? _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="DateStopped"), JsonProperty("DateStopped")]
        public DateTime? DateStopped { get { return this._DateStopped; } set { this._DateStopped = value; } }

        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Display(Name="Created By"), JsonProperty("CreatedBy")]
        public int? CreatedBy { get { return this._CreatedBy; } set { this._CreatedBy = value; } }

        DateTime? _CreatedOn;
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

        Vessel _Vessel;
        [ForeignKey("VesselFK"), InverseProperty("VesselOperationVesselFKs")]
        public virtual Vessel VesselVesselFK
        {
            get {
                return this.VesselFK < 1 ? null
                    : this._Vessel ?? (this._Vessel = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID=" + this.VesselFK.ToString()).FirstOrDefault());
            }
        }

        OperationalArea _OperationalArea;
        [ForeignKey("OperationalAreaFK"), InverseProperty("VesselOperationOperationalAreaFKs")]
        public virtual OperationalArea OperationalAreaOperationalAreaFK
        {
            get {
                return this.OperationalAreaFK < 1 ? null
                    : this._OperationalArea ?? (this._OperationalArea = DTO.OperationalArea_X("SELECT * FROM tbOperationalArea WHERE EntryID=" + this.OperationalAreaFK.ToString()).FirstOrDefault());
            }
        }

        #endregion

        #region "Detail Collections"

        #endregion

        #region "SQL"

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public string _ModelName { get { return "VesselOperations"; } }
        #endif

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public string _TableName { get { return "tbVesselOperation"; } }
        #endif

        /// <summary>
        /// Optional SQL SELECT override
        /// </summary>
        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public string _SelectSQL
        {
            get
            {
                return "SELECT *, EntryID As ObjectID FROM tbVesselOperation WITH (NOLOCK)";
            }
        }
        #endif

        #endregion

        #region "Standard Code"

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&","<br/>").Replace("?", "").Replace("$$undefined$$", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "<br/>").Replace("?", "")
                .Replace("=", " : ").Replace("%97", "-").Replace("%94", "");
        }

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (this.EntryID < 1 ? "" :  "EntryID=" + this.EntryID.ToString() + "&")

                + (VesselFK < 1 ? "" : (withParents ?
                    ("Vessel=" + this.VesselVesselFK.ToStringUrlParameters(withParents) + "$$END$$&") 
                    : "VesselFK=" + this.VesselFK.ToString() + "&"))

                + (OperationalAreaFK < 1 ? "" : (withParents ?
                    ("OperationalArea=" + this.OperationalAreaOperationalAreaFK.ToStringUrlParameters(withParents) + "$$END$$&") 
                    : "OperationalAreaFK=" + this.OperationalAreaFK.ToString() + "&"))

                + "DateStarted=" + this.DateStarted.ToString() + "&" + "DateStopped=" + (!this.DateStopped.HasValue ? "$$undefined$$&" : this.DateStopped.ToString() + "&") + "CreatedBy=" + (!this.CreatedBy.HasValue ? "$$undefined$$&" : this.CreatedBy.ToString() + "&") + "CreatedOn=" + (!this.CreatedOn.HasValue ? "$$undefined$$&" : this.CreatedOn.ToString() + "&") + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "$$undefined$$&" : this.UpdatedBy.ToString() + "&") + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "$$undefined$$&" : this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=$$undefined$$&" : "SysRef=" + this.SysRef + "&")
                + "$$END$$";
        }
        #endif

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("$$END$$", "").Replace("&", "");
        }
        #endif

        #endregion

        #region "Data Layer"

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public static string SysDataSP { private get; set; } = "sputilGlobalEXTENDED";
        #endif

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'" + pageNo.ToString(CultureInfo.InvariantCulture) + "' ," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," 
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + " ,'1' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'2' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'3' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOperation.TextAndQueries.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '' ,''," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + " ,'4' ,'title' ," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }
}
