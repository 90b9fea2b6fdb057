namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in ConfidentialReport.Mapped.cs
    [Table("tbConfidentialReport", Schema = "dbo")]
    #endif
    public partial class ConfidentialReport
    {
        private TypeOfConfidentialReport typeOfConfidentialReport;
        private static string _SysDataSP = "[spConfidentialReport_GetData] ";

        #if REPEAT // built in ConfidentialReport.Mapped.cs
        public string _ModelName { get { return "ConfidentialReport"; } }
        public string _TableName { get { return "tbConfidentialReport"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbConfidentialReport]"; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?EntryID", "").Replace("\"EntryID=0\"", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?EntryID", "").Replace("\"EntryID=0\"", "").Replace(@"'", @"\'").Replace(@"\&", " ").Replace(@"""", @"\""");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (EntryID >= 1 ? "?EntryID=" + EntryID.ToString() + "&" : "")
                + (TypeOfConfidentialReportFK < 1 ? "" : (withParents ? "&typeOfConfidentialReport" + (TypeOfConfidentialReportTypeOfConfidentialReportFK.ToStringUrlParameters(withParents)) + "&" : "&TypeOfConfidentialReportFK=" + TypeOfConfidentialReportFK.ToString() + "&"))
                + "&ReportDate=" + ReportDate.ToString() + "&"
                + (string.IsNullOrEmpty(ReportDetails) ? "" : "&ReportDetails=" + ReportDetails + "&")
                + (string.IsNullOrEmpty(ipAddress) ? "" : "&ipAddress=" + ipAddress + "&")
                + (CreatedBy.HasValue ? "&CreatedBy=" + CreatedBy.ToString() + "&" : "")
                + (CreatedOn.HasValue ? "&CreatedOn=" + CreatedOn.ToString() + "&" : "")
                + (UpdatedBy.HasValue ? "&UpdatedBy=" + UpdatedBy.ToString() + "&" : "")
                + (UpdatedOn.HasValue ? "&UpdatedOn=" + UpdatedOn.ToString() + "&" : "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?EntryID", "").Replace("&", "").Replace("\"EntryID=0\"", "");
        }
        public async virtual Task<ICollection<ConfidentialReportAttachment>> ConfidentialReportAttachmentConfidentialReportFKs(string sqlFilter = "")
        {
            return (await DTO.ConfidentialReportAttachmentConfidentialReportFKs_ConfidentialReport(this.EntryID, sqlFilter));
        }
        [InverseProperty("ConfidentialReportTypeOfConfidentialReportFKs")]
        [ForeignKey("TypeOfConfidentialReportFK")]
        public virtual TypeOfConfidentialReport TypeOfConfidentialReportTypeOfConfidentialReportFK
        {
            get
            {
                return TypeOfConfidentialReportFK < 1 ? null : (typeOfConfidentialReport == null ? typeOfConfidentialReport = DTO.TypeOfConfidentialReport_X("SELECT * FROM tbTypeOfConfidentialReport WHERE EntryID=" + TypeOfConfidentialReportFK.ToString()).FirstOrDefault() : typeOfConfidentialReport);
            }
        }
        #endif

        #if REPEAT // built in ConfidentialReport.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @ColumnNameNoIsSet='EntryID', @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @GreaterThanOrLessThanColumn=-1, @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @GreaterThanOrLessThanColumn=-1, @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @GreaterThanOrLessThanColumn=1, @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }
    public partial class ConfidentialReport_Search
    {
        private string _SysDataSP = "[spConfidentialReport_GetData] ";
        public ConfidentialReport_Search()
        {
        }
        #if REPEAT // built in ConfidentialReport_Search.cs
        public string Search()
        {
            return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), numField: true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), numField: true) : "") + (TypeOfConfidentialReportFK_1.HasValue ? ", @TypeOfConfidentialReportFK_1=" + Utils.valNull(TypeOfConfidentialReportFK_1.ToString(), numField: true) : "") + (TypeOfConfidentialReportFK_2.HasValue ? ", @TypeOfConfidentialReportFK_2=" + Utils.valNull(TypeOfConfidentialReportFK_2.ToString(), numField: true) : "") + (ReportDate_1.HasValue ? ", @ReportDate_1=" + Utils.valNull(Utils.ToDateString(ReportDate_1)) : "") + (ReportDate_2.HasValue ? ", @ReportDate_2=" + Utils.valNull(Utils.ToDateString(ReportDate_2)) : "") + (ipAddress_1 == null ? "" : ", @ipAddress_1=" + Utils.valNull(ipAddress_1, false)) + "";
        }
        #endif
    }


}
