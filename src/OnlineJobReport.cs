using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Mapped to table dbo.tbOnlineJobReport.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbOnlineJobReport", Schema = "dbo")]
    public class OnlineJobReport
    {
        public OnlineJobReport()
        {

        }




        #region RelatedChildren
        /// <summary>
        /// Attachments are fetched again on every call and never cached. sqlFilter is appended
        /// directly after the id, so it must carry its own separator. For EntryID 12 with no
        /// filter, the path is "get-list/?filter=OnlineJobReportFK-eq-12".
        /// </summary>
        public virtual async Task<ICollection<OnlineJobReportAttachment>> OnlineJobReportAttachmentOnlineJobReportFKs (string sqlFilter = "")
        {
            return await DTO.OnlineJobReportAttachment("get-list/?filter=OnlineJobReportFK-eq-" + EntryID + sqlFilter);
        }
        #endregion


        #region Parents

        /// <summary>
        /// These fields hold parents loaded once per instance. Changing a foreign key after the
        /// first read still returns the earlier cached object.
        /// </summary>
        private OnlineJobItem _OnlineJobItemOnlineJobItemFK;
        private IcePayment _IcePaymentIcePaymentFK;

        [ForeignKey("OnlineJobItemFK")]
        [InverseProperty("OnlineJobReportOnlineJobItemFKs")]
        public virtual OnlineJobItem OnlineJobItemOnlineJobItemFK
        {
            get
            {
                // Ids below 1 count as no parent, so null is returned without any lookup.
                if (OnlineJobItemFK >= 1)
                {
                    if (_OnlineJobItemOnlineJobItemFK == null)
                    {
                        // Takes the first returned row, so the lookup is expected to yield at
                        // least one element.
                        _OnlineJobItemOnlineJobItemFK = DTO.OnlineJobItem_X("SELECT * FROM tbOnlineJobItem WHERE EntryID = " + OnlineJobItemFK.ToString()).FirstOrDefault();
                    }
                    return _OnlineJobItemOnlineJobItemFK;
                }
                else
                {
                    return null;
                }

            }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("OnlineJobReportIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // Any non-null IcePaymentFK, including 0 or a negative value, triggers a lookup.
                // This differs from OnlineJobItemFK, which requires a value of at least 1.
                if (IcePaymentFK != null)
                {
                    if (_IcePaymentIcePaymentFK == null)
                    {
                        _IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString()).FirstOrDefault();
                    }
                    return _IcePaymentIcePaymentFK;
                }
                else
                {
                    return null;
                }

            }
        }

        #endregion

        #region Properties
        public int EntryID { get; set; }
        public int OnlineJobItemFK { get; set; }
        public string ReportNotes { get; set; }
        public DateTime ReportDate { get; set; }
        public Nullable<int> HoursCompleted { get; set; }
        public Nullable<decimal> SalaryDue { get; set; }
        public Nullable<int> IcePaymentFK { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName => "OnlineJobReports";
        public string _TableName => "OnlineJobReport";
        public string _SelectSQL => "spMyData";


        /// <summary>
        /// Removes double quotes and ampersands and turns field separators into commas. Parents are
        /// not expanded here, so no parent load happens.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "").Replace("|", ",").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so the parent lookups run. Double quotes are
            // stripped before single quotes become double quotes, which leaves the text values as
            // the only quoted parts. "=" becomes ":" to give key:value pairs.
            return ToStringUrlParameters(withParents).Replace("\"", "").Replace("|", ",").Replace("=", ":").Replace("{,", "{").Replace("'", "\"");
        }

        /// <summary>
        /// Each field ends with "|" and the whole text is wrapped in "&amp;". Fields are omitted
        /// when EntryID or OnlineJobItemFK is below 1, or when a nullable or text field is null or
        /// empty. ReportDate, IsDeleted and SysRowVersion are always written. For EntryID 3,
        /// OnlineJobItemFK 7, IsDeleted false and SysRowVersion 1, the text is
        /// "&amp;EntryID=3|OnlineJobItemFK=7|ReportDate='…'|IsDeleted=False|SysRowVersion=1|&amp;".
        /// Dates and decimals use current-culture formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "|")
                + ((OnlineJobItemFK >= 1) ? (!withParents ? "OnlineJobItemFK=" + OnlineJobItemFK.ToString() + "|" : "OnlineJobItemOnlineJobItemFK=" + OnlineJobItemOnlineJobItemFK.ToStringUrlParameters(withParents) + "&") : "")
                + (string.IsNullOrEmpty(ReportNotes) ? "" : "ReportNotes='" + ReportNotes + "'|")
                + "ReportDate='" + ReportDate + "'|"
                + (HoursCompleted == null ? "" : "HoursCompleted=" + HoursCompleted + "|")
                + (SalaryDue == null ? "" : "SalaryDue=" + SalaryDue + "|")
                + (IcePaymentFK == null ? "" : (!withParents ? "IcePaymentFK=" + IcePaymentFK.ToString() + "|" : "IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&"))
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "|")
                + (CreatedOn == null ? "" : "CreatedOn='" + CreatedOn.ToString() + "'|")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "|")
                + (UpdatedOn == null ? "" : "UpdatedOn='" + UpdatedOn.ToString() + "'|")
                + "IsDeleted=" + IsDeleted.ToString() + "|"
                + "SysRowVersion=" + SysRowVersion.ToString() + "|"
                + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef='" + SysRef + "'|")
                + "&";
        }
        /// <summary>
        /// All "&amp;" and "|" are removed, so nothing separates one field from the next.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("|", "");
        }

        /// <summary>
        /// This value is static, so setting it changes the procedure name for every instance and
        /// every request in the process.
        /// </summary>
        private static string _SysDataSP = "spMyData";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion


        #region DTO STUFF

        /// <summary>
        /// Page numbers use the invariant culture, so no group separators appear in them.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{\"Search\": \"" + SysDataSP + "\"" +
                    ",\"CompanyCRID\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\"" +
                    ",\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\"" +

            "\"search\":\"" + Utils.valNull(search) + "\"," +
            "\"pageNo\":" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
            "\"pageSize\":" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same text. Only the id and search
        /// go out, with no direction.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "{\"Search\": \"" + SysDataSP + "\"" +
            ",\"CompanyCRID\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\"" +
            ",\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\"" +

            "\"search\":\"" + Utils.valNull(search) + "\"," +
            "\"findRow\":" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "{\"Search\": \"" + SysDataSP + "\"" +
                ",\"CompanyCRID\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\"" +
                ",\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\"" +

            "\"search\":\"" + Utils.valNull(search) + "\"," +
            "\"findRow\":" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "{\"Search\": \"" + SysDataSP + "\"" +
            ",\"CompanyCRID\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\"" +
            ",\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\"" +

            "\"search\":\"" + Utils.valNull(search) + "\"," +
            "\"findRow\":" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "{\"Search\": \"" + SysDataSP + "\"" +
            ",\"CompanyCRID\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\"" +
            ",\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\"" +

            "\"search\":\"" + Utils.valNull(search) + "\"," +
            "\"findRow\":" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }


    /// <summary>
    /// Filter model for job reports. Null fields are omitted in the same way as in the job item
    /// filter.
    /// </summary>
    public partial class OnlineJobReport_Search
    {
        /// <summary>
        /// The procedure name is set per instance, unlike the static one on OnlineJobReport.
        /// </summary>
        private string _SysDataSP = "spMyData";
        public OnlineJobReport_Search() { }

        #if REPEAT // built in OnlineJobReport_Search.cs
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        #endif


        /// <summary>
        /// ReportDate values pass through Utils.ToDateString, while numeric and decimal filters use
        /// valNull with true.
        /// </summary>
        public string Search()
        {
            return "{\"Search\": \"" + SysDataSP + "\"" +
                    ",\"CompanyCRID\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\"" +
                    ",\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\""

                    + (EntryID_1 == null ? "" : ",\"EntryID_1\" : \"" + Utils.valNull(EntryID_1.ToString(), true) + "\"")
                    + (EntryID_2 == null ? "" : ",\"EntryID_2\" : \"" + Utils.valNull(EntryID_2.ToString(), true) + "\"")
                    + (OnlineJobItemFK_1 == null ? "" : ",\"OnlineJobItemFK_1\": \"" + Utils.valNull(OnlineJobItemFK_1.ToString(), true) + "\"")
                    + (OnlineJobItemFK_2 == null ? "" : ",\"OnlineJobItemFK_2\": \"" + Utils.valNull(OnlineJobItemFK_2.ToString(), true) + "\"")
                    + (ReportDate_1 == null ? "" : ",\"ReportDate_1\": \"" + Utils.valNull(Utils.ToDateString(ReportDate_1)) + "\"")
                    + (ReportDate_2 == null ? "" : ",\"ReportDate_2\": \"" + Utils.valNull(Utils.ToDateString(ReportDate_2)) + "\"")
                    + (HoursCompleted_1 == null ? "" : ",\"HoursCompleted_1\": \"" + Utils.valNull(HoursCompleted_1.ToString(), true) + "\"")
                    + (HoursCompleted_2 == null ? "" : ",\"HoursCompleted_2\": \"" + Utils.valNull(HoursCompleted_2.ToString(), true) + "\"")
                    + (SalaryDue_1 == null ? "" : ",\"SalaryDue_1\": \"" + Utils.valNull(SalaryDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "\"")
                    + (SalaryDue_2 == null ? "" : ",\"SalaryDue_2\": \"" + Utils.valNull(SalaryDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "\"")
                    + (IcePaymentFK_1 == null ? "" : ",\"IcePaymentFK_1\": \"" + Utils.valNull(IcePaymentFK_1.ToString(), true) + "\"")
                    + (IcePaymentFK_2 == null ? "" : ",\"IcePaymentFK_2\": \"" + Utils.valNull(IcePaymentFK_2.ToString(), true) + "\"") + "}";
        }

        #if REPEAT // built in OnlineJobReport_Search.cs
        public Nullable<int> EntryID_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public Nullable<int> OnlineJobItemFK_1 { get; set; }
        public Nullable<int> OnlineJobItemFK_2 { get; set; }
        public string ReportNotes_1 { get; set; }
        public string ReportNotes_2 { get; set; }
        public Nullable<System.DateTime> ReportDate_1 { get; set; }
        public Nullable<System.DateTime> ReportDate_2 { get; set; }
        public Nullable<int> HoursCompleted_1 { get; set; }
        public Nullable<int> HoursCompleted_2 { get; set; }
        public Nullable<decimal> SalaryDue_1 { get; set; }
        public Nullable<decimal> SalaryDue_2 { get; set; }
        public Nullable<int> IcePaymentFK_1 { get; set; }
        public Nullable<int> IcePaymentFK_2 { get; set; }
        #endif



    }
}
