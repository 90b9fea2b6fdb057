/*
 * Maps one dealer plate number billing row to a database table and turns it into the query strings
 * the rest of the program sends. Instance methods flatten the row's fields into an
 * ampersand-separated string. They can nest the related plate-details and bill objects, which are
 * loaded by key on first access and then cached on the instance. Static helpers build list and
 * row-navigation requests from a stored-procedure name held in one static field plus the current
 * session's user and session IDs. A separate search class turns optional filter values into a
 * request of the same shape, leaving out every filter that is null.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbDealerPlateNumberBilling", Schema = "dbo")]
    public partial class DealerPlateNumberBilling
    {
         public DealerPlateNumberBilling () {}

        public string _ModelName { get { return "DealerPlateNumberBilling"; } }
        public string _TableName { get { return "tbPlateBilling"; } }
        public string _SelectSQL { get { return "NA_Pellarex_dmts_bS_DealerPlateNumberBilling_Select"; } }


        /// <summary>
        /// Default stored-procedure name read through SysDataSP; being static, one value serves
        /// every instance and every static builder below.
        /// </summary>
        private static string _SysDataSP = "NA_Pellarex_gdsys_bS_SysData_All";

        /// <summary>
        /// Strips every "Entry" and "=" from the flat string, so an EntryID of 5, first rendered as
        /// "&amp;Entry5=IssuedDate=...", comes out as "&amp;5IssuedDate...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents:false).Replace("http://tempuri.org/DealerPlateNumberBilling", "").Replace("Entry", "").Replace("=", "");
        }

        /// <summary>
        /// Applies the same stripping, then turns each "&amp;" into a quote-comma-quote separator;
        /// because withParents defaults to true, the related plate-details and bill rows are
        /// fetched and included.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("http://tempuri.org/DealerPlateNumberBilling", "").Replace("Entry", "").Replace("=", "").Replace("&", @""",""").Replace(@"""""" + Environment.NewLine,"");
        }

        /// <summary>
        /// Fields come out in a fixed order. The "&amp;Entry{id}=" prefix appears only when EntryID
        /// is at least 1, the plate-details key only when it is at least 1, and the bill key only
        /// when it is not null; the audit fields are added when set. Dates use DateTime.ToString,
        /// so their text follows the current culture. With withParents, a present key is replaced
        /// by "===" plus the related object's own string, which triggers the lazy loads below.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + (EntryID < 1 ? "" : "&Entry" + EntryID.ToString() + "=") + (DealerPlateNumberDetailsFK < 1 ? "" : (withParents ? "&DealerPlateNumberDetails_FK===" + DealerPlateNumberDetailsDealerPlateNumberDetailsFK.ToStringUrlParameters(withParents) + "&" : "&DealerPlateNumberDetails_FK=" + DealerPlateNumberDetailsFK.ToString() + "&" )) + "IssuedDate="+ IssuedDate.ToString() + "&ExpiryDate=" + ExpiryDate.ToString() + "=" + (BillDetailsFK == null ? "" : (withParents ? "&Bill_FK===" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) : "&Bill_FK=" + BillDetailsFK.ToString() + "&")) + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&") + "";
        }        public string ToStringUrl()
        {
            // Removes every "&" and "=", running names and values together.
            return ToStringUrlParameters(withParents: false).Replace("&", "").Replace("=", "");
        }


        public int EntryID { get; set; }
        public int DealerPlateNumberDetailsFK { get; set; }
        public Nullable<int> BillDetailsFK { get; set; }
        public System.DateTime IssuedDate { get; set; }
        public System.DateTime ExpiryDate { get; set; }

        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }


        /// <summary>
        /// The first read queries plate details by DealerPlateNumberDetailsFK and takes the first
        /// row. A found object is cached and kept even if the key changes later. A missing row
        /// gives null, so the query runs again on the next read.
        /// </summary>
        [ForeignKey("DealerPlateNumberDetailsFK"), InverseProperty("DealerPlateNumberBillingDealerPlateNumberDetailsFKs")]
        public virtual DealerPlateNumberDetails DealerPlateNumberDetailsDealerPlateNumberDetailsFK
        {
            get
            {
                // Keys below 1 count as unset, matching the check in ToStringUrlParameters, so no
                // query is made for them.
                if (DealerPlateNumberDetailsFK >= 1)
                {
                    return _DealerPlateNumberDetailsDealerPlateNumberDetailsFK ?? (_DealerPlateNumberDetailsDealerPlateNumberDetailsFK = DTO.DealerPlateNumberDetails_X("SELECT * FROM tbDealerPlateNumberDetails WHERE EntryID=" + DealerPlateNumberDetailsFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        DealerPlateNumberDetails _DealerPlateNumberDetailsDealerPlateNumberDetailsFK;


        /// <summary>
        /// Same caching pattern keyed on BillDetailsFK, but any non-null value, zero included,
        /// triggers the query.
        /// </summary>
        [ForeignKey("BillDetailsFK"), InverseProperty("DealerPlateNumberBillingBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (BillDetailsFK != null)
                {
                    return _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        BillDetails _BillDetailsBillDetailsFK;
        

        /// <summary>
        /// The setter replaces the name for all instances and all later ALL and Row calls; the
        /// getter is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return DealerPlateNumberBilling._SysDataSP; } set { DealerPlateNumberBilling._SysDataSP = value; } }
        /// <summary>
        /// Appends the escaped search text, then the page number and size in invariant culture, so
        /// ALL("", 2, 10) ends in "&amp;PageNo=2&amp;PageSize=10" whatever the thread's culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + ""; }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext each build the same string, with id as
        /// RecordID in place of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
         public int? DealerPlateNumberBillingFK { get; set; }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DealerPlateNumberBilling_Search
    {
         public DealerPlateNumberBilling_Search () {}

        /// <summary>
        /// Per instance, unlike the entity's static field; the Bind attribute on the class keeps
        /// MVC model binding from setting it from request data.
        /// </summary>
        private string _SysDataSP = "NA_Pellarex_gdsys_bS_SysData_All";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? DealerPlateNumberDetailsFK_1 { get; set; }
        public int? DealerPlateNumberDetailsFK_2 { get; set; }
        public DateTime? IssuedDate_1 { get; set; }
        public DateTime? IssuedDate_2 { get; set; }
        public DateTime? ExpiryDate_1 { get; set; }
        public DateTime? ExpiryDate_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }


        /// <summary>
        /// Appends each filter as "&amp;Name=value" only when it is not null. Numbers pass through
        /// valNull with true, and dates are first formatted by ToDateString; none are URI-escaped.
        /// </summary>
        public string Search()
        {
            return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
                        + (EntryID_1 == null ? "" : ("&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))) 
                        + (EntryID_2 == null ? "" : ("&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))) 
                        + (DealerPlateNumberDetailsFK_1 == null ? "" : ("&DealerPlateNumberDetailsFK_1=" + MyCode.Utils.valNull(DealerPlateNumberDetailsFK_1.ToString(), true))) 
                        + (DealerPlateNumberDetailsFK_2 == null ? "" : ("&DealerPlateNumberDetailsFK_2=" + MyCode.Utils.valNull(DealerPlateNumberDetailsFK_2.ToString(), true))) 
                        + (IssuedDate_1 == null ? "" : ("&IssuedDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssuedDate_1))))                         + (IssuedDate_2 == null ? "" : ("&IssuedDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssuedDate_2)))) 
                        + (ExpiryDate_1 == null ? "" : ("&ExpiryDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_1))))                         + (ExpiryDate_2 == null ? "" : ("&ExpiryDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_2)))) 
                        + (BillDetailsFK_1 == null ? "" : ("&BillDetailsFK_1=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))) 
                        + (BillDetailsFK_2 == null ? "" : ("&BillDetailsFK_2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))) 
                        + "";
        }

    }
}
