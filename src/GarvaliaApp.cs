/*
 * Maps rows of dbo.tbGarvaliaApp to GarvaliaApp objects and builds text from them. Every To String
 * method starts from ToStringUrlParameters' ß-wrapped key=value& string and then post-processes
 * it. GarvaliaAppLockGarvaliaAppFKs fetches the lock rows that point at this entry through DTO.
 * The static builders and GarvaliaApp_Search only return exec statements for the procedure named
 * by SysDataSP, each carrying an @op name and the session's user and session IDs, for a caller to
 * run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  #region Model

    [Table("tbGarvaliaApp", Schema="dbo")]
    public partial class GarvaliaApp
    {
        #region Constructor

        public GarvaliaApp()
        {
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Default procedure name for every static builder below; being static, one assignment
        /// changes all later calls from this class.
        /// </summary>
        private static string _SysDataSP = "sysDataSP";

        #endregion

        #region Calculated Properties



        #endregion

        #region Properties

        public string _ModelName { get { return "GarvaliaApp"; } }

        public string _TableName { get { return "tbGarvaliaApp"; } }

        public string _SelectSQL { get { return "select * from [dbo].[tbGarvaliaApp]"; } }

        #endregion

        #region To String

        /// <summary>
        /// Produces a compact one-line form: tildes inside values become "&amp;", then every
        /// "&amp;" is removed, so no separators remain. For EntryID 5 and AppName "Foo" the text
        /// starts "ßEntryID=5Entry=Foo" and still ends with ß.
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
        /// Keeps the "&amp;" separators and ß markers, turns tildes into "&amp;", unescapes \" to a
        /// plain quote, shortens "&lt;br /&gt;" to "&lt;br/&gt;" and writes each CRLF as the
        /// literal escape \r\n so the result stays on one line.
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
        /// Every field is emitted in a fixed order as key=value&amp; between a leading and trailing
        /// ß. A missing value keeps its key with an empty value, so EntryID 0 gives "EntryID=&amp;"
        /// and a null CreatedOn gives "CreatedOn=&amp;". The keys Entry, EntryCode, CreatedByEntry
        /// and UpdatedByEntry carry AppName, AppId, CreatedBy and UpdatedBy. Dates and numbers use
        /// the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
              "ß"
            + (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "EntryID=&")
            + (String.IsNullOrEmpty(this.AppName) ? "Entry=&" : "Entry=" + this.AppName + "&")
            + (String.IsNullOrEmpty(this.AppId) ? "EntryCode=&" : "EntryCode=" + this.AppId + "&")
            + (!this.CreatedBy.HasValue ? "CreatedByEntry=&" : "CreatedByEntry=" + this.CreatedBy.ToString() + "&")
            + (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
            + (!this.UpdatedBy.HasValue ? "UpdatedByEntry=&" : "UpdatedByEntry=" + this.UpdatedBy.ToString() + "&")
            + (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
            + "ee0=ee0&"
            + "IsDeleted=" + this.IsDeleted.ToString() + "&"
            + "ee1=ee1&"
            + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
            + "ß"
            ;
        }

        /// <summary>
        /// Strips the ß markers and every "&amp;", leaving keys and values run together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("ß", "")
                .Replace("ß", "")
                .Replace("&", "");
        }

        #endregion

        #region GarvaliaAppLock_GarvaliaAppFKs

        /// <summary>
        /// returns referenced GarvaliaAppLock list
        /// </summary>    
        public virtual async Task<ICollection<GarvaliaAppLock>> GarvaliaAppLockGarvaliaAppFKs(string sqlFilter = "")
        {
            // A filter rejected by CRUD.IsFilterCondition throws before any query text is built.
            // The clause always limits rows to this entry and appends a non-empty filter with "
            // and ", so EntryID 7 with "[IsDeleted]=0" yields "WHERE [GarvaliaAppFK]=7 and
            // [IsDeleted]=0".
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.GarvaliaAppLock_X(sqlFilter == "" ? "WHERE [GarvaliaAppFK]" + "=" + int.Parse(EntryID.ToString()) : "WHERE [GarvaliaAppFK]" + "=" + int.Parse(EntryID.ToString())
 + (string.IsNullOrEmpty(sqlFilter)?"":" and "+sqlFilter));
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// Private getter, public setter: callers can point the builders at another procedure but
        /// cannot read the current name.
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
        /// Returns the exec text only; nothing runs here. Session values are read with "1" passed
        /// as the fallback argument, search goes through Utils.valNull behind an N prefix for a
        /// Unicode literal, and page numbers use the invariant culture so digits never take locale
        /// formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaApp_ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaApp_First', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaApp_Last', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaApp_Previous', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "] @op='GarvaliaApp_Next', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sqlSearch=N" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        public string AppId { get; set; }
        public string AppName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GarvaliaApp_Search
    {
        #region Constructor

        public GarvaliaApp_Search()
        {
        }

        #endregion

        #region Private Properties
        /// <summary>
        /// Per-instance name, independent of the static GarvaliaApp.SysDataSP; the Bind attribute
        /// on the class keeps MVC model binding from filling it from request data.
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
              "exec [" + SysDataSP + "] @op='GarvaliaAppSearch', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                  + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                  + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                  + (AppName_1 == null ? "" : ", @AppName_1=N" + Utils.valNull(AppName_1, false))
                  + (AppId_1 == null ? "" : ", @AppId_1=N" + Utils.valNull(AppId_1, false))
                ;
        }

        #endregion
        public string AppId_1 { get; set; }
        public string AppName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
  #endregion
}
