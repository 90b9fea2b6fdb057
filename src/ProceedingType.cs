/*
 * Maps a tbProceedingType row and turns it into text. ToStringUrlParameters writes every column
 * once as "?name=value&..." and ToString, ToStringJson and ToStringUrl build their formats by
 * replacing characters in that one string. The static ALL and Row* methods and
 * ProceedingType_Search.Search return EXEC command text for the procedure held in SysDataSP. Each
 * command starts with the session's user and session IDs, then adds its own named parameters.
 * LegalProceedingProceedingTypeFKs loads the tbLegalProceeding rows whose ProceedingTypeFK matches
 * this EntryID.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbProceedingType", Schema = "dbo")]
    public class ProceedingType
    {
        public int EntryID { get; set; } = 0;
        public string ProceedingTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; } = false;
        public long SysRowVersion { get; set; } = 0;
        /// <summary>
        /// Every static command builder reads this one name, so changing it redirects all paging
        /// and row-navigation commands at once.
        /// </summary>
        private static string SysDataSP = "[sp_ProceedingType_Data]";
        public string _ModelName { get { return "ProceedingType"; } }
        public string _TableName { get { return "tbProceedingType"; } }
        /// <summary>
        /// The trailing space lets a caller add a WHERE clause directly without inserting a
        /// separator.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbProceedingType] "; } }

        public override string ToString()
        {
            // The replacements run over the values as well as the separators, so a "?", "=" or "&"
            // inside ProceedingTypeName is changed too. For example, EntryID 0 and name "Civil"
            // give "EntryID:null,ProceedingTypeName:Civil,CreatedBy:null,…".
            string strUrl = ToStringUrlParameters()
                                .Replace("?", "")
                              .Replace("=", ":")
                              .Replace(@"&", @",");
            return strUrl;
        }

        public string ToStringJson(bool withParents = true)
        {
            // Backslashes are doubled before quotes are escaped, so the backslashes added for
            // quotes are not doubled a second time; for example, O'Neil becomes O\'Neil. The "&"
            // separators are kept here.
            string strUrl = ToStringUrlParameters(withParents)
                                .Replace("?", "")
                              .Replace("=", ":")
                              .Replace(@"\", @"\\")
                              .Replace("'", @"\'")
                              .Replace("\"", "\\\"");

            return strUrl;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, a missing nullable value and an empty name all become the
            // literal text "null". Bools concatenate as "True"/"False", and dates use the current
            // culture's DateTime.ToString, so this output changes with the thread culture.
            return "?"
                + "EntryID=" + (EntryID >= 1 ? "" + EntryID : "null") + "&"
                + "ProceedingTypeName=" + (string.IsNullOrEmpty(ProceedingTypeName) ? "null" : ProceedingTypeName) + "&"
                + "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion
                ;
        }

        public string ToStringUrl()
        {
            // Only "?" and "&" are removed, so the pairs run together, as in
            // "EntryID=5ProceedingTypeName=Civil…".
            string strUrl = ToStringUrlParameters()
                                .Replace("?", "")
                              .Replace(@"&", "");
            return strUrl;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.LegalProceeding>> LegalProceedingProceedingTypeFKs(string sqlFilter = "")
        {
            // EntryID goes in as a SqlParameter. A non-empty sqlFilter is wrapped in parentheses
            // and ANDed after the key match, so an OR inside it is grouped and cannot join with
            // the ProceedingTypeFK test.
            return DTO.LegalProceeding(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLegalProceeding] WHERE ProceedingTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // pageNo and pageSize are formatted with InvariantCulture, so their digits do not
            // follow the thread culture. The defaults ask for page 1 with 25 rows.
            return @"EXEC " + SysDataSP
                 + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',"
                 + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',"
                 + "@User_Filter=N" + Utils.valNull(search) + ","
                 + "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                 + "@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowFirst(int id, string search = "")
        {
            // The four Row* builders share the same prefix and differ only in the final named
            // parameter, which carries id.
            return @"EXEC " + SysDataSP
                 + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',"
                 + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',"
                 + "@User_Filter=N" + Utils.valNull(search) + ","
                 + "@RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP
                 + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',"
                 + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',"
                 + "@User_Filter=N" + Utils.valNull(search) + ","
                 + "@RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP
                 + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',"
                 + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',"
                 + "@User_Filter=N" + Utils.valNull(search) + ","
                 + "@RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP
                 + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',"
                 + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',"
                 + "@User_Filter=N" + Utils.valNull(search) + ","
                 + "@RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        public DateTime? Modified { get; set; }
        public string Creator { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        public string Modifier { get; set; }
        public string Note { get; set; }
        public string TypeName { get; set; }
    }

    public class ProceedingType_Search
    {
        public int? EntryID_1 { get; set; }
        public string ProceedingTypeName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ProceedingTypeName_2 { get; set; }
        private string SysDataSP = "[sp_ProceedingType_Data]";

        public string Search()
        {
            // The SessionID part ends without a comma, and each optional clause brings its own
            // leading comma, so any set of filters gives a well-formed list. ProceedingTypeName_1
            // is checked only for null, so an empty string is still sent. For example, EntryID_1 =
            // 5 appends ",@EntryID_1=" followed by Utils.valNull("5", true).
            return @"EXEC " + SysDataSP
                  + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',"
                  + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                  + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                  + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                  + (ProceedingTypeName_1 == null ? "" : ",@ProceedingTypeName_1=N" + Utils.valNull(ProceedingTypeName_1))
            ;
        }
    }
}
