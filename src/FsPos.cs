/*
 * Holds one tbFsPos row, renders it as text in several forms, and builds stored-procedure calls
 * for listing rows and stepping through them. ToStringUrlParameters is the single source for the
 * text forms: ToString, ToStringJson and ToStringUrl only post-process its tilde-delimited
 * key=value string. The static query builders all read the shared static SysDataSP, and each one
 * injects the current user entry and session ID from session state.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbFsPos", Schema ="dbo")] 
	public partial class FsPos
	{
        private static string _sysDataSP = StaticValuesAndConstants.SP_FsPos_Search;

        /// <summary>
        /// Both strings repeat the table mapping declared in the Table attribute on the class, so a
        /// rename must touch both places.
        /// </summary>
        public string _ModelName { get { return "FsPos"; } }
        public string _TableName { get { return "tbFsPos"; } }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[vwFsPos] WITH (NOLOCK) where SessionID = --TU.SessionID ";
            }
        }

       
        #region Main

        public override string ToString()
        {
            // Tilde markers are replaced longest first: "~r~n" becomes a tab before "~r" becomes a
            // newline, since replacing "~r" first would split "~r~n". The remaining tildes are
            // then dropped, so the pairs run together, e.g. "EntryID=5PosNumber=P1".
            return ToStringUrlParameters(withParents: false).Replace("~r~n", "\t").Replace("~r", "\n").Replace("~", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Backslashes are doubled before quotes get their escaping backslash and before tabs
            // become "\t", so the backslashes those later steps add are not doubled again.
            return ToStringUrlParameters(withParents: withParents)
                .Replace("~r~n","\t").Replace("~r","\n").Replace("~", "")
                .Replace("\\", @"\\").Replace("\"","\\\"").Replace("\t","\\t");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID of 0 or below, and a null or empty PosNumber, print as NULL, while
            // IsDeleted and SysRowVersion always print their values. Lat, Lng and the dates use
            // the current culture's ToString, unlike the invariant formatting in the query
            // builders.
            return "~"                   
                +"~EntryID=" + (EntryID < 1 ? "NULL": EntryID.ToString()) + "~"
                +"~PosNumber=" + (string.IsNullOrEmpty(PosNumber) ? "NULL": PosNumber) + "~"
                +"~Lat=" + (Lat == null ? "NULL": Lat.ToString()) + "~"
                +"~Lng=" + (Lng == null ? "NULL": Lng.ToString()) + "~"
                +"~CreatedBy=" + (CreatedBy == null ? "NULL": CreatedBy.ToString()) + "~"
                +"~CreatedOn=" + (CreatedOn == null ? "NULL": CreatedOn.ToString()) + "~"
                +"~UpdatedBy=" + (UpdatedBy == null ? "NULL": UpdatedBy.ToString()) + "~"
                +"~UpdatedOn=" + (UpdatedOn == null ? "NULL": UpdatedOn.ToString()) + "~"
                +"~IsDeleted=" + IsDeleted.ToString() + "~"
                +"~SysRowVersion=" + SysRowVersion.ToString() + "~"
                + "~";
                }
                #endregion

                #region Extensions

        #endregion

        #region ExtensionMethods
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("~", "").Replace("~", "").Replace("~", "");
        }
        
        #endregion

        #region Testings

        #endregion
        #region FKs ICollections
        public virtual async Task<ICollection<FsTrans>> FsTransFsPosFKs(string sqlFilter = "")
        {
            // Loads through DTO.FsTrans_X every vwFsTrans row whose FsPosFK equals this EntryID.
            // The method contains no await, so the query runs before the task is returned.
            return DTO.FsTrans_X($"select * from [dbo].[vwFsTrans] where FsPosFK={EntryID.ToString()}");
        }

        #endregion
        #region SPs
        /// <summary>
        /// Page number and size are formatted with the invariant culture, so the digits reach SQL
        /// without culture-specific symbols.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} " +
                $"    ,@PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
            
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_First={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";

        }
        public static string RowLast(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_Last={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_Previous={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_Next={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }

        #endregion
       
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public decimal? Lat { get; set; }
        public decimal? Lng { get; set; }
        public string PosNumber { get; set; }
        /// <summary>
        /// The property is static, so assigning it redirects every query builder in this class for
        /// all callers at once.
        /// </summary>
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsActive { get; set; }
    }
}
