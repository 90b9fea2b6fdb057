/*
 * Maps one row of dbo.tbTaxIdVerificationLog for Entity Framework and MVC forms, with attributes
 * that drive validation, labels and display formats. Five navigation properties load their related
 * row on first read by handing a SELECT on the matching key to a DTO helper and caching the first
 * row returned. Static methods only build Exec strings for one shared stored procedure and never
 * run them. Each string carries an action word, the user and session IDs read from the session, a
 * search value, and then either paging numbers or a current row ID.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Dynamic;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


//Table: dbo.tbTaxIdVerificationLog
namespace ErpWeb.Services.Models
{
/// <summary>
/// EntryID is the identity key filled in by the database, so a new object keeps the int default of
/// 0 until the row is saved.
/// </summary>
[Table("tbTaxIdVerificationLog", Schema = "dbo")]
    public class TaxIdVerificationLog {
      
//Properties
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public  int EntryID{get;set;}
        
        /// <summary>
        /// Required cannot fail on a non-nullable int, because 0 still counts as a value; the
        /// ForeignKey attribute here names the navigation property that this key feeds.
        /// </summary>
        [Required]
        [ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer Tax Authority")]
        public  int CustomerTaxAuthorityFK{get;set;}
        
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Verifying Customer")]
        public  int VerifyingCustomerFK{get;set;}
        
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Verified By")]
        public  int VerifiedBy{get;set;}
        
        /// <summary>
        /// The date shows as day, abbreviated month and four-digit year, and ApplyFormatInEditMode
        /// uses the same pattern in edit fields, so posted values come back in that form.
        /// </summary>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Verification Date")]
        public  DateTime VerificationDate{get;set;}
        
        /// <summary>
        /// This key is nullable, so its navigation getter skips the lookup and returns null while
        /// no location is set.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Verification Location")]
        public  int? VerificationLocationFK{get;set;}
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Related Transaction Type")]
        public  int? RelatedTransactionTypeFK{get;set;}
        
        /// <summary>
        /// With the 0.00 format, a stored 12.5 is shown as 12.50, and a null amount shows as empty.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Transaction Amount")]
        public  decimal? TransactionAmount{get;set;}
        
        /// <summary>
        /// MaxLength(250) rejects longer notes during model validation.
        /// </summary>
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        public  string Notes{get;set;}
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public  int? CreatedBy{get;set;}
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public  DateTime? CreatedOn{get;set;}
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public  int? UpdatedBy{get;set;}
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public  DateTime? UpdatedOn{get;set;}
        
        [Required]
        [Display(Name = "Deleted?")]
        public  bool IsDeleted{get;set;}
        
        /// <summary>
        /// HiddenInput puts the value into a hidden form field, so it makes the round trip through
        /// an edit form without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public  long SysRowVersion{get;set;}
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public  string SysRef{get;set;}
/////Model
        public string _ModelName => "Erp.BackOffice.Purchasing.Models.TaxIdVerificationLog";
        public string _TableName => "dbo.tbTaxIdVerificationLog";
        /// <summary>
        /// This query has no WHERE clause or paging, so it returns every row of the table.
        /// </summary>
        public string _SelectSQL => "Select * from dbo.tbTaxIdVerificationLog";


////FK TABLES 
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
        /// <summary>
        /// These backing fields, with the one above, cache the loaded related rows. Each is loaded
        /// only while it is null, so changing a key after the first read still returns the old
        /// cached object.
        /// </summary>
        private Customer _CustomerVerifyingCustomerFK;
        private Noncorporate _NoncorporateVerifiedBy;
        private AddressLocation _AddressLocationVerificationLocationFK;
        private RelatedTransactionType _RelatedTransactionTypeRelatedTransactionTypeFK;

        /// <summary>
        /// On first read the getter builds a lookup by EntryID and keeps the first match; a key of
        /// 15 gives SELECT * FROM tbCustomerTaxAuthority WHERE EntryID=15.
        /// </summary>
        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("TaxIdVerificationLogCustomerTaxAuthorityFKs")]
        public virtual  CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK  { 
            get {
                if( _CustomerTaxAuthorityCustomerTaxAuthorityFK == null){			
			        var t = DTO.CustomerTaxAuthority("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID=" + CustomerTaxAuthorityFK.ToString());
				    // FirstOrDefault gives null when the query finds no row, and the field then
				    // stays null, so every later read runs the query again.
				    _CustomerTaxAuthorityCustomerTaxAuthorityFK = t.Result.FirstOrDefault();
			}
			return _CustomerTaxAuthorityCustomerTaxAuthorityFK;
      }
        }
        [ForeignKey("VerifyingCustomerFK")]
        [InverseProperty("TaxIdVerificationLogVerifyingCustomerFKs")]
        public virtual  Customer CustomerVerifyingCustomerFK  { 
            get {
                if( _CustomerVerifyingCustomerFK == null){			
			        // The key is a non-nullable int, so a key of 0 still runs a query, and its
			        // result depends on whether a row with EntryID 0 exists.
			        var t = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + VerifyingCustomerFK.ToString());
				    _CustomerVerifyingCustomerFK = t.Result.FirstOrDefault();
			}
			return _CustomerVerifyingCustomerFK;
      }
        }
        [ForeignKey("VerifiedBy")]
        [InverseProperty("TaxIdVerificationLogVerifiedBys")]
        public virtual  Noncorporate NoncorporateVerifiedBy  { 
            get {
                if( _NoncorporateVerifiedBy == null){			
			        var t = DTO.Noncorporate("SELECT * FROM tbNoncorporate WHERE EntryID=" + VerifiedBy.ToString());
				    _NoncorporateVerifiedBy = t.Result.FirstOrDefault();
			}
			return _NoncorporateVerifiedBy;
      }
        }
        [ForeignKey("VerificationLocationFK")]
        [InverseProperty("TaxIdVerificationLogVerificationLocationFKs")]
        public virtual  AddressLocation AddressLocationVerificationLocationFK  { 
            get {
                // The extra null check on the nullable key stops a query from being built with an
                // empty key, because a null int? turns into an empty string in ToString.
                if( _AddressLocationVerificationLocationFK == null && VerificationLocationFK != null){			
			        var t = DTO.AddressLocation("SELECT * FROM tbAddressLocation WHERE EntryID=" + VerificationLocationFK.ToString());
				    _AddressLocationVerificationLocationFK = t.Result.FirstOrDefault();
			}
			return _AddressLocationVerificationLocationFK;
      }
        }
        [ForeignKey("RelatedTransactionTypeFK")]
        [InverseProperty("TaxIdVerificationLogRelatedTransactionTypeFKs")]
        public virtual  RelatedTransactionType RelatedTransactionTypeRelatedTransactionTypeFK  { 
            get {
                if( _RelatedTransactionTypeRelatedTransactionTypeFK == null && RelatedTransactionTypeFK != null){			
			        var t = DTO.RelatedTransactionType("SELECT * FROM tbRelatedTransactionType WHERE EntryID=" + RelatedTransactionTypeFK.ToString());
				    _RelatedTransactionTypeRelatedTransactionTypeFK = t.Result.FirstOrDefault();
			}
			return _RelatedTransactionTypeRelatedTransactionTypeFK;
      }
        }

///SP
        private static string _SysDataSP = "_Sys" + "TaxIdVerificationLogSel"; 
		/// <summary>
		/// The procedure name is static, so setting it changes the target for every instance and
		/// every later call. The getter is private, so outside code can replace the name but not
		/// read it.
		/// </summary>
		public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
      
/// Methods 
        public static string ALL(string search ="",int pageNo = 1, int pageSize = 25 ){
            return "Exec " + SysDataSP + " 'list'," 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID , "0") 
                + "," +  Utils.valNull(search) 
                + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The 'first' string has the same layout as the list string, but a single row ID takes the
        /// place of the page number and page size.
        /// </summary>
        public static string RowFirst(int id, string search="" ){
            return "Exec " + SysDataSP + " 'first'," 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID , "0") 
                +  "," +  Utils.valNull(search)                 + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = ""){
            return "Exec " + SysDataSP + " 'last'," 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID , "0") 
                + "," +  Utils.valNull(search)                 + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The 'previous' and 'next' strings pass the current row ID as the last argument. They add
        /// nothing else to the string, so any moving from that row is left to the stored procedure.
        /// </summary>
        public static string RowPrevious(int id, string search = ""){
            return "Exec " + SysDataSP + " 'previous'," 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID , "0") 
                + "," +  Utils.valNull(search) 
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = ""){
            return "Exec " + SysDataSP + " 'next'," 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID , "0") 
                + "," +  Utils.valNull(search) 
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
   

   }    
}
