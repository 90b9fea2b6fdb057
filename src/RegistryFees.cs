/*
 * Maps a registry-fee row to dbo.tbRegistryFees, with validation and display attributes on each
 * column. Static builders create request strings for paging and for row navigation. Each builder
 * starts with the shared static procedure name plus the session user and session IDs. Navigation
 * properties pass the foreign-key value to a DTO lookup, block on its Result and keep the first
 * match in a private field.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbRegistryFees", Schema = "dbo")]
    public partial class RegistryFees
    {
		public RegistryFees() 
        {
        }

        /// <summary>
        /// Identity column: the database assigns the value on insert, so a new instance has no
        /// meaningful EntryID until it is saved.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// ForeignKey names the navigation property RegistrationTypeRegistrationTypeFK below, which
        /// loads the matching record from this value.
        /// </summary>
        [Required, ForeignKey("RegistrationTypeRegistrationTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Registration Type")]
        public int RegistrationTypeFK { get; set; }

        [Required, DataType(DataType.Currency), Display(Name = "Registry Fee")]
        public decimal RegistryFee { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }

        /// <summary>
        /// Required, and shown and edited with the dd-MMM-yyyy pattern, the same pattern the other
        /// date columns use.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Start Date"), Required]
        public DateTime StartDate { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "End Date")]
        public DateTime? EndDate { get; set; }

        [Required, Display(Name = "Account Name"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AccountNameFK { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On"), DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this as a hidden form field, so it round-trips through edit forms
        /// without being displayed.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }				

		/// <summary>
		/// Static, so one value is shared by every request the builders create: setting it changes
		/// all later calls, and only this class can read it.
		/// </summary>
		public static string SysDataSP { private get; set; } = "spRegistryFees";
        /// <summary>
        /// Builds a list request that carries the escaped search text under OP and the page
        /// position; pageNo defaults to 1 and pageSize to 25.
        /// </summary>
        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			string str = "[{";
            
			str += "\"System\":\"" + SysDataSP + "\"";
			str += ",\"EntryID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\"";
			str += ",\"SessionID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\"";
            
			str += ",\"OP\":\""+System.Web.HttpUtility.JavaScriptStringEncode(ErpWeb.Services.MyCode.Utils.valNull(search))+"\"";
            // Invariant culture keeps the digits and minus sign independent of the server's
            // regional settings, so page 2 is always written as "2".
            str += ",\"PageNo\":\"" + pageNo.ToString(CultureInfo.InvariantCulture) + "\"";
            str += ",\"PageSize\":\"" + pageSize.ToString(CultureInfo.InvariantCulture);

            return str;
        }
		
		/// <summary>
		/// Writes System, EntryID, SessionID, OP and Id, in that order; RowLast, RowPrevious and
		/// RowNext write the same fields for the same id and search text.
		/// </summary>
		public static String RowFirst(int id, string search = "")
        {
			string str = "[{";
			
			str += "\"System\":\"" + SysDataSP + "\"";
			str += ",\"EntryID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\"";
			str += ",\"SessionID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\"";
            
			str += ",\"OP\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "\"";
            str += ",\"Id\":\"" + id.ToString(CultureInfo.InvariantCulture);
            return str;
        }
        /// <summary>
        /// Same field layout as RowFirst, with the escaped search text under OP and the given id
        /// under Id.
        /// </summary>
        public static String RowLast(int id, string search = "")
        {
			string str = "[{";
			
			str += "\"System\":\"" + SysDataSP + "\"";
			str += ",\"EntryID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\"";
			str += ",\"SessionID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\"";
            
			str += ",\"OP\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "\"";
            str += ",\"Id\":\"" + id.ToString(CultureInfo.InvariantCulture);
            
			return str;
        }
         /// <summary>
         /// Same field layout as RowFirst; the id is formatted with the invariant culture.
         /// </summary>
         public static String RowPrevious(int id, string search = "")
        {
			string str = "[{";
			
			str += "\"System\":\"" + SysDataSP + "\"";
			str += ",\"EntryID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\"";
			str += ",\"SessionID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\"";
            
			str += ",\"OP\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "\"";
            str += ",\"Id\":\"" + id.ToString(CultureInfo.InvariantCulture);
            return str;
        }
		
		/// <summary>
		/// Same field layout as RowFirst, built from the shared static procedure name and the
		/// current session values.
		/// </summary>
		public static String RowNext(int id, string search = "")
        {
			string str = "[{";
			
			str += "\"System\":\"" + SysDataSP + "\"";
			str += ",\"EntryID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\"";
			str += ",\"SessionID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\"";
            
			str += ",\"OP\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "\"";
            str += ",\"Id\":\"" + id.ToString(CultureInfo.InvariantCulture);
			return str;
        }
		
		/// <summary>
		/// On first read, sends a ByEntryID request with RegistrationTypeFK to
		/// DTO.RegistrationType, waits on Result and caches the first record. If the lookup finds
		/// nothing, the cache stays null and the next read queries again.
		/// </summary>
		[ForeignKey("RegistrationTypeFK"),InverseProperty("RegistryFeesRegistrationTypeFKs")]
        public virtual RegistrationType RegistrationTypeRegistrationTypeFK
        {
            get { return _registrationtypeRegistrationTypeFK  ?? (_registrationtypeRegistrationTypeFK = DTO.RegistrationType("[{\"What\":\"ByEntryID\",\"EntryID\":\"" + RegistrationTypeFK.ToString()).Result.FirstOrDefault()); }
        }
		/// <summary>
		/// Nothing resets this field when RegistrationTypeFK is set, so once loaded it keeps the
		/// record fetched for the earlier key.
		/// </summary>
		private RegistrationType _registrationtypeRegistrationTypeFK;
        [ForeignKey("CurrencyFK"),InverseProperty("RegistryFeesCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            // When CurrencyFK is null, no query is made and null is returned.
            get { return CurrencyFK == null ? null : _currencyCurrencyFK  ?? (_currencyCurrencyFK = DTO.Currency("[{\"What\":\"ByEntryID\",\"EntryID\":\"" + CurrencyFK.ToString()).Result.FirstOrDefault()); }
        }
		/// <summary>
		/// Cache for the currency record; no lookup runs, and it stays null, while CurrencyFK is
		/// null.
		/// </summary>
		private Currency _currencyCurrencyFK;
        [ForeignKey("AccountNameFK"),InverseProperty("RegistryFeesAccountNameFKs")]
        public virtual AccountName AccountNameAccountNameFK
        {
            // Uses the same cache-on-first-read rule as the registration type, keyed by
            // AccountNameFK, which as a plain int is never null.
            get { return _accountnameAccountNameFK  ?? (_accountnameAccountNameFK = DTO.AccountName("[{\"What\":\"ByEntryID\",\"EntryID\":\"" + AccountNameFK.ToString()).Result.FirstOrDefault()); }
        }
		/// <summary>
		/// Holds the loaded account record; only the getter above fills it.
		/// </summary>
		private AccountName _accountnameAccountNameFK;
    }
}
