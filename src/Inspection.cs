using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbInspection", Schema = "dbo")]
    public partial class Inspection
    {
        #if REPEAT // built in Inspection.Mapped.cs
        static string SysDataSP = "webcore.spDataActionQuery";
        #endif

        #if REPEAT // built in Inspection.Mapped.cs
        public string _ModelName { get => "Inspection"; }
        public string _TableName { get => "tbInspection"; }
        public string _SelectSQL { get => "SELECT EntryID, CustomerFK, AddressLocationFK, InspectionTypeFK, DateCoveredStart, DateCoveredEnd, AssignedBy, DateInspectionStarted, DateInspectionEnded, DateReportSubmitted, Notes, BillDetailsFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbInspection"; }
        #endif

        #region Attributes
        /// <summary>
        /// Primary Key
        /// </summary>
        #if REPEAT // built in Inspection.Mapped.cs
        public int EntryID { get; set; }
        public int CustomerFK { get; set; }
        public int AddressLocationFK { get; set; }
        public int InspectionTypeFK { get; set; }
        public DateTime DateCoveredStart { get; set; }
        public DateTime DateCoveredEnd { get; set; }
        public int AssignedBy { get; set; }
        public DateTime? DateInspectionStarted { get; set; }
        public DateTime? DateInspectionEnded { get; set; }
        public DateTime? DateReportSubmitted { get; set; }
        public string Notes { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        #endregion Attributes

        #region Parents

        #if REPEAT // built in Inspection.Mapped.cs
        Customer _CustomerCustomerFK;
        #endif

        [ForeignKey("CustomerFK"), InverseProperty("InspectionCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get => CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault());
        }
        #if REPEAT // built in Inspection.Mapped.cs
        AddressLocation _AddressLocationAddressLocationFK;
        #endif

        [ForeignKey("AddressLocationFK"), InverseProperty("InspectionAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get => AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault());
        }
        #if REPEAT // built in Inspection.Mapped.cs
        InspectionType _InspectionTypeInspectionTypeFK;
        #endif

        [ForeignKey("InspectionTypeFK"), InverseProperty("InspectionInspectionTypeFKs")]
        public virtual InspectionType InspectionTypeInspectionTypeFK
        {
            get => InspectionTypeFK < 1 ? null : _InspectionTypeInspectionTypeFK ?? (_InspectionTypeInspectionTypeFK = DTO.InspectionType_X("SELECT * FROM tbInspectionType WHERE EntryID = " + InspectionTypeFK.ToString()).FirstOrDefault());
        }
        #if REPEAT // built in Inspection.Mapped.cs
        Employee _EmployeeAssignedBy;
        #endif

        [ForeignKey("AssignedBy"), InverseProperty("InspectionAssignedBys")]
        public virtual Employee EmployeeAssignedBy
        {
            get => AssignedBy < 1 ? null : _EmployeeAssignedBy ?? (_EmployeeAssignedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + AssignedBy.ToString()).FirstOrDefault());
        }
        #if REPEAT // built in Inspection.Mapped.cs
        BillDetails _BillDetailsBillDetailsFK;
        #endif

        [ForeignKey("BillDetailsFK"), InverseProperty("InspectionBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get => !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault());
        }
        #endregion Parents


        #region Generics
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("?", "{").Replace("&", ",").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",")
                .Replace("%20", " ").Replace("%27", "'").Replace("\n", "<br/>");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "?"
            + (this.EntryID >= 1 ? ("EntryID=" + this.EntryID.ToString() + "&") : "")
            + (this.CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + this.CustomerFK.ToString() + "&")
            + (this.AddressLocationFK < 1 ? "" : withParents ? "AddressLocationAddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + this.AddressLocationFK.ToString() + "&")
            + (this.InspectionTypeFK < 1 ? "" : withParents ? "InspectionTypeInspectionTypeFK=" + this.InspectionTypeInspectionTypeFK.ToStringUrlParameters(withParents) + "&" : "InspectionTypeFK=" + this.InspectionTypeFK.ToString() + "&")
            + "DateCoveredStart=" + this.DateCoveredStart.ToString() + "&"
            + "DateCoveredEnd=" + this.DateCoveredEnd.ToString() + "&"
            + (this.AssignedBy < 1 ? "" : withParents ? "EmployeeAssignedBy=" + this.EmployeeAssignedBy.ToStringUrlParameters(withParents) + "&" : "AssignedBy=" + this.AssignedBy.ToString() + "&")
            + (!this.DateInspectionStarted.HasValue ? "" : "DateInspectionStarted=" + this.DateInspectionStarted.ToString() + "&")
            + (!this.DateInspectionEnded.HasValue ? "" : "DateInspectionEnded=" + this.DateInspectionEnded.ToString() + "&")
            + (!this.DateReportSubmitted.HasValue ? "" : "DateReportSubmitted=" + this.DateReportSubmitted.ToString() + "&")
            + (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&")
            + (!this.BillDetailsFK.HasValue ? "" : withParents ? "BillDetailsBillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + this.BillDetailsFK.ToString() + "&")
            + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
            + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
            + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
            + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
            + ""
            + "IsDeleted=" + this.IsDeleted.ToString() + "&"
            + ""
            + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
            + "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #endregion Generics


        #region Children

        #if REPEAT // built in Inspection.Mapped.cs
        public virtual async Task<ICollection<CorporateLocation>> CorporateLocationLastInspectionFKs(string sqlFilter = "")
        {
            return await Task.FromResult(DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE LastInspectionFK = " + EntryID.ToString() + sqlFilter));
        }
        #endif

        #if REPEAT // built in Inspection.Mapped.cs
        public virtual async Task<ICollection<InspectionAttachment>> InspectionAttachmentInspectionFKs(string sqlFilter = "")
        {
            return await Task.FromResult(DTO.InspectionAttachment_X("SELECT * FROM tbInspectionAttachment WHERE InspectionFK = " + EntryID.ToString() + sqlFilter));
        }
        #endif

        #if REPEAT // built in Inspection.Mapped.cs
        public virtual async Task<ICollection<InspectionTeamAgent>> InspectionTeamAgentInspectionFKs(string sqlFilter = "")
        {
            return await Task.FromResult(DTO.InspectionTeamAgent_X("SELECT * FROM tbInspectionTeamAgent WHERE InspectionFK = " + EntryID.ToString() + sqlFilter));
        }
        #endif

        #if REPEAT // built in Inspection.Mapped.cs
        public virtual async Task<ICollection<InspectionTeamStaff>> InspectionTeamStaffInspectionFKs(string sqlFilter = "")
        {
            return await Task.FromResult(DTO.InspectionTeamStaff_X("SELECT * FROM tbInspectionTeamStaff WHERE InspectionFK = " + EntryID.ToString() + sqlFilter));
        }
        #endif

        #if REPEAT // built in Inspection.Mapped.cs
        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationLastInspectionFKs(string sqlFilter = "")
        {
            return await Task.FromResult(DTO.NoncorporateLocation_X("SELECT * FROM tbNoncorporateLocation WHERE LastInspectionFK = " + EntryID.ToString() + sqlFilter));
        }
        #endif
        #endregion Children


        #region Static methods
        #if REPEAT // built in InspectionDTO.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'ALL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search + " and EntryID=" + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search + " and EntryID=" + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search + " and EntryID<" + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search + " and EntryID>" + id.ToString(CultureInfo.InvariantCulture));
        }
        #endif
        #endregion Static methods
    }

    public partial class Inspection_Search
    {
        #if REPEAT // built in Inspection_Search.cs
        public int? EntryID_1 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? InspectionTypeFK_1 { get; set; }
        public DateTime? DateCoveredStart_1 { get; set; }
        public DateTime? DateCoveredEnd_1 { get; set; }
        public int? AssignedBy_1 { get; set; }
        public DateTime? DateInspectionStarted_1 { get; set; }
        public DateTime? DateInspectionEnded_1 { get; set; }
        public DateTime? DateReportSubmitted_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? InspectionTypeFK_2 { get; set; }
        public DateTime? DateCoveredStart_2 { get; set; }
        public DateTime? DateCoveredEnd_2 { get; set; }
        public int? AssignedBy_2 { get; set; }
        public DateTime? DateInspectionStarted_2 { get; set; }
        public DateTime? DateInspectionEnded_2 { get; set; }
        public DateTime? DateReportSubmitted_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif

        #if REPEAT // built in Inspection_Search.cs
        string SysDataSP = "webcore.spDataActionQuery";
        #endif

        public string Search()
        {
            return ""
                    + "EXEC " + SysDataSP + " 'ALL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull("1=1"
                    + (!EntryID_1.HasValue ? "" : " AND EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                    + (!EntryID_2.HasValue ? "" : " AND EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                    + (!CustomerFK_1.HasValue ? "" : " AND CustomerFK >= " + MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
                    + (!CustomerFK_2.HasValue ? "" : " AND CustomerFK <= " + MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
                    + (!AddressLocationFK_1.HasValue ? "" : " AND AddressLocationFK >= " + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true))
                    + (!AddressLocationFK_2.HasValue ? "" : " AND AddressLocationFK <= " + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true))
                    + (!InspectionTypeFK_1.HasValue ? "" : " AND InspectionTypeFK >= " + MyCode.Utils.valNull(InspectionTypeFK_1.ToString(), true))
                    + (!InspectionTypeFK_2.HasValue ? "" : " AND InspectionTypeFK <= " + MyCode.Utils.valNull(InspectionTypeFK_2.ToString(), true))
                    + (!DateCoveredStart_1.HasValue ? "" : " AND DateCoveredStart >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCoveredStart_1)))
                    + (!DateCoveredStart_2.HasValue ? "" : " AND DateCoveredStart <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCoveredStart_2)))
                    + (!DateCoveredEnd_1.HasValue ? "" : " AND DateCoveredEnd >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCoveredEnd_1)))
                    + (!DateCoveredEnd_2.HasValue ? "" : " AND DateCoveredEnd <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCoveredEnd_2)))
                    + (!AssignedBy_1.HasValue ? "" : " AND AssignedBy >= " + MyCode.Utils.valNull(AssignedBy_1.ToString(), true))
                    + (!AssignedBy_2.HasValue ? "" : " AND AssignedBy <= " + MyCode.Utils.valNull(AssignedBy_2.ToString(), true))
                    + (!DateInspectionStarted_1.HasValue ? "" : " AND DateInspectionStarted >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateInspectionStarted_1)))
                    + (!DateInspectionStarted_2.HasValue ? "" : " AND DateInspectionStarted <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateInspectionStarted_2)))
                    + (!DateInspectionEnded_1.HasValue ? "" : " AND DateInspectionEnded >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateInspectionEnded_1)))
                    + (!DateInspectionEnded_2.HasValue ? "" : " AND DateInspectionEnded <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateInspectionEnded_2)))
                    + (!DateReportSubmitted_1.HasValue ? "" : " AND DateReportSubmitted >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReportSubmitted_1)))
                    + (!DateReportSubmitted_2.HasValue ? "" : " AND DateReportSubmitted <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReportSubmitted_2)))
                    + (Notes_1 == null ? "" : " AND Notes LIKE " + MyCode.Utils.valNull(Notes_1, false))
                    + (!BillDetailsFK_1.HasValue ? "" : " AND BillDetailsFK >= " + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                    + (!BillDetailsFK_2.HasValue ? "" : " AND BillDetailsFK <= " + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                    + "");
        }

    }
}
