using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ProbateAttachmentType.Mapped.cs
    [Table("tbProbateAttachmentType", Schema = "dbo")]
    #endif
    public partial class ProbateAttachmentType
    {
        #if REPEAT // built in ProbateAttachmentType.Mapped.cs
        public int EntryID { get; set; } = 0;
        public string ProbateAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; } = false;
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; } = false;
        public long SysRowVersion { get; set; } = 0;
        private static string SysDataSP = "[sp_ProbateAttachmentType_Data]";
        public string _ModelName { get { return "ProbateAttachmentType"; } }
        public string _TableName { get { return "tbProbateAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbProbateAttachmentType] "; } }
        #endif

        public override string ToString()
        {
            string strUrl = ToStringUrlParameters()
                                .Replace("?", "")
                              .Replace("=", ":")
                              .Replace(@"&", @",");
            return strUrl;
        }

        public string ToStringJson(bool withParents = true)
        {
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
            return "?"
                + "EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&"
                + "ProbateAttachmentTypeName=" + (!string.IsNullOrEmpty(ProbateAttachmentTypeName) ? ProbateAttachmentTypeName : "null") + "&"
                + "IsRequired=" + IsRequired + "&"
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
            string strUrl = ToStringUrlParameters()
                                .Replace("?", "")
                              .Replace(@"&", "");
            return strUrl;
        }

        #if REPEAT // built in ProbateAttachmentType.Mapped.cs
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.ProbateAttachment>> ProbateAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await ProbateAttachment_Rep.GetBy(new ErpWeb.Services.Models.ProbateAttachment_Search() { ProbateAttachmentTypeID_1 = this.EntryID, ProbateAttachmentTypeID_2 = 0 });
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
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
    }

    public class ProbateAttachmentType_Search
    {
        public int? EntryID_1 { get; set; }
        public string ProbateAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ProbateAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }
        private string SysDataSP = "[sp_ProbateAttachmentType_Data]";

        public string Search()
        {
            return @"EXEC " + SysDataSP
                  + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',"
                  + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                  + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                  + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                  + (ProbateAttachmentTypeName_1 == null ? "" : ",@ProbateAttachmentTypeName_1=N" + Utils.valNull(ProbateAttachmentTypeName_1))
                  + (IsRequired_1.HasValue ? ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : "")
            ;
        }
    }
}
