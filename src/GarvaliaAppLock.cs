/*
 * Maps rows of dbo.tbGarvaliaAppLock, each linking one GarvaliaDevice and one GarvaliaApp by
 * foreign key, and lazily loads those two parents through DTO queries cached in private fields.
 * The To String methods share ToStringUrlParameters, which inlines the serialized parents when
 * withParents is true, so serializing with parents can trigger those loads. As in GarvaliaApp, the
 * static builders and GarvaliaAppLock_Search only return exec statements for the procedure named
 * by SysDataSP, without running them.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  #region Model

    [Table("tbGarvaliaAppLock", Schema="dbo")]
    public partial class GarvaliaAppLock
    {
        #region Constructor

        public GarvaliaAppLock()
        {
        }

        #endregion

        #region Private Properties

        private static string _SysDataSP = "sysDataSP";

        /// <summary>
        /// Cache behind GarvaliaDeviceGarvaliaDeviceFK: a GarvaliaDeviceFK below 1 returns null
        /// with no query; otherwise the first access selects the tbGarvaliaDevice row with that
        /// EntryID through DTO and keeps FirstOrDefault's result here. A null result is not kept,
        /// so a missing row is queried again on each access, and a stored device is never cleared,
        /// so changing GarvaliaDeviceFK afterwards still returns the earlier one.
        /// </summary>
        private GarvaliaDevice _GarvaliaDeviceGarvaliaDeviceFK;
        /// <summary>
        /// Same lazy load for GarvaliaAppGarvaliaAppFK, selecting tbGarvaliaApp by GarvaliaAppFK.
        /// </summary>
        private GarvaliaApp _GarvaliaAppGarvaliaAppFK;
        #endregion

        #region Calculated Properties



        #endregion

        #region Properties

        public string _ModelName { get { return "GarvaliaAppLock"; } }

        public string _TableName { get { return "tbGarvaliaAppLock"; } }

        public string _SelectSQL { get { return "select * from [dbo].[tbGarvaliaAppLock]"; } }

        #endregion

        #region To String

        /// <summary>
        /// Same compact form as GarvaliaApp.ToString: parents are never inlined and every "&amp;"
        /// is removed.
        /// </summary>
        public override string ToString()
        {
            string bjson = "ß";
            return ToStringUrlParameters(false)
                .Replace("~", "&")
                .Replace(bjson, "ß")
                .Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each positive foreign key inlines its parent and
        /// may run a DTO query for a parent not yet cached; the clean-up matches
        /// GarvaliaApp.ToStringJson.
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            string bjson = "ß";
            return ToStringUrlParameters(withParents)
                .Replace("~", "&")
                .Replace(bjson, "ß")
                .Replace("\\\"", "\"")
                .Replace("<br />", "<br/>")
                .Replace("\r\n", "\\r\\n");
        }

        /// <summary>
        /// Unlike other fields, a foreign key below 1 drops its key entirely instead of leaving an
        /// empty value. With withParents false, a GarvaliaAppFK of 4 gives "AppFK=4&amp;"; with it
        /// true the text is "GarvaliaAppFK=ß" plus the parent's own ß-wrapped serialization and
        /// "&amp;", so ß markers nest. A null or empty SysRef is written as "SysRef=-1&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
              "ß"
            + (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "EntryID=&")
            + (this.GarvaliaDeviceFK < 1 ? "" : (withParents ? "GarvaliaDeviceFK=ß" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents)+"&" : "DeviceFK=" + this.GarvaliaDeviceFK.ToString() + "&"))
            + (this.GarvaliaAppFK < 1 ? "" : (withParents ? "GarvaliaAppFK=ß" + GarvaliaAppGarvaliaAppFK.ToStringUrlParameters(withParents)+"&" : "AppFK=" + this.GarvaliaAppFK.ToString() + "&"))
            + (!this.DateStopped.HasValue ? "DateStopped=&" : "DateStopped=" + this.DateStopped.ToString() + "&")
            + (!this.CreatedBy.HasValue ? "CreatedByEntry=&" : "CreatedByEntry=" + this.CreatedBy.ToString() + "&")
            + (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
            + (!this.UpdatedBy.HasValue ? "UpdatedByEntry=&" : "UpdatedByEntry=" + this.UpdatedBy.ToString() + "&")
            + (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
            + "ee0=ee0&"
            + "IsDeleted=" + this.IsDeleted.ToString() + "&"
            + "ee1=ee1&"
            + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=-1&" : "SysRef=" + this.SysRef + "&")
            + "ß"
            ;
        }

        /// <summary>
        /// Removes the ß markers and every "&amp;"; passing false means no parent is loaded.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("ß", "")
                .Replace("ß", "")
                .Replace("&", "");
        }

        #endregion

        #region GarvaliaDevice_GarvaliaDeviceFK

        /// <summary>
        /// returns referenced GarvaliaDevice instance through GarvaliaDeviceGarvaliaDeviceFK
        /// </summary>
        [ForeignKey("GarvaliaDeviceFK")]
        [InverseProperty("GarvaliaAppLockGarvaliaDeviceFKs")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK => GarvaliaDeviceFK < 1 ? null : (_GarvaliaDeviceGarvaliaDeviceFK ?? (this._GarvaliaDeviceGarvaliaDeviceFK = DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE [EntryID]=" + GarvaliaDeviceFK.ToString()).FirstOrDefault()));

        #endregion

        #region GarvaliaApp_GarvaliaAppFK

        /// <summary>
        /// returns referenced GarvaliaApp instance through GarvaliaAppGarvaliaAppFK
        /// </summary>
        [ForeignKey("GarvaliaAppFK")]
        [InverseProperty("GarvaliaAppLockGarvaliaAppFKs")]
        public virtual GarvaliaApp GarvaliaAppGarvaliaAppFK => GarvaliaAppFK < 1 ? null : (_GarvaliaAppGarvaliaAppFK ?? (this._GarvaliaAppGarvaliaAppFK = DTO.GarvaliaApp_X("SELECT * FROM tbGarvaliaApp WHERE [EntryID]=" + GarvaliaAppFK.ToString()).FirstOrDefault()));

        #endregion

        #region Static Functions

        /// <summary>
        /// Static and separate from GarvaliaApp.SysDataSP, so each model class is pointed at
        /// another procedure on its own.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Builds the paged listing statement with the GarvaliaAppLock_ALL op; the text is only
        /// returned, session values are read with "1" as the fallback argument, and page numbers
        /// use the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaAppLock_ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaAppLock_First', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaAppLock_Last', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaAppLock_Previous', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaAppLock_Next', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateStopped { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Keys below 1 mean no parent: the navigation property returns null and
        /// ToStringUrlParameters omits the key.
        /// </summary>
        public int GarvaliaAppFK { get; set; }
        public int GarvaliaDeviceFK { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GarvaliaAppLock_Search
    {
        #region Constructor

        public GarvaliaAppLock_Search()
        {
        }

        #endregion

        #region Private Properties
        /// <summary>
        /// Per-instance name; the Bind attribute on the class keeps MVC model binding from setting
        /// it from request data.
        /// </summary>
        private string _SysDataSP = "sysDataSP";

        #endregion

        #region Properties

        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            return
              "exec [" + SysDataSP + "] @op='GarvaliaAppLockSearch', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                  + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                  + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                  + (!GarvaliaDeviceFK_1.HasValue ? "" : ", @GarvaliaDeviceFK_1=" + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true))
                  + (!GarvaliaDeviceFK_2.HasValue ? "" : ", @GarvaliaDeviceFK_2=" + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true))
                  + (!GarvaliaAppFK_1.HasValue ? "" : ", @GarvaliaAppFK_1=" + Utils.valNull(GarvaliaAppFK_1.ToString(), true))
                  + (!GarvaliaAppFK_2.HasValue ? "" : ", @GarvaliaAppFK_2=" + Utils.valNull(GarvaliaAppFK_2.ToString(), true))
                  + (!DateStopped_1.HasValue ? "" : ", @DateStopped_1=N" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                  + (!DateStopped_2.HasValue ? "" : ", @DateStopped_2=N" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                ;
        }

        #endregion
        /// <summary>
        /// Each _1/_2 pair becomes two independent parameters; either may be set without the other.
        /// </summary>
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? GarvaliaAppFK_1 { get; set; }
        public int? GarvaliaAppFK_2 { get; set; }
        public int? GarvaliaDeviceFK_1 { get; set; }
        public int? GarvaliaDeviceFK_2 { get; set; }
    }
  #endregion
}
