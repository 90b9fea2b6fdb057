/*
 * Maps a driving-license table row to an entity with validation and display annotations, and
 * builds the SQL text that list, paging and record-navigation calls run against its stored
 * procedure. Referenced rows are loaded on first read through DTO helpers and cached in private
 * fields on the instance. Child rows are fetched fresh on every call by async methods that accept
 * an optional extra filter. The ToString variants flatten the entity into query-string-style text
 * and can nest each referenced row's own text.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.UI;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbDrivingLicense", Schema = "dbo")]
    public partial class DrivingLicense
    {
        //For dynamic select
        public static string SysDataSP { private get; set; } = "sxDrivingLicense";
        /// <summary>
        /// Returns a batch without running it. The batch declares an xml variable and passes it
        /// first, then the quoted user id and session id, the search text through valNull, and
        /// finally the page number and size formatted with the invariant culture. SysDataSP is
        /// static, so a value set anywhere applies to every instance and to every later call.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE @x xml;" +
                "EXECUTE " + SysDataSP + " @x, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the same argument list as ALL, but puts -1 where ALL puts pageNo and the record id
        /// where ALL puts pageSize. RowLast, RowPrevious and RowNext differ only in passing -2, -3
        /// and -4.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE @x xml;" +
                "EXECUTE " + SysDataSP + " @x, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "DECLARE @x xml;" +
                "EXECUTE " + SysDataSP + " @x, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -2, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE @x xml;" +
                "EXECUTE " + SysDataSP + " @x, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -3, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "DECLARE @x xml;" +
                "EXECUTE " + SysDataSP + " @x, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -4, " + id.ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Identity key assigned by the database. A value below 1 is written as an empty EntryID
        /// pair in the URL text.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// These four properties carry no annotations, so they have no validation or display name,
        /// and they are left out of the ToString text.
        /// </summary>
        public string Costumer { get; set; }
        public decimal TotalCost { get; set; }
        public string CashReciept { get; set; }
        public string ByLineAftertheAutoInsuranceBYLine { get; set; }

        /// <summary>
        /// Names the navigation property NoncorporateNoncorporateFK, and that property's own
        /// ForeignKey attribute points back at this key.
        /// </summary>
        [ForeignKey("NoncorporateNoncorporateFK")]
        [Display(Name = "Noncorporate")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK { get; set; }

        /// <summary>
        /// IssueDate and ExpiryDate are non-nullable and required, so they always appear in the URL
        /// text, formatted by DateTime.ToString in the current culture.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Issue Date")]
        [Required]
        public DateTime IssueDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Expiry Date")]
        [Required]
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Non-nullable reference to the state row. A value below 1 counts as unset, both for the
        /// URL text and for loading AddressStateStateOfIssue.
        /// </summary>
        [Display(Name = "State Of Issue")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int StateOfIssue { get; set; }

        [Display(Name = "Bill Details")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input in edit forms, so the value travels with the posted model.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name = "License Id")]
        [MaxLength(50)]
        public string LicenseId { get; set; }

        [Display(Name = "Driving License Class")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivingLicenseClassFK { get; set; }

        [Display(Name = "Driving School")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivingSchoolFK { get; set; }

        [Display(Name = "Driving License Appn")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivingLicenseAppnFK { get; set; }

        [Display(Name = "Chat User")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatUserFK { get; set; }

        /// <summary>
        /// These are fixed names for the model, its table and a select procedure, and they do not
        /// change when SysDataSP is set.
        /// </summary>
        public string _ModelName { get { return "DrivingLicense"; } }
        public string _TableName { get { return "tbDrivingLicense"; } }
        public string _SelectSQL { get { return "sSimpleRef_DrivingLicense"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("http://", "").Replace("https://", "").Replace("&amp;", "");
        }

        /// <summary>
        /// Builds with parents by default. It doubles each backslash before turning / into \/, so
        /// the backslashes it adds are not doubled again. Finally, each &amp; becomes &amp;amp;.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("http://", "").Replace("https://", "").Replace(@"\", "\\\\").Replace("/", @"\/").Replace("&" , @"&amp;");
        }

        /// <summary>
        /// Concatenates name=value pairs, each ended by &amp;amp;. Unset nullable references and a
        /// StateOfIssue below 1 are omitted entirely, while other unset scalars still emit an empty
        /// pair such as CreatedBy=&amp;amp;. When withParents is true, each set reference becomes
        /// Name[]= followed by the parent's own text. That text comes from the navigation property,
        /// which may query the database, and it recurses with the same flag.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // For example, without parents, with EntryID 0 and no references set, the text starts
            // /?EntryID=&amp;IssueDate= and always includes both dates, IsDeleted and
            // SysRowVersion. A referenced row that is not found leaves its navigation property
            // null, so the withParents branch needs every set reference to resolve.
            return "/?" +
            (EntryID < 1 ? "EntryID=&amp;" : "EntryID=" + EntryID.ToString() + "&amp;") +
            (!NoncorporateFK.HasValue ? "" : (withParents ? "Noncorporate[]=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&amp;" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&amp;")) +
            "IssueDate=" + IssueDate.ToString() + "&amp;" +
            "ExpiryDate=" + ExpiryDate.ToString() + "&amp;" +
            (StateOfIssue < 1 ? "" : (withParents ? "AddressState[]=" + AddressStateStateOfIssue.ToStringUrlParameters(withParents) + "&amp;" : "StateOfIssue=" + StateOfIssue.ToString() + "&amp;")) +
            (!BillDetailsFK.HasValue ? "" : (withParents ? "BillDetails[]=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&amp;" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&amp;")) +
            (!CreatedBy.HasValue ? "CreatedBy=&amp;" : "CreatedBy=" + CreatedBy.ToString() + "&amp;") +
            (!CreatedOn.HasValue ? "CreatedOn=&amp;" : "CreatedOn=" + CreatedOn.ToString() + "&amp;") +
            (!UpdatedBy.HasValue ? "UpdatedBy=&amp;" : "UpdatedBy=" + UpdatedBy.ToString() + "&amp;") +
            (!UpdatedOn.HasValue ? "UpdatedOn=&amp;" : "UpdatedOn=" + UpdatedOn.ToString() + "&amp;") +
            "IsDeleted=" + IsDeleted.ToString() + "&amp;" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&amp;" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=&amp;" : "SysRef=" + SysRef + "&amp;") +
            (string.IsNullOrEmpty(LicenseId) ? "LicenseId=&amp;" : "LicenseId=" + LicenseId + "&amp;") +
            (!DrivingLicenseClassFK.HasValue ? "" : (withParents ? "DrivingLicenseClass[]=" + DrivingLicenseClassDrivingLicenseClassFK.ToStringUrlParameters(withParents) + "&amp;" : "DrivingLicenseClassFK=" + DrivingLicenseClassFK.ToString() + "&amp;")) +
            (!DrivingSchoolFK.HasValue ? "" : (withParents ? "Corporate[]=" + CorporateDrivingSchoolFK.ToStringUrlParameters(withParents) + "&amp;" : "DrivingSchoolFK=" + DrivingSchoolFK.ToString() + "&amp;")) +
            (!DrivingLicenseAppnFK.HasValue ? "" : (withParents ? "DrivingLicenseAppn[]=" + DrivingLicenseAppnDrivingLicenseAppnFK.ToStringUrlParameters(withParents) + "&amp;" : "DrivingLicenseAppnFK=" + DrivingLicenseAppnFK.ToString() + "&amp;")) +
            (!ChatUserFK.HasValue ? "" : (withParents ? "ChatUser[]=" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "&amp;" : "ChatUserFK=" + ChatUserFK.ToString() + "&amp;")) + "";
        }

        /// <summary>
        /// Removes the /? prefix and all &amp;amp; separators, which leaves the pairs directly
        /// adjacent.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("/?", "").Replace("&amp;", "");
        }

        /// <summary>
        /// Per-instance caches for the lazily loaded referenced rows. Each one is filled by its
        /// navigation property's getter.
        /// </summary>
        private Noncorporate _noncorporateNoncorporateFK;
        private AddressState _addressStateStateOfIssue;
        private BillDetails _billDetailsBillDetailsFK;
        private DrivingLicenseClass _drivingLicenseClassDrivingLicenseClassFK;
        private Corporate _corporateDrivingSchoolFK;
        private DrivingLicenseAppn _drivingLicenseAppnDrivingLicenseAppnFK;
        private ChatUser _chatUserChatUserFK;

        /// <summary>
        /// ForeignKey and InverseProperty describe the relationship to the mapping layer, while the
        /// getter below does the loading itself.
        /// </summary>
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("DrivingLicenseNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                // Returns null when the key is unset. Otherwise it returns the cached object, or
                // runs a SELECT by EntryID through DTO and caches the first row. If no row
                // matches, the cache stays null and the next read queries again. Once cached, the
                // object is kept even if NoncorporateFK changes later.
                return NoncorporateFK.HasValue ? (_noncorporateNoncorporateFK ?? (_noncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault())) : (Noncorporate)null;
            }
        }
        [ForeignKey("StateOfIssue")]
        [InverseProperty("DrivingLicenseStateOfIssues")]
        public virtual AddressState AddressStateStateOfIssue
        {
            get
            {
                // Same pattern as above, keyed on StateOfIssue. That key is non-nullable, so the
                // >= 1 test takes the place of HasValue.
                return StateOfIssue >= 1 ? (_addressStateStateOfIssue ?? (_addressStateStateOfIssue = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + StateOfIssue.ToString()).FirstOrDefault())) : (AddressState)null;
            }
        }
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("DrivingLicenseBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return BillDetailsFK.HasValue ? (_billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault())) : (BillDetails)null;
            }
        }
        [ForeignKey("DrivingLicenseClassFK")]
        [InverseProperty("DrivingLicenseDrivingLicenseClassFKs")]
        public virtual DrivingLicenseClass DrivingLicenseClassDrivingLicenseClassFK
        {
            get
            {
                return DrivingLicenseClassFK.HasValue ? (_drivingLicenseClassDrivingLicenseClassFK ?? (_drivingLicenseClassDrivingLicenseClassFK = DTO.DrivingLicenseClass_X("SELECT * FROM tbDrivingLicenseClass WHERE EntryID=" + DrivingLicenseClassFK.ToString()).FirstOrDefault())) : (DrivingLicenseClass)null;
            }
        }
        [ForeignKey("DrivingSchoolFK")]
        [InverseProperty("DrivingLicenseDrivingSchoolFKs")]
        public virtual Corporate CorporateDrivingSchoolFK
        {
            get
            {
                // The school key is looked up in the Corporate table.
                return DrivingSchoolFK.HasValue ? (_corporateDrivingSchoolFK ?? (_corporateDrivingSchoolFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + DrivingSchoolFK.ToString()).FirstOrDefault())) : (Corporate)null;
            }
        }
        [ForeignKey("DrivingLicenseAppnFK")]
        [InverseProperty("DrivingLicenseDrivingLicenseAppnFKs")]
        public virtual DrivingLicenseAppn DrivingLicenseAppnDrivingLicenseAppnFK
        {
            get
            {
                return DrivingLicenseAppnFK.HasValue ? (_drivingLicenseAppnDrivingLicenseAppnFK ?? (_drivingLicenseAppnDrivingLicenseAppnFK = DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE EntryID=" + DrivingLicenseAppnFK.ToString()).FirstOrDefault())) : (DrivingLicenseAppn)null;
            }
        }
        [ForeignKey("ChatUserFK")]
        [InverseProperty("DrivingLicenseChatUserFKs")]
        public virtual ChatUser ChatUserChatUserFK
        {
            get
            {
                return ChatUserFK.HasValue ? (_chatUserChatUserFK ?? (_chatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + ChatUserFK.ToString()).FirstOrDefault())) : (ChatUser)null;
            }
        }


        /// <summary>
        /// Loads the attachments whose DrivingLicenseFK equals this EntryID, ordered by EntryID.
        /// Nothing is cached, so each call queries again.
        /// </summary>
        public async virtual Task<ICollection<DrivingLicenseAttachment>> DrivingLicenseAttachmentDrivingLicenseFKs(string sqlFilter = "")
        {
            // IsFilterCondition must accept the extra filter, or the call throws before any query
            // runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Prefixes AND unless the trimmed text already starts with 'and ' in any letter case.
            // For example, 'IsDeleted = 0' becomes ' AND IsDeleted = 0', while 'AND IsDeleted = 0'
            // is used as it is. Empty or blank text adds no condition.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) sqlFilter = " AND " + sqlFilter;
            List<DrivingLicenseAttachment> r = await DTO.DrivingLicenseAttachment("SELECT * FROM tbDrivingLicenseAttachment WHERE DrivingLicenseFK=" + EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return r;
        }
        /// <summary>
        /// Same filter handling as above, for job rows keyed on DrivingLicenseFK.
        /// </summary>
        public async virtual Task<ICollection<JobDrivingLicense>> JobDrivingLicenseDrivingLicenseFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) sqlFilter = " AND " + sqlFilter;
            List<JobDrivingLicense> r = await DTO.JobDrivingLicense("SELECT * FROM tbJobDrivingLicense WHERE DrivingLicenseFK=" + EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return r;
        }
        /// <summary>
        /// From here on, the child tables link through a DriverFK column rather than
        /// DrivingLicenseFK, still matched against this EntryID.
        /// </summary>
        public async virtual Task<ICollection<TrafficViolation>> TrafficViolationDriverFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) sqlFilter = " AND " + sqlFilter;
            List<TrafficViolation> r = await DTO.TrafficViolation("SELECT * FROM tbTrafficViolation WHERE DriverFK=" + EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return r;
        }
        public async virtual Task<ICollection<Trip>> TripDriverFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) sqlFilter = " AND " + sqlFilter;
            List<Trip> r = await DTO.Trip("SELECT * FROM tbTrip WHERE DriverFK=" + EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return r;
        }
        public async virtual Task<ICollection<TruckRouting>> TruckRoutingDriverFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) sqlFilter = " AND " + sqlFilter;
            List<TruckRouting> r = await DTO.TruckRouting("SELECT * FROM tbTruckRouting WHERE DriverFK=" + EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return r;
        }
        public async virtual Task<ICollection<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolvingDriverFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) sqlFilter = " AND " + sqlFilter;
            List<VehicleAccidentReportInvolving> r = await DTO.VehicleAccidentReportInvolving("SELECT * FROM VehicleAccidentReportInvolving WHERE DriverFK=" + EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return r;
        }
        /// <summary>
        /// Loads the vehicle-driver rows with this license as driver, using the same filter rules
        /// and ordering.
        /// </summary>
        public async virtual Task<ICollection<VehicleDriver>> VehicleDriverDriverFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) sqlFilter = " AND " + sqlFilter;
            List<VehicleDriver> r = await DTO.VehicleDriver("SELECT * FROM tbVehicleDriver WHERE DriverFK=" + EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return r;
        }
    }
}
