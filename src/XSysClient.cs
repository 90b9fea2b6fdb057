/*
 * Defines the entity model for one row of the dbo.tbxSysClient table, with data-annotation
 * attributes that drive Entity Framework mapping and MVC form validation and display. The same
 * instance can flatten itself into text: ToStringUrlParameters writes every column as a name=value
 * pair, and ToString, ToStringJson and ToStringUrl derive their output from that string by
 * character replacement. Three async methods load child rows whose ClientID equals EntryID, so the
 * entity must already carry its key before they run. Static builders assemble calls to a shared
 * stored procedure for paging and for first/last/previous/next navigation, all taking the user and
 * session ids from the current session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// Maps the class to dbo.tbxSysClient; _TableName below repeats the same name for hand-built
    /// SQL.
    /// </summary>
    [Table("tbxSysClient", Schema = "dbo")]
    public class XSysClient
    {
        /// <summary>
        /// The database assigns this identity value on insert, so it stays 0 until the row is saved
        /// or loaded; the child loaders and ToStringUrlParameters treat 0 (or below 1) as "not
        /// loaded".
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } //EntryID (Primary key)

        [MaxLength(150)]
        [Required()]
        [Display(Name = "Sub Domain")]
        public string SubDomain { get; set; } //SubDomain (length: 150)

        [MaxLength(250)]
        [DataType(DataType.Url)]
        [Display(Name = "Elvalor Url")]
        public string ElvalorUrl { get; set; } //ElvalorUrl (length: 250)
        // Read by BusinessLogic.XSysClientCategory-XSysClientMenu.cs; not a column of this table
        public string CrebitUrl { get; set; }

        [MaxLength(250)]
        [DataType(DataType.Url)]
        [Display(Name = "Alt Url")]
        public string AltUrl { get; set; } //AltUrl (length: 250)

        [Required()]
        [MaxLength(250)]
        [Display(Name = "Client Name")]
        [DataType(DataType.MultilineText)]
        public string ClientName { get; set; } //ClientName (length: 250)

        [MaxLength(250)]
        [Display(Name = "Address Location")]
        [DataType(DataType.MultilineText)]
        public string AddressLocation { get; set; } //AddressLocation (length: 250)

        [MaxLength(150)]
        [Display(Name = "Address Country")]
        public string AddressCountry { get; set; } //AddressCountry (length: 150)

        [MaxLength(800)]
        [Display(Name = "Client Contacts")]
        [DataType(DataType.MultilineText)]
        public string ClientContacts { get; set; } //ClientContacts (length: 800)

        [MaxLength(250)]
        [Display(Name = "Account Officers")]
        [DataType(DataType.MultilineText)]
        public string AccountOfficers { get; set; } //AccountOfficers (length: 250)

        /// <summary>
        /// Required and non-nullable, so a new instance holds DateTime.MinValue until set; the
        /// format renders values such as 05-Mar-2021 in both display and edit mode.
        /// </summary>
        [Required()]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        public DateTime DateStarted { get; set; } //DateStarted

        [Required()]
        [Display(Name = "Suspended?")]
        public bool IsSuspended { get; set; } //IsSuspended

        [MaxLength(250)]
        [Display(Name = "Db Name")]
        [DataType(DataType.MultilineText)]
        public string DbName { get; set; } //DbName (length: 250)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Db Size GB")]
        public int? DbSizeGB { get; set; } //DbSizeGB

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Active Users")]
        public int? ActiveUsers { get; set; } //ActiveUsers

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Max Users")]
        public int? MaxUsers { get; set; } //MaxUsers

        [MaxLength(150)]
        [Display(Name = "Common DB")]
        public string CommonDB { get; set; } //CommonDB (length: 150)

        [MaxLength(500)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; } //Notes (length: 500)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } //CreatedBy

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } //CreatedOn

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } //UpdatedBy

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; } //UpdatedOn

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } //IsDeleted

        /// <summary>
        /// HiddenInput makes MVC render this as a hidden field, so the value round-trips through
        /// edit forms unseen by the user.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; } //SysRowVersion

        [MaxLength(250)]
        [Display(Name = "Menu Category List Admin")]
        [DataType(DataType.MultilineText)]
        public string MenuCategoryListAdmin { get; set; } //MenuCategoryListAdmin (length: 250)

        [MaxLength(250)]
        [Display(Name = "Menu Category List Employee")]
        [DataType(DataType.MultilineText)]
        public string MenuCategoryListEmployee { get; set; } //MenuCategoryListEmployee (length: 250)

        [MaxLength(250)]
        [Display(Name = "Menu Category List Customer")]
        [DataType(DataType.MultilineText)]
        public string MenuCategoryListCustomer { get; set; } //MenuCategoryListCustomer (length: 250)

        [MaxLength(250)]
        [Display(Name = "Menu Category List User")]
        [DataType(DataType.MultilineText)]
        public string MenuCategoryListUser { get; set; } //MenuCategoryListUser (length: 250)

        [Required()]
        [Display(Name = "Off Line?")]
        public bool IsOffLine { get; set; } //IsOffLine

        /// <summary>
        /// AllowHtml lets MVC model binding accept markup in this field instead of rejecting the
        /// request during request validation; the same applies to the other AllowHtml fields below.
        /// </summary>
        [MaxLength(4000)]
        [Display(Name = "Seo Keywords")]
        [DataType(DataType.MultilineText)]
        [AllowHtml()]
        public string SeoKeywords { get; set; } //SeoKeywords (length: 4000)

        [MaxLength(4000)]
        [Display(Name = "Seo Description")]
        [DataType(DataType.MultilineText)]
        [AllowHtml()]
        public string SeoDescription { get; set; } //SeoDescription (length: 4000)

        [MaxLength(250)]
        [Display(Name = "Seo Page Title")]
        [DataType(DataType.MultilineText)]
        public string SeoPageTitle { get; set; } //SeoPageTitle (length: 250)

        [MaxLength(4000)]
        [Display(Name = "Social Links")]
        [DataType(DataType.MultilineText)]
        [AllowHtml()]
        public string SocialLinks { get; set; } //SocialLinks (length: 4000)

        [MaxLength(500)]
        [Display(Name = "fav Icon Url")]
        [DataType(DataType.Url)]
        public string favIconUrl { get; set; } //favIconUrl (length: 500)

        [MaxLength(4000)]
        [Display(Name = "Contact Phones")]
        [DataType(DataType.MultilineText)]
        [AllowHtml()]
        public string ContactPhones { get; set; } //ContactPhones (length: 4000)

        /// <summary>
        /// EmailAddress validates the whole string as a single address, so a list of several
        /// addresses in this field fails validation despite the 4000 length.
        /// </summary>
        [MaxLength(4000)]
        [Display(Name = "Contact Emails")]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public string ContactEmails { get; set; } //ContactEmails (length: 4000)

        [MaxLength(500)]
        [Display(Name = "Privacy Url")]
        [DataType(DataType.Url)]
        public string PrivacyUrl { get; set; } //PrivacyUrl (length: 500)

        [MaxLength(500)]
        [Display(Name = "Terms Of Service Url")]
        [DataType(DataType.Url)]
        public string TermsOfServiceUrl { get; set; } //TermsOfServiceUrl (length: 500)

        [MaxLength(2000)]
        [Display(Name = "Mobile Phone")]
        [DataType(DataType.MultilineText)]
        [AllowHtml()]
        public string MobilePhone { get; set; } //MobilePhone (length: 2000)

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Builds on ToStringUrlParameters: empty values become 0, so
            // "?EntryID=&SubDomain=abc&" turns into "?EntryID=0SubDomain=abc" once every "&" is
            // removed, leaving the pairs run together.
            return ToStringUrlParameters().Replace("=&", "=0&").Replace("=?", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Traced example: "?EntryID=5&SubDomain=&" becomes "?EntryID=5&SubDomain=0&", then
            // "{EntryID=5,SubDomain=0,", because "?" maps to "{" and each "&" to ",".
            return ToStringUrlParameters(withParents).Replace("=&", "=0&")
                .Replace("=?", "?").Replace("?", "{").Replace("&", ",")
                .Replace(",?", "\n,\n\"XSysClientCategoryListClientFKs\":\"...\",\n"
                                     + "\"XSysClientMenuxSysClientFKs\":\"...\",\n"
                                     + "\"XSysMenuCategoryxSysClientFKs\":\"...\"}");
        }

        /// <summary>
        /// Get string with parameters name/value from this class, ready for use in Url
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every column is written in declaration order as name=value followed by "&",
            // including the last one. Empty strings, null nullables and an EntryID below 1 leave
            // the value empty. Values go in unencoded. DateTime and bool use their default
            // ToString, so dates follow the current culture and bools print True or False.
            return "" + "?"
                   + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
                   + (string.IsNullOrEmpty(SubDomain) ? "SubDomain=&" : "SubDomain=" + SubDomain + "&")
                   + (string.IsNullOrEmpty(ElvalorUrl) ? "ElvalorUrl=&" : "ElvalorUrl=" + ElvalorUrl + "&")
                   + (string.IsNullOrEmpty(AltUrl) ? "AltUrl=&" : "AltUrl=" + AltUrl + "&")
                   + (string.IsNullOrEmpty(ClientName) ? "ClientName=&" : "ClientName=" + ClientName + "&")
                   + (string.IsNullOrEmpty(AddressLocation) ? "AddressLocation=&" : "AddressLocation=" + AddressLocation + "&")
                   + (string.IsNullOrEmpty(AddressCountry) ? "AddressCountry=&" : "AddressCountry=" + AddressCountry + "&")
                   + (string.IsNullOrEmpty(ClientContacts) ? "ClientContacts=&" : "ClientContacts=" + ClientContacts + "&")
                   + (string.IsNullOrEmpty(AccountOfficers) ? "AccountOfficers=&" : "AccountOfficers=" + AccountOfficers + "&")
                   + "DateStarted=" + DateStarted + "&" 
                   + "IsSuspended=" + IsSuspended + "&" 
                   + (string.IsNullOrEmpty(DbName) ? "DbName=&" : "DbName=" + DbName + "&")
                   + (!DbSizeGB.HasValue ? "DbSizeGB=&" : "DbSizeGB=" + DbSizeGB + "&")
                   + (!ActiveUsers.HasValue ? "ActiveUsers=&" : "ActiveUsers=" + ActiveUsers + "&")
                   + (!MaxUsers.HasValue ? "MaxUsers=&" : "MaxUsers=" + MaxUsers + "&")
                   + (string.IsNullOrEmpty(CommonDB) ? "CommonDB=&" : "CommonDB=" + CommonDB + "&")
                   + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
                   + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&")
                   + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&")
                   + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&")
                   + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&")
                   + "IsDeleted=" + IsDeleted + "&" 
                   + "SysRowVersion=" + SysRowVersion + "&" 
                   + (string.IsNullOrEmpty(MenuCategoryListAdmin) ? "MenuCategoryListAdmin=&" : "MenuCategoryListAdmin=" + MenuCategoryListAdmin + "&")
                   + (string.IsNullOrEmpty(MenuCategoryListEmployee) ? "MenuCategoryListEmployee=&" : "MenuCategoryListEmployee=" + MenuCategoryListEmployee + "&")
                   + (string.IsNullOrEmpty(MenuCategoryListCustomer) ? "MenuCategoryListCustomer=&" : "MenuCategoryListCustomer=" + MenuCategoryListCustomer + "&")
                   + (string.IsNullOrEmpty(MenuCategoryListUser) ? "MenuCategoryListUser=&" : "MenuCategoryListUser=" + MenuCategoryListUser + "&")
                   + "IsOffLine=" + IsOffLine + "&" 
                   + (string.IsNullOrEmpty(SeoKeywords) ? "SeoKeywords=&" : "SeoKeywords=" + SeoKeywords + "&")
                   + (string.IsNullOrEmpty(SeoDescription) ? "SeoDescription=&" : "SeoDescription=" + SeoDescription + "&")
                   + (string.IsNullOrEmpty(SeoPageTitle) ? "SeoPageTitle=&" : "SeoPageTitle=" + SeoPageTitle + "&")
                   + (string.IsNullOrEmpty(SocialLinks) ? "SocialLinks=&" : "SocialLinks=" + SocialLinks + "&")
                   + (string.IsNullOrEmpty(favIconUrl) ? "favIconUrl=&" : "favIconUrl=" + favIconUrl + "&")
                   + (string.IsNullOrEmpty(ContactPhones) ? "ContactPhones=&" : "ContactPhones=" + ContactPhones + "&")
                   + (string.IsNullOrEmpty(ContactEmails) ? "ContactEmails=&" : "ContactEmails=" + ContactEmails + "&")
                   + (string.IsNullOrEmpty(PrivacyUrl) ? "PrivacyUrl=&" : "PrivacyUrl=" + PrivacyUrl + "&")
                   + (string.IsNullOrEmpty(TermsOfServiceUrl) ? "TermsOfServiceUrl=&" : "TermsOfServiceUrl=" + TermsOfServiceUrl + "&")
                   + (string.IsNullOrEmpty(MobilePhone) ? "MobilePhone=&" : "MobilePhone=" + MobilePhone + "&" )
                   + "";
        }

        /// <summary>
        /// Get string with parameters name/value from this class, ready for use in Get
        /// </summary>
        public string ToStringUrl()
        {
            // Removes the "?" and every "&" but keeps empty values empty, unlike ToString, so
            // "?EntryID=5&Notes=&" yields "EntryID=5Notes=".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        /// <summary>
        /// Child XSysClientCategoryListClientFKs where [tbxSysClientCategoryList].[ClientID] point to this entity (FK_tbxSysClientCategoryList_tbxSysClient)
        /// </summary>
        public async virtual Task<ICollection<XSysClientCategoryList>> XSysClientCategoryListClientFKs(string sqlFilter = "")
        {
            // An unsaved entity only produces a console message; the query still runs, with
            // ClientID = 0.
            if (EntryID == 0)
                Console.WriteLine(MyUtils.LINENUMBER() + "Please load " + ToString() + " before read child:" 
                                  + " XSysClientCategoryListClientFKs");
            
            // The throwaway child instance is created only to read its _TableName for the SELECT
            // and the WHERE column prefix.
            var child = new XSysClientCategoryList();
            // sqlFilter is appended directly after the key with no separator, so it must begin
            // with a space: EntryID 7 and " AND IsDeleted=0" give "... WHERE  [tbl].[ClientID] = 7
            // AND IsDeleted=0". The awaited result of Utils.V is passed to
            // DTO.XSysClientCategoryList to build the collection.
            return DTO.XSysClientCategoryList(await Utils.V($"{ErpUtils.SelectSql(child._TableName)} WHERE "
                                                                       + $" [{child._TableName}].[ClientID] = "
                                                                       + EntryID + sqlFilter));
        }
        /// <summary>
        /// Child XSysClientMenuxSysClientFKs where [tbxSysClientMenu].[ClientID] point to this entity (FK_tbxSysClientMenu_tbxSysClient)
        /// </summary>
        public async virtual Task<ICollection<XSysClientMenu>> XSysClientMenuxSysClientFKs(string sqlFilter = "")
        {
            // Same guard as the other child loaders: with EntryID 0 it only logs and then queries
            // ClientID = 0.
            if (EntryID == 0)
                Console.WriteLine(MyUtils.LINENUMBER() + "Please load " + ToString() + " before read child:" 
                                  + " XSysClientMenuxSysClientFKs");
            
            // Instantiated solely for its _TableName, which names both the selected table and the
            // ClientID column owner.
            var child = new XSysClientMenu();
            // The filter text follows EntryID with nothing in between, so callers supply their own
            // leading space and SQL keyword.
            return DTO.XSysClientMenu(await Utils.V($"{ErpUtils.SelectSql(child._TableName)} WHERE "
                                                                       + $" [{child._TableName}].[ClientID] = "
                                                                       + EntryID + sqlFilter));
        }
        /// <summary>
        /// Child XSysMenuCategoryxSysClientFKs where [tbxSysMenuCategory].[ClientID] point to this entity (FK_tbxSysMenuCategory_tbxSysClient)
        /// </summary>
        public async virtual Task<ICollection<XSysMenuCategory>> XSysMenuCategoryxSysClientFKs(string sqlFilter = "")
        {
            // Logs when EntryID is 0 but does not stop the query.
            if (EntryID == 0)
                Console.WriteLine(MyUtils.LINENUMBER() + "Please load " + ToString() + " before read child:" 
                                  + " XSysMenuCategoryxSysClientFKs");
            
            // Instantiated solely for its _TableName.
            var child = new XSysMenuCategory();
            // Builds the same SELECT ... WHERE [table].[ClientID] = EntryID + sqlFilter shape as
            // the two loaders above, then converts the result with DTO.XSysMenuCategory.
            return DTO.XSysMenuCategory(await Utils.V($"{ErpUtils.SelectSql(child._TableName)} WHERE "
                                                                       + $" [{child._TableName}].[ClientID] = "
                                                                       + EntryID + sqlFilter));
        }

        /// <summary>
        /// Static with a private getter, so any assignment changes the procedure name used by ALL
        /// and every Row* builder for all callers in the process. The default is ErpUtils.SysAdmin
        /// followed by "SysDataSP".
        /// </summary>
        public static string SysDataSP { private get; set; } = ErpUtils.SysAdmin+ "SysDataSP";


        /// <summary>
        /// Produces exec text whose arguments are, in order: the quoted user id and session id from
        /// the session, the search text, the mode 'ALL', pageNo and pageSize. With pageNo 2 and the
        /// default size, the text ends in ",'ALL',2,25". The search text has its quotes doubled by
        /// QuoteText and then goes through valNull. Invariant culture keeps the numbers free of
        /// culture-specific formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
                        => $"{ErpUtils.SelectSP}{SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'," +
                           $" '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(QuoteText(search))}," +
                           $"'ALL',{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Same argument layout as ALL, except that the mode is 'First' and the single numeric
        /// argument is the current id instead of page number and size.
        /// </summary>
        public static string RowFirst(int id, string search = "") 
                        => $"{ErpUtils.SelectSP}{SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'," +
                           $" '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(QuoteText(search))}," +
                           $"'First',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Mode 'Last' with the current id; the session ids and the search text are built exactly
        /// as in ALL.
        /// </summary>
        public static string RowLast(int id, string search = "") 
                        => $"{ErpUtils.SelectSP}{SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'," +
                           $" '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(QuoteText(search))}," +
                           $"'Last',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Mode 'Previous'; the id is the row the caller is on, for the procedure to step from.
        /// </summary>
        public static string RowPrevious(int id, string search = "") 
                        => $"{ErpUtils.SelectSP}{SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'," +
                           $" '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(QuoteText(search))}," +
                           $"'Previous',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Mode 'Next'; otherwise identical to RowPrevious.
        /// </summary>
        public static string RowNext(int id, string search = "") 
                        => $"{ErpUtils.SelectSP}{SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'," +
                           $" '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{MyCode.Utils.valNull(QuoteText(search))}," +
                           $"'Next',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Used only for the search argument, before it is embedded in the exec text by the
        /// builders above.
        /// </summary>
        private static string QuoteText(string value)
        {
            // Doubles every single quote, so O'Brien becomes O''Brien inside the quoted SQL
            // literal. The null-conditional returns null for null input instead of throwing.
            return value?.Replace("'", "''");
        }


        /// <summary>
        /// Name strings used when the model is handled generically rather than through the class
        /// type.
        /// </summary>
        public string _ModelName {get { return "XSysClient"; }}
        /// <summary>
        /// Must match the Table attribute above; the child loaders read the same property on their
        /// own models.
        /// </summary>
        public string _TableName {get { return "tbxSysClient"; }}
        /// <summary>
        /// Aliases the table as XSysClient and adds the SQL Server NOLOCK hint, so the read does
        /// not wait on row locks held by other transactions.
        /// </summary>
        public string _SelectSQL {get { return "select * from " + _TableName + " AS XSysClient WITH(NOLOCK) "; }}

    }
}
