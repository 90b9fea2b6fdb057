using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in LicenseApplication.Mapped.cs
    [Table("tbLicenseApplication", Schema = "dbo")]
    #endif
    public partial class LicenseApplication
    {
        #if REPEAT // built in LicenseApplication.Mapped.cs
        private static string _SysDataSP = "";
        #endif

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public string _ModelName { get { return "LicenseApplication"; } }
        public string _TableName { get { return "tbLicenseApplication"; } }
        #endif
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[viewLicenseApplication] ";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace(", ", "&")
                .Replace("\"", "")
                .Replace("=null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(", ", "&")
                .Replace("\"", "")
                .Replace("=", "\":\"")
                .Replace("&", "\",\"")
                .Replace("}", "\"}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (LicensedCustomerFK < 1 ? "" : withParents ? "LicensedCustomerLicensedCustomerFK=" + LicensedCustomerLicensedCustomerFK.ToStringUrlParameters(withParents) + "&" : "LicensedCustomerFK=" + LicensedCustomerFK.ToString() + "&")
                + "LicenseStartDate=" + LicenseStartDate.ToString() + "&"
                + (LicenseEndDate.HasValue ? "LicenseEndDate=" + LicenseEndDate.ToString() + "&" : "")
                + (ActualStartDate.HasValue ? "ActualStartDate=" + ActualStartDate.ToString() + "&" : "")
                + "IsApproved=" + IsApproved.ToString() + "&"
                + (DateApproved.HasValue ? "DateApproved=" + DateApproved.ToString() + "&" : "")
                + (ApprovedBy == null ? "" : withParents ? "EmployeeApprovedBy=" + EmployeeApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy=" + ApprovedBy.ToString() + "&")
                + "IsListed=" + IsListed.ToString() + "&"
                + (ProfessionalMembershipCorporateFK == null ? "" : withParents ? "MembershipCorporateProfessionalMembershipCorporateFK=" + MembershipCorporateProfessionalMembershipCorporateFK.ToStringUrlParameters(withParents) + "&" : "ProfessionalMembershipCorporateFK=" + ProfessionalMembershipCorporateFK.ToString() + "&")
                + (ProfessionalMembershipNoncorporateFK == null ? "" : withParents ? "MembershipNoncorporateProfessionalMembershipNoncorporateFK=" + MembershipNoncorporateProfessionalMembershipNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "ProfessionalMembershipNoncorporateFK=" + ProfessionalMembershipNoncorporateFK.ToString() + "&")
                + (BillDetailsFK == null ? "" : withParents ? "BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&")
                + (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&")
                + (ApplicantFK < 1 ? "" : withParents ? "CustomerApplicantFK=" + CustomerApplicantFK.ToStringUrlParameters(withParents) + "&" : "ApplicantFK=" + ApplicantFK.ToString() + "&")
                + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
                + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters();
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC nSysData "
                + SysDataSP
                + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSimpleSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @pPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC nSysData "
                + SysDataSP
                + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSimpleSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @pRecord=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC nSysData "
                + SysDataSP
                + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSimpleSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @pRecord=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC nSysData "
                + SysDataSP
                + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSimpleSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @pRecord=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC nSysData "
                + SysDataSP
                + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSimpleSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @pRecord=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public virtual async Task<ICollection<HospitalVisits>> HospitalVisitsPrimaryDoctorFKs(string sqlFilter = "")
        {
            string url = MyConfig.OdataUrl + "/HospitalVisits?$filter=PrimaryDoctorFK eq " + EntryID + sqlFilter;
            System.Net.Http.HttpResponseMessage response = await MyGlobal.HttpClient.GetAsync(url);
            string responseContent = await response.Content.ReadAsStringAsync();
            var content = JsonConvert.DeserializeObject<dynamic>(responseContent);
            var serialized = JsonConvert.SerializeObject(content.value);
            var deserialized = JsonConvert.DeserializeObject<ICollection<Models.HospitalVisits>>(serialized);
            return deserialized;
        }
        #endif

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public virtual async Task<ICollection<LicenseApplicationAddress>> LicenseApplicationAddressLicenseApplicationFKs(string sqlFilter = "")
        {
            string url = MyConfig.OdataUrl + "/LicenseApplicationAddress?$filter=LicenseApplicationFK eq " + EntryID + sqlFilter;
            System.Net.Http.HttpResponseMessage response = await MyGlobal.HttpClient.GetAsync(url);
            string responseContent = await response.Content.ReadAsStringAsync();
            var content = JsonConvert.DeserializeObject<dynamic>(responseContent);
            var serialized = JsonConvert.SerializeObject(content.value);
            var deserialized = JsonConvert.DeserializeObject<ICollection<Models.LicenseApplicationAddress>>(serialized);
            return deserialized;
        }
        #endif

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public virtual async Task<ICollection<LicenseApplicationAttachment>> LicenseApplicationAttachmentLicenseApplicationFKs(string sqlFilter = "")
        {
            string url = MyConfig.OdataUrl + "/LicenseApplicationAttachment?$filter=LicenseApplicationFK eq " + EntryID + sqlFilter;
            System.Net.Http.HttpResponseMessage response = await MyGlobal.HttpClient.GetAsync(url);
            string responseContent = await response.Content.ReadAsStringAsync();
            var content = JsonConvert.DeserializeObject<dynamic>(responseContent);
            var serialized = JsonConvert.SerializeObject(content.value);
            var deserialized = JsonConvert.DeserializeObject<ICollection<Models.LicenseApplicationAttachment>>(serialized);
            return deserialized;
        }
        #endif

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public virtual async Task<ICollection<LicenseApplicationOfficers>> LicenseApplicationOfficersLicenseApplicationFKs(string sqlFilter = "")
        {
            string url = MyConfig.OdataUrl + "/LicenseApplicationOfficers?$filter=LicenseApplicationFK eq " + EntryID + sqlFilter;
            System.Net.Http.HttpResponseMessage response = await MyGlobal.HttpClient.GetAsync(url);
            string responseContent = await response.Content.ReadAsStringAsync();
            var content = JsonConvert.DeserializeObject<dynamic>(responseContent);
            var serialized = JsonConvert.SerializeObject(content.value);
            var deserialized = JsonConvert.DeserializeObject<ICollection<Models.LicenseApplicationOfficers>>(serialized);
            return deserialized;
        }
        #endif

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public virtual async Task<ICollection<LicenseApplicationProcessing>> LicenseApplicationProcessingLicenseApplicationFKs(string sqlFilter = "")
        {
            string url = MyConfig.OdataUrl + "/LicenseApplicationProcessing?$filter=LicenseApplicationFK eq " + EntryID + sqlFilter;
            System.Net.Http.HttpResponseMessage response = await MyGlobal.HttpClient.GetAsync(url);
            string responseContent = await response.Content.ReadAsStringAsync();
            var content = JsonConvert.DeserializeObject<dynamic>(responseContent);
            var serialized = JsonConvert.SerializeObject(content.value);
            var deserialized = JsonConvert.DeserializeObject<ICollection<Models.LicenseApplicationProcessing>>(serialized);
            return deserialized;
        }
        #endif

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public virtual async Task<ICollection<LicenseApplicationProcessingException>> LicenseApplicationProcessingExceptionLicenseApplicationFKs(string sqlFilter = "")
        {
            string url = MyConfig.OdataUrl + "/LicenseApplicationProcessingException?$filter=LicenseApplicationFK eq " + EntryID + sqlFilter;
            System.Net.Http.HttpResponseMessage response = await MyGlobal.HttpClient.GetAsync(url);
            string responseContent = await response.Content.ReadAsStringAsync();
            var content = JsonConvert.DeserializeObject<dynamic>(responseContent);
            var serialized = JsonConvert.SerializeObject(content.value);
            var deserialized = JsonConvert.DeserializeObject<ICollection<Models.LicenseApplicationProcessingException>>(serialized);
            return deserialized;
        }
        #endif

        #if REPEAT // built in LicenseApplication.Mapped.cs
        public virtual async Task<ICollection<LicenseRevocation>> LicenseRevocationLicenseApplicationFKs(string sqlFilter = "")
        {
            string url = MyConfig.OdataUrl + "/LicenseRevocation?$filter=LicenseApplicationFK eq " + EntryID + sqlFilter;
            System.Net.Http.HttpResponseMessage response = await MyGlobal.HttpClient.GetAsync(url);
            string responseContent = await response.Content.ReadAsStringAsync();
            var content = JsonConvert.DeserializeObject<dynamic>(responseContent);
            var serialized = JsonConvert.SerializeObject(content.value);
            var deserialized = JsonConvert.DeserializeObject<ICollection<Models.LicenseRevocation>>(serialized);
            return deserialized;
        }
        #endif

        private int _EntryID;
        private int _LicensedCustomerFK;
        private System.DateTime _LicenseStartDate;
        private System.Nullable<System.DateTime> _LicenseEndDate;
        private System.Nullable<System.DateTime> _ActualStartDate;
        private bool _IsApproved;
        private System.Nullable<System.DateTime> _DateApproved;
        private System.Nullable<int> _ApprovedBy;
        private bool _IsListed;
        private System.Nullable<int> _ProfessionalMembershipCorporateFK;
        private System.Nullable<int> _ProfessionalMembershipNoncorporateFK;
        private System.Nullable<int> _BillDetailsFK;
        private string _Notes;
        private int _ApplicantFK;
        private System.Nullable<System.DateTime> _CreatedOn;
        private System.Nullable<int> _CreatedBy;
        private System.Nullable<System.DateTime> _UpdatedOn;
        private System.Nullable<int> _UpdatedBy;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef = null;

    private ErpWeb.Services.Models.LicensedCustomer __LicensedCustomerLicensedCustomerFK;

        #if REPEAT // built in LicenseApplication.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicenseApplicationLicensedCustomerFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("LicensedCustomerFK")]
        public virtual ErpWeb.Services.Models.LicensedCustomer LicensedCustomerLicensedCustomerFK
        {
            get
            {
                if (LicensedCustomerFK < 1) return null;
                if (this.__LicensedCustomerLicensedCustomerFK == null && this.LicensedCustomerFK > 0)
                {
                    this.__LicensedCustomerLicensedCustomerFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + this.LicensedCustomerFK.ToString()).FirstOrDefault();
                }
                return this.__LicensedCustomerLicensedCustomerFK;
            }
        }
        #endif

    private ErpWeb.Services.Models.Employee __EmployeeApprovedBy;

        #if REPEAT // built in LicenseApplication.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicenseApplicationApprovedBys")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ApprovedBy")]
        public virtual ErpWeb.Services.Models.Employee EmployeeApprovedBy
        {
            get
            {
                if (ApprovedBy == null) return null;
                if (this.__EmployeeApprovedBy == null && this.ApprovedBy != null)
                {
                    this.__EmployeeApprovedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.ApprovedBy.ToString()).FirstOrDefault();
                }
                return this.__EmployeeApprovedBy;
            }
        }
        #endif

    private ErpWeb.Services.Models.MembershipCorporate __MembershipCorporateProfessionalMembershipCorporateFK;

        #if REPEAT // built in LicenseApplication.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProfessionalMembershipCorporateFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicenseApplicationProfessionalMembershipCorporateFKs")]
        public virtual ErpWeb.Services.Models.MembershipCorporate MembershipCorporateProfessionalMembershipCorporateFK
        {
            get
            {
                if (ProfessionalMembershipCorporateFK == null) return null;
                if (this.__MembershipCorporateProfessionalMembershipCorporateFK == null && this.ProfessionalMembershipCorporateFK != null)
                {
                    this.__MembershipCorporateProfessionalMembershipCorporateFK = DTO.MembershipCorporate_X("SELECT * FROM tbMembershipCorporate WHERE EntryID = " + this.ProfessionalMembershipCorporateFK.ToString()).FirstOrDefault();
                }
                return this.__MembershipCorporateProfessionalMembershipCorporateFK;
            }
        }
        #endif

    private ErpWeb.Services.Models.MembershipNoncorporate __MembershipNoncorporateProfessionalMembershipNoncorporateFK;

        #if REPEAT // built in LicenseApplication.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicenseApplicationProfessionalMembershipNoncorporateFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProfessionalMembershipNoncorporateFK")]
        public virtual ErpWeb.Services.Models.MembershipNoncorporate MembershipNoncorporateProfessionalMembershipNoncorporateFK
        {
            get
            {
                if (ProfessionalMembershipNoncorporateFK == null) return null;
                if (this.__MembershipNoncorporateProfessionalMembershipNoncorporateFK == null && this.ProfessionalMembershipNoncorporateFK != null)
                {
                    this.__MembershipNoncorporateProfessionalMembershipNoncorporateFK = DTO.MembershipNoncorporate_X("SELECT * FROM tbMembershipNoncorporate WHERE EntryID = " + this.ProfessionalMembershipNoncorporateFK.ToString()).FirstOrDefault();
                }
                return this.__MembershipNoncorporateProfessionalMembershipNoncorporateFK;
            }
        }
        #endif

    private ErpWeb.Services.Models.BillDetails __BillDetailsBillDetailsFK;

        #if REPEAT // built in LicenseApplication.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicenseApplicationBillDetailsFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillDetailsFK")]
        public virtual ErpWeb.Services.Models.BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (BillDetailsFK == null) return null;
                if (this.__BillDetailsBillDetailsFK == null && this.BillDetailsFK != null)
                {
                    this.__BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK.ToString()).FirstOrDefault();
                }
                return this.__BillDetailsBillDetailsFK;
            }
        }
        #endif

    private ErpWeb.Services.Models.Customer __CustomerApplicantFK;

        #if REPEAT // built in LicenseApplication.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ApplicantFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicenseApplicationApplicantFKs")]
        public virtual ErpWeb.Services.Models.Customer CustomerApplicantFK
        {
            get
            {
                if (ApplicantFK < 1) return null;
                if (this.__CustomerApplicantFK == null && this.ApplicantFK > 0)
                {
                    this.__CustomerApplicantFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.ApplicantFK.ToString()).FirstOrDefault();
                }
                return this.__CustomerApplicantFK;
            }
        }
        #endif
    }
}
