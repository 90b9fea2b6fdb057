using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DrivingLicense.Mapped.cs
    [Table("tbDrivingLicense", Schema = "dbo")]
    #endif
    public partial class DrivingLicense
    {
        private Noncorporate noncorporateNoncorporateFK;
        private AddressState addressStateStateOfIssue;
        private BillDetails billDetailsBillDetailsFK;
        private DrivingLicenseClass drivingLicenseClassDrivingLicenseClassFK;
        private Corporate corporateDrivingSchoolFK;
        private DrivingLicenseAppn drivingLicenseAppnDrivingLicenseAppnFK;
        private ChatUser chatUserChatUserFK;

        #if REPEAT // built in DrivingLicense.Mapped.cs
        public string _ModelName => "DrivingLicense";
        public string _TableName => "tbDrivingLicense";
        public string _SelectSQL => "SELECT * FROM ViewDrivingLicense WITH (NOLOCK) ";
        #endif

        #region " Special Methods "
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("'", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("[", "").Replace("]", "").Replace("\r\n", "<br/>").Replace("\r", "<br/>").Replace("\n", "<br/>");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "" + (EntryID >= 1 ? "&EntryID=" + EntryID + "" : "") + "" + (!NoncorporateFK.HasValue ? "" : (withParents ? "&" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "" : "&NoncorporateFK=" + NoncorporateFK + "")) + "&IssueDate=" + IssueDate + "&ExpiryDate=" + ExpiryDate + "" + (StateOfIssue >= 1 ? (withParents ? "&" + AddressStateStateOfIssue.ToStringUrlParameters(withParents) + "" : "&StateOfIssue=" + StateOfIssue + "") : "") + "" + (!BillDetailsFK.HasValue ? "" : (withParents ? "&" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "" : "&BillDetailsFK=" + BillDetailsFK + "")) + "" + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "") + "" + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "") + "" + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "") + "" + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "") + "&IsDeleted=" + IsDeleted.ToString() + "" + "&SysRowVersion=" + SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") + "" + (string.IsNullOrEmpty(LicenseId) ? "" : "&LicenseId=" + LicenseId + "") + "" + (!DrivingLicenseClassFK.HasValue ? "" : (withParents ? "&" + DrivingLicenseClassDrivingLicenseClassFK.ToStringUrlParameters(withParents) + "" : "&DrivingLicenseClassFK=" + DrivingLicenseClassFK + "")) + "" + (!DrivingSchoolFK.HasValue ? "" : (withParents ? "&" + CorporateDrivingSchoolFK.ToStringUrlParameters(withParents) + "" : "&DrivingSchoolFK=" + DrivingSchoolFK + "")) + "" + (!DrivingLicenseAppnFK.HasValue ? "" : (withParents ? "&" + DrivingLicenseAppnDrivingLicenseAppnFK.ToStringUrlParameters(withParents) + "" : "&DrivingLicenseAppnFK=" + DrivingLicenseAppnFK + "")) + "" + (!ChatUserFK.HasValue ? "" : (withParents ? "&" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "" : "&ChatUserFK=" + ChatUserFK + "")) + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "");
        }
        #endif
        #endregion

        #region " Children "
        /// <summary>
        /// Parent keys: DrivingLicenseFK
        /// </summary>
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public virtual async Task<ICollection<DrivingLicenseAttachment>> DrivingLicenseAttachmentDrivingLicenseFKs(string sqlFilter = "")
        {
            return await new ApiManagerOLD<DrivingLicenseAttachment>().Get<ICollection<DrivingLicenseAttachment>>(@"DrivingLicenseAttachment_X?Where=a.DrivingLicenseFK=" + EntryID + " " + sqlFilter);
        }
        #endif

        /// <summary>
        /// Parent keys: DrivingLicenseFK
        /// </summary>
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public virtual async Task<ICollection<JobDrivingLicense>> JobDrivingLicenseDrivingLicenseFKs(string sqlFilter = "")
        {
            return await new ApiManagerOLD<JobDrivingLicense>().Get<ICollection<JobDrivingLicense>>(@"JobDrivingLicense_X?Where=a.DrivingLicenseFK=" + EntryID + " " + sqlFilter);
        }
        #endif

        /// <summary>
        /// Parent keys: DriverFK
        /// </summary>
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationDriverFKs(string sqlFilter = "")
        {
            return await new ApiManagerOLD<TrafficViolation>().Get<ICollection<TrafficViolation>>(@"TrafficViolation_X?Where=a.DriverFK=" + EntryID + " " + sqlFilter);
        }
        #endif

        /// <summary>
        /// Parent keys: DriverFK
        /// </summary>
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public virtual async Task<ICollection<Trip>> TripDriverFKs(string sqlFilter = "")
        {
            return await new ApiManagerOLD<Trip>().Get<ICollection<Trip>>(@"Trip_X?Where=a.DriverFK=" + EntryID + " " + sqlFilter);
        }
        #endif

        /// <summary>
        /// Parent keys: DriverFK
        /// </summary>
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public virtual async Task<ICollection<TruckRouting>> TruckRoutingDriverFKs(string sqlFilter = "")
        {
            return await new ApiManagerOLD<TruckRouting>().Get<ICollection<TruckRouting>>(@"TruckRouting_X?Where=a.DriverFK=" + EntryID + " " + sqlFilter);
        }
        #endif

        /// <summary>
        /// Parent keys: DriverFK
        /// </summary>
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public virtual async Task<ICollection<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolvingDriverFKs(string sqlFilter = "")
        {
            return await new ApiManagerOLD<VehicleAccidentReportInvolving>().Get<ICollection<VehicleAccidentReportInvolving>>(@"VehicleAccidentReportInvolving_X?Where=a.DriverFK=" + EntryID + " " + sqlFilter);
        }
        #endif

        /// <summary>
        /// Parent keys: DriverFK
        /// </summary>
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public virtual async Task<ICollection<VehicleDriver>> VehicleDriverDriverFKs(string sqlFilter = "")
        {
            return await new ApiManagerOLD<VehicleDriver>().Get<ICollection<VehicleDriver>>(@"VehicleDriver_X?Where=a.DriverFK=" + EntryID + " " + sqlFilter);
        }
        #endif

        #endregion

        #region " Parents "

        #if REPEAT // built in DrivingLicense.Mapped.cs
        [ForeignKey(name: "NoncorporateFK")]
        [InverseProperty(property: "DrivingLicenseNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK => NoncorporateFK == null ? null : noncorporateNoncorporateFK ?? (noncorporateNoncorporateFK = DTO.Noncorporate_X(where: "EntryID=" + NoncorporateFK).FirstOrDefault());
        #endif

        #if REPEAT // built in DrivingLicense.Mapped.cs
        [ForeignKey(name: "StateOfIssue")]
        [InverseProperty(property: "DrivingLicenseStateOfIssues")]
        public virtual AddressState AddressStateStateOfIssue => StateOfIssue < 1 ? null : addressStateStateOfIssue ?? (addressStateStateOfIssue = DTO.AddressState_X(where: "EntryID=" + StateOfIssue).FirstOrDefault());
        #endif

        #if REPEAT // built in DrivingLicense.Mapped.cs
        [ForeignKey(name: "BillDetailsFK")]
        [InverseProperty(property: "DrivingLicenseBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK => BillDetailsFK == null ? null : billDetailsBillDetailsFK ?? (billDetailsBillDetailsFK = DTO.BillDetails_X(where: "EntryID=" + BillDetailsFK).FirstOrDefault());
        #endif

        #if REPEAT // built in DrivingLicense.Mapped.cs
        [ForeignKey(name: "DrivingLicenseClassFK")]
        [InverseProperty(property: "DrivingLicenseDrivingLicenseClassFKs")]
        public virtual DrivingLicenseClass DrivingLicenseClassDrivingLicenseClassFK => DrivingLicenseClassFK == null ? null : drivingLicenseClassDrivingLicenseClassFK ?? (drivingLicenseClassDrivingLicenseClassFK = DTO.DrivingLicenseClass_X(where: "EntryID=" + DrivingLicenseClassFK).FirstOrDefault());
        #endif

        #if REPEAT // built in DrivingLicense.Mapped.cs
        [ForeignKey(name: "DrivingSchoolFK")]
        [InverseProperty(property: "DrivingLicenseDrivingSchoolFKs")]
        public virtual Corporate CorporateDrivingSchoolFK => DrivingSchoolFK == null ? null : corporateDrivingSchoolFK ?? (corporateDrivingSchoolFK = DTO.Corporate_X(where: "EntryID=" + DrivingSchoolFK).FirstOrDefault());
        #endif

        #if REPEAT // built in DrivingLicense.Mapped.cs
        [ForeignKey(name: "DrivingLicenseAppnFK")]
        [InverseProperty(property: "DrivingLicenseDrivingLicenseAppnFKs")]
        public virtual DrivingLicenseAppn DrivingLicenseAppnDrivingLicenseAppnFK => DrivingLicenseAppnFK == null ? null : drivingLicenseAppnDrivingLicenseAppnFK ?? (drivingLicenseAppnDrivingLicenseAppnFK = DTO.DrivingLicenseAppn_X(where: "EntryID=" + DrivingLicenseAppnFK).FirstOrDefault());
        #endif

        #if REPEAT // built in DrivingLicense.Mapped.cs
        [ForeignKey(name: "ChatUserFK")]
        [InverseProperty(property: "DrivingLicenseChatUserFKs")]
        public virtual ChatUser ChatUserChatUserFK => ChatUserFK == null ? null : chatUserChatUserFK ?? (chatUserChatUserFK = DTO.ChatUser_X(where: "EntryID=" + ChatUserFK).FirstOrDefault());
        #endif
        #endregion

        #region " Get Data "
        #if REPEAT // built in DrivingLicense.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + ".Sp_DrivingLicense_PagedData @LoginUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @",@pageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in DrivingLicense.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + ".Sp_DrivingLicense_PagedData @LoginUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @",@first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in DrivingLicense.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + ".Sp_DrivingLicense_PagedData @LoginUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @",@last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in DrivingLicense.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + ".Sp_DrivingLicense_PagedData @LoginUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @",@previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in DrivingLicense.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + ".Sp_DrivingLicense_PagedData @LoginUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @",@next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
        public DateTime? ApplicationDateTime { get; set; }
        public int? LicenseTypeFK { get; set; }
        public string Remarks { get; set; }
        public string VehicleNumber { get; set; }
    }
}
