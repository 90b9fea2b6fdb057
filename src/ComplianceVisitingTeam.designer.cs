using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;

    [Table("tbComplianceVisitingTeam", Schema = "dbo")]
    public class ComplianceVisitingTeam
    {
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("ComplianceVisitComplianceVisitFK"), Display(Name = "Compliance Visit")]
        public int ComplianceVisitFK { get; set; }

        [Display(Name = "Noncorporate"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int NoncorporateFK { get; set; }

        [DataType(DataType.EmailAddress), EmailAddress(ErrorMessage = "Invalid Email Address"), Required, Display(Name = "Email Address"), MaxLength(150)]
        public string EmailAddress { get; set; }

        [Display(Name = "Phone Country Code"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PhoneCountryCodeFK { get; set; }

        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true), Display(Name = "Phone Number")]
        public decimal? PhoneNumber { get; set; }

        [Display(Name = "Team Lead?"), Required]
        public bool IsTeamLead { get; set; }

        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date), Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string _ModelName
        {
            get
            {
                return "ComplianceVisitingTeam";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbComplianceVisitingTeam";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[tbComplianceVisitingTeam_Select]";
            }
        }
        private static string _SysDataSP = "SELECT * " +
        " FROM	[dbo].[tbComplianceVisitingTeam_Select]" +
        "";

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP +
                " WHERE [UserEntryFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                " AND [SessionFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                " AND (ComplianceVisitingTeam LIKE " + ErpWeb.Services.MyCode.Utils.valNull(EscapeSql(search)) + ") " +
                "ORDER BY EntryID OFFSET " + ((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY";
        }
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP +
                " WHERE [UserEntryFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                " AND [SessionFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                " AND (ComplianceVisitingTeam LIKE " + ErpWeb.Services.MyCode.Utils.valNull(EscapeSql(search)) + ") " +
                " AND [EntryID] >= " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP +
                " WHERE [UserEntryFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                " AND [SessionFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                " AND (ComplianceVisitingTeam LIKE " + ErpWeb.Services.MyCode.Utils.valNull(EscapeSql(search)) + ") " +
                " AND [EntryID] <= " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP +
                " WHERE [UserEntryFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                " AND [SessionFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                " AND (ComplianceVisitingTeam LIKE " + ErpWeb.Services.MyCode.Utils.valNull(EscapeSql(search)) + ") " +
                " AND [EntryID] <= " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP +
                " WHERE [UserEntryFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                " AND [SessionFK] = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                " AND (ComplianceVisitingTeam LIKE " + ErpWeb.Services.MyCode.Utils.valNull(EscapeSql(search)) + ") " +
                " AND [EntryID] >= " + id.ToString(CultureInfo.InvariantCulture);
        }
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(Environment.NewLine, null)
                .Replace("<br>", "{")
                .Replace("&", "")
                ;
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(Environment.NewLine, null)
                .Replace("<br>", "{")
                .Replace("IsTeamLead=True", "IsTeamLead=true")
                .Replace("IsTeamLead=False", "IsTeamLead=false")
                .Replace("IsDeleted=True", "IsDeleted=true")
                ;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (ComplianceVisitFK < 1 ? "" : withParents ? "ComplianceVisitFK={" + ComplianceVisitComplianceVisitFK.ToStringUrlParameters(withParents) + "}&" : "ComplianceVisitFK=" + ComplianceVisitFK + "&") +
                (NoncorporateFK < 1 ? "" : withParents ? "NoncorporateFK={" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "}&" : "NoncorporateFK=" + NoncorporateFK + "&") +
                (string.IsNullOrEmpty(EmailAddress) ? "" : "EmailAddress=" + EmailAddress + "&") +
                (!PhoneCountryCodeFK.HasValue ? "" : withParents ? "PhoneCountryCode={" + AddressCountryPhoneCountryCodeFK.ToStringUrlParameters(withParents) + "}&" : "PhoneCountryCodeFK=" + PhoneCountryCodeFK + "&") +
                (!PhoneNumber.HasValue ? "" : "PhoneNumber=" + PhoneNumber + "&") +
                "IsTeamLead=" + IsTeamLead + "&" +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("{", "")
                .Replace("}", "")
                .Replace("&", "")
                ;
        }

        [ForeignKey("ComplianceVisitFK"), InverseProperty("ComplianceVisitingTeamComplianceVisitFKs")]
        public virtual ComplianceVisit ComplianceVisitComplianceVisitFK
        {
            get
            {
                return ComplianceVisitFK < 1 ? null : _ComplianceVisitComplianceVisitFK == null ? _ComplianceVisitComplianceVisitFK = ErpWeb.Services.Models.DTO.ComplianceVisit_X("SELECT * FROM tbComplianceVisit WHERE EntryID=" + ComplianceVisitFK).FirstOrDefault() : _ComplianceVisitComplianceVisitFK;
            }
        }
        private ComplianceVisit _ComplianceVisitComplianceVisitFK = null;
        [ForeignKey("NoncorporateFK"), InverseProperty("ComplianceVisitingTeamNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK == null ? _NoncorporateNoncorporateFK = ErpWeb.Services.Models.DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault() : _NoncorporateNoncorporateFK;
            }
        }
        private Noncorporate _NoncorporateNoncorporateFK = null;
        [ForeignKey("PhoneCountryCodeFK"), InverseProperty("ComplianceVisitingTeamPhoneCountryCodeFKs")]
        public virtual AddressCountry AddressCountryPhoneCountryCodeFK
        {
            get
            {
                return !PhoneCountryCodeFK.HasValue ? null : _AddressCountryPhoneCountryCodeFK == null ? _AddressCountryPhoneCountryCodeFK = ErpWeb.Services.Models.DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID=" + PhoneCountryCodeFK).FirstOrDefault() : _AddressCountryPhoneCountryCodeFK;
            }
        }
        private AddressCountry _AddressCountryPhoneCountryCodeFK = null;
    }
}
