/*
 * Maps one row of dbo.tbCustomerPhone for both Entity Framework and MVC forms, and builds the SQL
 * text the rest of the program runs for this table. The static paging and row-navigation builders
 * all share one pattern: an EXEC of the CustomerPhone procedure under the schema held in
 * SysDataSP, with the current session's user and session id. Parent rows are loaded lazily and
 * cached per instance. Child collections are queried afresh on every call. ToStringUrlParameters
 * is the single serializer, and ToString, ToStringJson and ToStringUrl are character-stripped
 * variants of its output.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerPhone", Schema = "dbo")]
    public class CustomerPhone
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? customer_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string customer_name { get; set; }

        
        /// <summary>
        /// The database assigns the identity on insert. Until then the value stays 0, and
        /// ToStringUrlParameters treats any value below 1 as unsaved and leaves it out.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Display(Name = "Customer")]
        [ForeignKey("CustomerCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK { get; set; }

        /// <summary>
        /// The column is a non-nullable int, so an absent country reads as 0.
        /// AddressCountryPhoneCountryCodeFK and ToStringUrlParameters both skip values below 1.
        /// </summary>
        [Display(Name = "Phone Country Code")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int PhoneCountryCodeFK { get; set; }

        /// <summary>
        /// The format "{0:0.}" shows the number with no decimal places, so 5551234.00 displays and
        /// edits as "5551234".
        /// </summary>
        [Required]
        [Display(Name = "Phone Number")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal PhoneNumber { get; set; }

        [Display(Name = "Extension")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public short? Extension { get; set; }

        [Required]
        [Display(Name = "Date Usage Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateUsageStarted { get; set; }

        [Display(Name = "Date Usage Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateUsageStopped { get; set; }

        [Required]
        [Display(Name = "Suspended?")]
        public bool IsSuspended { get; set; }

        [Required]
        [Display(Name = "Mobile Line?")]
        public bool IsMobileLine { get; set; }

        [Required]
        [Display(Name = "Fax Line?")]
        public bool IsFaxLine { get; set; }

        [Required]
        [Display(Name = "Land Line?")]
        public bool IsLandLine { get; set; }

        [Display(Name = "Verification Code")]
        [MaxLength(20)]
        public string VerificationCode { get; set; }

        [Display(Name = "Date Verification Code Sent")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateVerificationCodeSent { get; set; }

        [Display(Name = "Date Code Verified")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCodeVerified { get; set; }

        [Display(Name = "Code Verified By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CodeVerifiedBy { get; set; }

        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC editor templates emit this value as a hidden field, so it is
        /// posted back with the edit form without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [Required]
        [Display(Name = "Whats App?")]
        public bool IsWhatsApp { get; set; }

        [Display(Name = "Login Email")]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [MaxLength(250)]
        public string LoginEmail { get; set; }

        [Display(Name = "Verification Count")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? VerificationCount { get; set; }

        /// <summary>
        /// These hold the parent rows loaded by the HasOne properties below. A null field means the
        /// parent has not been loaded yet or was not found.
        /// </summary>
        private Customer _CustomerCustomerFK;
        private AddressCountry _AddressCountryPhoneCountryCodeFK;
        private Noncorporate _NoncorporateCodeVerifiedBy;

        /// <summary>
        /// The value is static, so a change made through the setter applies to every instance and
        /// every request in the process. The getter is private, so only the builders in this class
        /// read it.
        /// </summary>
        static string _SysDataSP = "SysDataSP";
        public static string SysDataSP {
           
            private get { return _SysDataSP;}
            set { _SysDataSP = value; }
        }


        public string _ModelName 
        {
            get { return "CustomerPhone";}
        }

        public string _TableName 
        {
            get { return "tbCustomerPhone";}
        }
        
        /// <summary>
        /// The query selects every column of the table under the alias c, so callers can append
        /// conditions that use c.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[tbCustomerPhone] c";}
        }



        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".CustomerPhone @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search = N" + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".CustomerPhone @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search = N" + Utils.valNull(search) + ", @FirstId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".CustomerPhone @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search = N" + Utils.valNull(search) + ", @LastId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".CustomerPhone @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search = N" + Utils.valNull(search) + ", @PreviousId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".CustomerPhone @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @search = N" + Utils.valNull(search) + ", @NextId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Removing "?", "&amp;" and "=" turns "?EntryID=7&amp;CustomerFK=3&amp;" into
        /// "EntryID7CustomerFK3". Parents are never expanded here, because withParents keeps its
        /// default of false.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");
        }

        /// <summary>
        /// Unlike the other variants, this one defaults withParents to true, so set foreign keys
        /// are replaced by their parents' serialized fields. Each single quote is first turned into
        /// a double quote and then every double quote is removed, so the result contains no quote
        /// characters of either kind.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("=", "").Replace("'", "\"").Replace("\"", "");
        }

        /// <summary>
        /// Nullable fields, empty strings and numeric keys below 1 are left out. The booleans,
        /// DateUsageStarted, IsDeleted and SysRowVersion are always written. Every written pair
        /// ends with "&amp;", so the result always ends in "&amp;". With withParents true, a set
        /// key is replaced by the parent object's own serialized output, which adds a nested "?".
        /// Dates use DateTime.ToString, so their text follows the current culture. For example,
        /// EntryID 7 with CustomerFK 3 gives "?EntryID=7&amp;CustomerFK=3&amp;…" when withParents
        /// is false.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) 
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (!CustomerFK.HasValue ? "" : withParents ? CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&")
                + (PhoneCountryCodeFK < 1 ? "" : withParents ? AddressCountryPhoneCountryCodeFK.ToStringUrlParameters(withParents) + "&" : "PhoneCountryCodeFK=" + PhoneCountryCodeFK.ToString() + "&")
				+ (PhoneNumber < 1 ? "" : "PhoneNumber=" + PhoneNumber.ToString() + "&")
                + (!Extension.HasValue ? "" : "Extension=" + Extension.ToString() + "&")
				+ "DateUsageStarted=" + DateUsageStarted.ToString()
				+ "&"
                + (!DateUsageStopped.HasValue ? "" : "DateUsageStopped=" + DateUsageStopped.ToString() + "&")
				+ "IsSuspended=" + IsSuspended.ToString()
				+ "&"
				+ "IsMobileLine=" + IsMobileLine.ToString()
				+ "&"
				+ "IsFaxLine=" + IsFaxLine.ToString()
				+ "&"
				+ "IsLandLine=" + IsLandLine.ToString()
				+ "&"
                + (string.IsNullOrEmpty(VerificationCode) ? "" : "VerificationCode=" + VerificationCode + "&")
                + (!DateVerificationCodeSent.HasValue ? "" : "DateVerificationCodeSent=" + DateVerificationCodeSent.ToString() + "&")
                + (!DateCodeVerified.HasValue ? "" : "DateCodeVerified=" + DateCodeVerified.ToString() + "&")
                + (!CodeVerifiedBy.HasValue ? "" : withParents ? NoncorporateCodeVerifiedBy.ToStringUrlParameters(withParents) + "&" : "CodeVerifiedBy=" + CodeVerifiedBy.ToString() + "&")
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString()
				+ "&"
				+ "SysRowVersion=" + SysRowVersion.ToString()
				+ "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "IsWhatsApp=" + IsWhatsApp.ToString()
				+ "&"
                + (string.IsNullOrEmpty(LoginEmail) ? "" : "LoginEmail=" + LoginEmail + "&")
                + (!VerificationCount.HasValue ? "" : "VerificationCount=" + VerificationCount.ToString() + "&");
        }

        /// <summary>
        /// Only "?" and "&amp;" are removed, so the "=" signs stay and key=value pairs run
        /// together, as in "EntryID=7CustomerFK=3".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #region HasMany...

        public virtual async Task<ICollection<AffidavitRecipient>> AffidavitRecipientCustomerPhoneFKs(string sqlFilter = "")
        {
            return DTO.AffidavitRecipient(await Utils.V("SELECT * FROM [dbo].[tbAffidavitRecipient] WHERE CustomerPhoneFK = @id1" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter[] { new SqlParameter("@id1", EntryID) }));
        }

        /// <summary>
        /// In tbInvoiceDetails, the TelephoneNumber column holds this row's EntryID rather than the
        /// dialled number, so the match is on the key.
        /// </summary>
        public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsTelephoneNumbers(string sqlFilter = "")
        {
            return DTO.InvoiceDetails(await Utils.V("SELECT * FROM [dbo].[tbInvoiceDetails] WHERE TelephoneNumber = @id1" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter[] { new SqlParameter("@id1", EntryID) }));
        }

        public virtual async Task<ICollection<JobTelephone>> JobTelephoneCustomerPhoneFKs(string sqlFilter = "")
        {
            return DTO.JobTelephone(await Utils.V("SELECT * FROM [dbo].[tbJobTelephone] WHERE CustomerPhoneFK = @id1" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter[] { new SqlParameter("@id1", EntryID) }));
        }

        public virtual async Task<ICollection<NfcCard>> NfcCardCustomerPhoneFKs(string sqlFilter = "")
        {
            return DTO.NfcCard(await Utils.V("SELECT * FROM [dbo].[tbNfcCard] WHERE CustomerPhoneFK = @id1" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter[] { new SqlParameter("@id1", EntryID) }));
        }

        /// <summary>
        /// The PrepaidParking link is made through its AuthorisedPhone column, which is compared
        /// with this row's EntryID.
        /// </summary>
        public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingAuthorisedPhones(string sqlFilter = "")
        {
            return DTO.PrepaidParking(await Utils.V("SELECT * FROM [dbo].[tbPrepaidParking] WHERE AuthorisedPhone = @id1" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter[] { new SqlParameter("@id1", EntryID) }));
        }

        public virtual async Task<ICollection<UserDevice>> UserDeviceCustomerPhoneFKs(string sqlFilter = "")
        {
            return DTO.UserDevice(await Utils.V("SELECT * FROM [dbo].[tbUserDevice] WHERE CustomerPhoneFK = @id1" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter[] { new SqlParameter("@id1", EntryID) }));
        }
        #endregion

        #region HasOne...

        /// <summary>
        /// The property is read-only and has no setter, so the parent is always fetched by key and
        /// cannot be assigned.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("CustomerPhoneCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                // When a row is found it is cached in the backing field, and later reads return it
                // without querying, whatever CustomerFK holds at that point. When no row matches,
                // FirstOrDefault yields null, nothing is cached, and each later read queries
                // again.
                if (CustomerFK.HasValue)
                    return _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        [ForeignKey("PhoneCountryCodeFK")]
        [InverseProperty("CustomerPhonePhoneCountryCodeFKs")]
        public virtual AddressCountry AddressCountryPhoneCountryCodeFK
        {
            get
            {
                // The test is ">= 1" rather than HasValue because the key is not nullable; 0
                // stands for no country and returns null without a query.
                if (PhoneCountryCodeFK>=1)
                    return _AddressCountryPhoneCountryCodeFK ?? (_AddressCountryPhoneCountryCodeFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + PhoneCountryCodeFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        [ForeignKey("CodeVerifiedBy")]
        [InverseProperty("CustomerPhoneCodeVerifiedBys")]
        public virtual Noncorporate NoncorporateCodeVerifiedBy
        {
            get
            {
                // This follows the same lazy, cache-once pattern as the other parent lookups,
                // keyed on CodeVerifiedBy against tbNoncorporate. It returns null while no
                // verifier is recorded.
                if (CodeVerifiedBy.HasValue)
                    return _NoncorporateCodeVerifiedBy ?? (_NoncorporateCodeVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + CodeVerifiedBy.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        #endregion



    }
}
