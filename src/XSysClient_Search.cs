/*
 * Holds the criteria from a search form for client system records and turns them into one SQL
 * command string that runs a stored procedure. Most fields come in pairs. The GenericCompare rules
 * on several _2 properties treat those as the end of a range that starts at the matching _1 value.
 * Data-annotation attributes check both halves during MVC model binding. Search reads the current
 * user and session through Utils.GetSessionValue, then appends one named parameter for each
 * criterion it checks that is not null. Callers should bind and validate the model before calling
 * Search.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted form data cannot replace the procedure name.
    /// The name can only change through the setter in code, and because the getter is private, only
    /// this class can read it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class XSysClient_Search
    {
        /// <summary>
        /// Leaves every criterion null and SysDataSP at its default, so calling Search on a fresh
        /// instance emits only the user and session parameters.
        /// </summary>
        public XSysClient_Search() { }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// MaxLength rejects longer strings during validation. A null string passes and adds no
        /// parameter to the command.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "SubDomain")]
        public string SubDomain_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ElvalorUrl")]
        public string ElvalorUrl_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "AltUrl")]
        public string AltUrl_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ClientName")]
        public string ClientName_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "AddressLocation")]
        public string AddressLocation_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "AddressCountry")]
        public string AddressCountry_1 { get; set; }
        /// <summary>
        /// This field allows up to 800 characters, while most neighbouring text fields stop at 150
        /// or 250. Changing a limit here does not change the procedure's own parameter size.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ClientContacts")]
        public string ClientContacts_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "AccountOfficers")]
        public string AccountOfficers_1 { get; set; }
        /// <summary>
        /// Shows the date as a two-digit day, three-letter month and four-digit year, and
        /// ApplyFormatInEditMode keeps that format in the edit box. Search formats the value
        /// separately through Utils.ToDateString.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted"), DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "DbName")]
        public string DbName_1 { get; set; }
        /// <summary>
        /// Same digits-only rule as EntryID_1. This value is the start of the size range whose end
        /// is DbSizeGB_2.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DbSizeGB")]
        public int? DbSizeGB_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActiveUsers")]
        public int? ActiveUsers_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaxUsers")]
        public int? MaxUsers_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "CommonDB")]
        public string CommonDB_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListAdmin")]
        public string MenuCategoryListAdmin_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListEmployee")]
        public string MenuCategoryListEmployee_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListCustomer")]
        public string MenuCategoryListCustomer_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListUser")]
        public string MenuCategoryListUser_1 { get; set; }

        /// <summary>
        /// Like IsSuspended_1, this is a three-state filter: null means the flag is not filtered,
        /// and true or false is sent as text.
        /// </summary>
        [Display(Name = "IsOffLine")]
        public bool? IsOffLine_1 { get; set; }
        /// <summary>
        /// The 4000-character limit applies during validation only. Whatever passes is placed
        /// straight into the command text if Search includes it.
        /// </summary>
        [MaxLength(4000)]
        [Display(Name = "SeoKeywords")]
        public string SeoKeywords_1 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "SeoDescription")]
        public string SeoDescription_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "SeoPageTitle")]
        public string SeoPageTitle_1 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "SocialLinks")]
        public string SocialLinks_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "favIconUrl")]
        public string favIconUrl_1 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "ContactPhones")]
        public string ContactPhones_1 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "ContactEmails")]
        public string ContactEmails_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "PrivacyUrl")]
        public string PrivacyUrl_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "TermsOfServiceUrl")]
        public string TermsOfServiceUrl_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "MobilePhone")]
        public string MobilePhone_1 { get; set; }

        /// <summary>
        /// GenericCompare ties this end value to EntryID_1 with GreaterThanOrEqual. By its message,
        /// a start of 10 with an end of 4 is rejected, while 10 and 10 is allowed.
        /// </summary>
        [Display(Name = "EntryID"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// String _2 properties carry no compare rule, so validation checks only their length.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "SubDomain")]
        public string SubDomain_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ElvalorUrl")]
        public string ElvalorUrl_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "AltUrl")]
        public string AltUrl_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ClientName")]
        public string ClientName_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "AddressLocation")]
        public string AddressLocation_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "AddressCountry")]
        public string AddressCountry_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ClientContacts")]
        public string ClientContacts_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "AccountOfficers")]
        public string AccountOfficers_2 { get; set; }
        /// <summary>
        /// Uses the same end-not-before-start rule as EntryID_2, applied to DateStarted_1. Search
        /// sends both dates through Utils.ToDateString rather than ToString.
        /// </summary>
        [Display(Name = "DateStarted"), DataType(DataType.Date)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "DbName")]
        public string DbName_2 { get; set; }
        /// <summary>
        /// Size range end, checked against DbSizeGB_1. A start of 20 with an end of 5 fails the
        /// rule.
        /// </summary>
        [Display(Name = "DbSizeGB"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DbSizeGB_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DbSizeGB_2 { get; set; }
        /// <summary>
        /// Active-user range end, checked against ActiveUsers_1 with the same GreaterThanOrEqual
        /// rule.
        /// </summary>
        [Display(Name = "ActiveUsers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ActiveUsers_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActiveUsers_2 { get; set; }
        [Display(Name = "MaxUsers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MaxUsers_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxUsers_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "CommonDB")]
        public string CommonDB_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListAdmin")]
        public string MenuCategoryListAdmin_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListEmployee")]
        public string MenuCategoryListEmployee_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListCustomer")]
        public string MenuCategoryListCustomer_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "MenuCategoryListUser")]
        public string MenuCategoryListUser_2 { get; set; }

        [Display(Name = "IsOffLine")]
        public bool? IsOffLine_2 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "SeoKeywords")]
        public string SeoKeywords_2 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "SeoDescription")]
        public string SeoDescription_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "SeoPageTitle")]
        public string SeoPageTitle_2 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "SocialLinks")]
        public string SocialLinks_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "favIconUrl")]
        public string favIconUrl_2 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "ContactPhones")]
        public string ContactPhones_2 { get; set; }
        [MaxLength(4000)]
        [Display(Name = "ContactEmails")]
        public string ContactEmails_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "PrivacyUrl")]
        public string PrivacyUrl_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "TermsOfServiceUrl")]
        public string TermsOfServiceUrl_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "MobilePhone")]
        public string MobilePhone_2 { get; set; }

        /// <summary>
        /// Procedure name that Search uses when nothing assigns SysDataSP.
        /// </summary>
        string sysDataSP = "Sp_SysClient_Select";
        /// <summary>
        /// The setter is public and the getter private. Code can point Search at another procedure
        /// that accepts the same parameter names, but it cannot read the name back.
        /// </summary>
        public string SysDataSP { private get { return this.sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// Returns the command as one string and does not run it. The caller must hand the text to
        /// whatever executes SQL.
        /// </summary>
        public string Search()
        {
            // Example: with the default procedure and only EntryID_1 = 5 set, the text is "  exec
            // Sp_SysClient_Select  @UserEntryID='<user>'   , @SessionID='<session>'" followed by "
            // , @EntryID1=" plus Utils.valNull("5", true). Each parameter name is the property
            // name without its underscore. Number and boolean values pass true to valNull and
            // strings pass false, while dates use the one-argument overload. The user and session
            // values are quoted here directly, not through valNull. Because every argument is
            // passed by name, the order of the appended pieces does not matter, but each name must
            // match a parameter of the procedure.
            return "  exec " + SysDataSP + "  @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " + 
            "  , @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (EntryID_1 == null ? "" : "  , @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)) +
(EntryID_2 == null ? "" : "  , @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) +
(SubDomain_1 == null ? "" : "  , @SubDomain1=" + Utils.valNull(SubDomain_1, false)) +
(ElvalorUrl_1 == null ? "" : "  , @ElvalorUrl1=" + Utils.valNull(ElvalorUrl_1, false)) +
(AltUrl_1 == null ? "" : "  , @AltUrl1=" + Utils.valNull(AltUrl_1, false)) +
(ClientName_1 == null ? "" : "  , @ClientName1=" + Utils.valNull(ClientName_1, false)) +
(AddressLocation_1 == null ? "" : "  , @AddressLocation1=" + Utils.valNull(AddressLocation_1, false)) +
(AddressCountry_1 == null ? "" : "  , @AddressCountry1=" + Utils.valNull(AddressCountry_1, false)) +
(ClientContacts_1 == null ? "" : "  , @ClientContacts1=" + Utils.valNull(ClientContacts_1, false)) +
(AccountOfficers_1 == null ? "" : "  , @AccountOfficers1=" + Utils.valNull(AccountOfficers_1, false)) +
(DateStarted_1 == null ? "" : "  , @DateStarted1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
(DateStarted_2 == null ? "" : "  , @DateStarted2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
(IsSuspended_1 == null ? "" : "  , @IsSuspended1=" + Utils.valNull(IsSuspended_1.ToString(), true)) +
(DbName_1 == null ? "" : "  , @DbName1=" + Utils.valNull(DbName_1, false)) +
(DbSizeGB_1 == null ? "" : "  , @DbSizeGB1=" + Utils.valNull(DbSizeGB_1.ToString(), true)) +
(DbSizeGB_2 == null ? "" : "  , @DbSizeGB2=" + Utils.valNull(DbSizeGB_2.ToString(), true)) +
(ActiveUsers_1 == null ? "" : "  , @ActiveUsers1=" + Utils.valNull(ActiveUsers_1.ToString(), true)) +
(ActiveUsers_2 == null ? "" : "  , @ActiveUsers2=" + Utils.valNull(ActiveUsers_2.ToString(), true)) +
(MaxUsers_1 == null ? "" : "  , @MaxUsers1=" + Utils.valNull(MaxUsers_1.ToString(), true)) +
(MaxUsers_2 == null ? "" : "  , @MaxUsers2=" + Utils.valNull(MaxUsers_2.ToString(), true)) +
(CommonDB_1 == null ? "" : "  , @CommonDB1=" + Utils.valNull(CommonDB_1, false)) +
(Notes_1 == null ? "" : "  , @Notes1=" + Utils.valNull(Notes_1, false)) +
(MenuCategoryListAdmin_1 == null ? "" : "  , @MenuCategoryListAdmin1=" + Utils.valNull(MenuCategoryListAdmin_1, false)) +
(MenuCategoryListEmployee_1 == null ? "" : "  , @MenuCategoryListEmployee1=" + Utils.valNull(MenuCategoryListEmployee_1, false)) +
(MenuCategoryListCustomer_1 == null ? "" : "  , @MenuCategoryListCustomer1=" + Utils.valNull(MenuCategoryListCustomer_1, false)) +
(MenuCategoryListUser_1 == null ? "" : "  , @MenuCategoryListUser1=" + Utils.valNull(MenuCategoryListUser_1, false)) +
(IsOffLine_1 == null ? "" : "  , @IsOffLine1=" + Utils.valNull(IsOffLine_1.ToString(), true)) +
(SeoPageTitle_1 == null ? "" : "  , @SeoPageTitle1=" + Utils.valNull(SeoPageTitle_1, false)) +
(favIconUrl_1 == null ? "" : "  , @favIconUrl1=" + Utils.valNull(favIconUrl_1, false)) +
(PrivacyUrl_1 == null ? "" : "  , @PrivacyUrl1=" + Utils.valNull(PrivacyUrl_1, false)) +
(TermsOfServiceUrl_1 == null ? "" : "  , @TermsOfServiceUrl1=" + Utils.valNull(TermsOfServiceUrl_1, false));
        }
    }
}
