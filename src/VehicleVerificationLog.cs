/*
 * Describes one vehicle verification record mapped to the dbo.tbVehicleVerificationLog table, and
 * builds the query URLs used to page and step through these records on a data service. The model
 * properties carry validation and display attributes for MVC forms. All five URL builders share
 * the static stored-procedure name held in SysDataSP and append the current session's user entry
 * and session ID, so a change to SysDataSP affects every later call. The navigation properties at
 * the end each load their related row on first read by running a SELECT on the matching foreign
 * key value, then keep the found object for later reads.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbVehicleVerificationLog", Schema = "dbo")]
    public class VehicleVerificationLog
    {
        public VehicleVerificationLog()
        {
        }
        #region SysData Stored Procedure
        /// <summary>
        /// Static, so it is shared by every instance and request in the process; a value set
        /// through SysDataSP changes the procedure name used by all later URL builds.
        /// </summary>
        private static string _sysDataSP = "prGetSysDataVehicleVerificationLog";
        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but only the
            // URL builders in this class can read it.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion

        #region HTTP Operations
        /// <summary>
        /// Builds the paged list URL. For ALL("red car", 2, 10) the query ends with
        /// search=red%20car&amp;pageNo=2&amp;pageSize=10, because EscapeDataString turns the space
        /// into %20. The numbers are written with the invariant culture, so the thread culture
        /// cannot change their form. Both session values are read with "0" passed as the second
        /// argument.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "http://localhost:48889/Data.svc/" +
                SysDataSP +
                "?userEntryID=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "&sessionID=" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") +
                "&search=" +
                    System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&pageNo=" +
                    pageNo.ToString(CultureInfo.InvariantCulture) +
                "&pageSize=" +
                    pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the same base as ALL but has no paging; the id is sent as rowFirst. RowLast,
        /// RowPrevious and RowNext differ from this only in that parameter name, so the service
        /// tells the direction apart by which parameter appears.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "http://localhost:48889/Data.svc/" +
                SysDataSP +
                "?userEntryID=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "&sessionID=" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") +
                "&search=" +
                    System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&rowFirst=" +
                    id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends the id as rowLast, with the same search and session values as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "http://localhost:48889/Data.svc/" +
                SysDataSP +
                "?userEntryID=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "&sessionID=" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") +
                "&search=" +
                    System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&rowLast=" +
                    id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "http://localhost:48889/Data.svc/" +
                SysDataSP +
                "?userEntryID=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "&sessionID=" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") +
                "&search=" +
                    System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&rowPrevious=" +
                    id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "http://localhost:48889/Data.svc/" +
                SysDataSP +
                "?userEntryID=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "&sessionID=" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") +
                "&search=" +
                    System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&rowNext=" +
                    id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region prVehicleVerificationLogSel
        /// <summary>
        /// These instance properties return fixed strings: the model name, the table name and the
        /// relative path of a SQL file. They hold no state.
        /// </summary>
        public string _ModelName
        {
            get { return "VehicleVerificationLog"; }
        }
        public string _TableName
        {
            get { return "tbVehicleVerificationLog"; }
        }
        public string _SelectSQL
        {
            get { return "Services/Models/VehicleVerificationLog/Select.sql"; }
        }
        #endregion

        #region Model

        /// <summary>
        /// Identity column, so the database assigns EntryID on insert. The digits-only pattern also
        /// rejects negative values during model validation.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } // EntryID (Primary key)

        /// <summary>
        /// ForeignKey points to the VehicleVehicleFK navigation property below, which loads the
        /// vehicle whose EntryID equals this value.
        /// </summary>
        [Required]
        [Display(Name = "Vehicle")]
        [ForeignKey("VehicleVehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VehicleFK { get; set; } // VehicleFK (Foreign Key)

        [Display(Name = "Verifying Customer")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VerifyingCustomerFK { get; set; } // VerifyingCustomerFK (Foreign Key)

        [Display(Name = "Verified By")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VerifiedBy { get; set; } // VerifiedBy (Foreign Key)

        /// <summary>
        /// Shown as day, abbreviated month name and four-digit year. ApplyFormatInEditMode keeps
        /// that same form in edit fields.
        /// </summary>
        [Display(Name = "Verification Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime VerificationDate { get; set; } // VerificationDate

        /// <summary>
        /// Nullable. When it is empty, AddressLocationVerificationLocationFK returns null without
        /// running a query.
        /// </summary>
        [Display(Name = "Verification Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerificationLocationFK { get; set; } // VerificationLocationFK (Foreign Key)

        [Display(Name = "Related Transaction Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RelatedTransactionTypeFK { get; set; } // RelatedTransactionTypeFK (Foreign Key)

        /// <summary>
        /// The 0.00 format always shows two decimals, so 12.5 is displayed as 12.50.
        /// </summary>
        [Display(Name = "Transaction Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionAmount { get; set; } // TransactionAmount

        /// <summary>
        /// Validation fails for notes longer than 250 characters.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; } // Notes (length: 250)

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } // CreatedBy

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } // CreatedOn

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } // UpdatedBy

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } // UpdatedOn

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } // IsDeleted

        /// <summary>
        /// HiddenInput makes MVC render this as a hidden field, so an edit form posts back the row
        /// version that was loaded with the record.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } // SysRowVersion (8 bytes) (ROWVERSION)

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; } // SysRef (length: 150)

        #endregion

        #region Foreign Keys (Object-Reference relation)

        /// <summary>
        /// Loads on first read. It builds a SELECT with the VehicleFK number appended, reads Result
        /// and keeps the first row. If no row matches, FirstOrDefault gives null, nothing is
        /// cached, and the next read queries again.
        /// </summary>
        [InverseProperty("VehicleVerificationLogVehicleFKs")]
        [ForeignKey("VehicleFK")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                return _VehicleVehicleFK ?? 
                    (_VehicleVehicleFK = DTO.Vehicle("SELECT * FROM tbVehicle WHERE EntryID = " + 
                    VehicleFK.ToString()).Result.FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for VehicleVehicleFK. It stays null until a matching row has been found.
        /// </summary>
        Vehicle _VehicleVehicleFK;

        /// <summary>
        /// Uses the same load-once pattern keyed on VerifyingCustomerFK; for example, a value of 7
        /// produces WHERE EntryID = 7 against tbCustomer.
        /// </summary>
        [InverseProperty("VehicleVerificationLogVerifyingCustomerFKs")]
        [ForeignKey("VerifyingCustomerFK")]
        public virtual Customer CustomerVerifyingCustomerFK
        {
            get
            {
                return _CustomerVerifyingCustomerFK ?? 
                    (_CustomerVerifyingCustomerFK = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + 
                    VerifyingCustomerFK.ToString()).Result.FirstOrDefault());
            }
        }
        Customer _CustomerVerifyingCustomerFK;


        /// <summary>
        /// Looks up VerifiedBy in tbNoncorporate with the same load-once pattern.
        /// </summary>
        [InverseProperty("VehicleVerificationLogVerifiedBys")]
        [ForeignKey("VerifiedBy")]
        public virtual Noncorporate NoncorporateVerifiedBy
        {
            get
            {
                return _NoncorporateVerifiedBy ?? 
                    (_NoncorporateVerifiedBy = DTO.Noncorporate("SELECT * FROM tbNoncorporate WHERE EntryID = " + 
                    VerifiedBy.ToString()).Result.FirstOrDefault());
            }
        }
        Noncorporate _NoncorporateVerifiedBy;


        [InverseProperty("VehicleVerificationLogVerificationLocationFKs")]
        [ForeignKey("VerificationLocationFK")]
        public virtual AddressLocation AddressLocationVerificationLocationFK
        {
            get
            {
                // The conditional binds looser than ??, so a null VerificationLocationFK returns
                // null even when an object was cached earlier. Otherwise the int? value is
                // appended as its digits.
                return VerificationLocationFK == null ? null : _AddressLocationVerificationLocationFK ?? 
                    (_AddressLocationVerificationLocationFK = DTO.AddressLocation("SELECT * FROM tbAddressLocation WHERE EntryID = " + 
                    VerificationLocationFK.ToString()).Result.FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for the location lookup. It is only consulted while VerificationLocationFK
        /// has a value.
        /// </summary>
        AddressLocation _AddressLocationVerificationLocationFK;


        [InverseProperty("VehicleVerificationLogRelatedTransactionTypeFKs")]
        [ForeignKey("RelatedTransactionTypeFK")]
        public virtual RelatedTransactionType RelatedTransactionTypeRelatedTransactionTypeFK
        {
            get
            {
                // Uses the same guard as the location lookup, so a null RelatedTransactionTypeFK
                // yields null without running a query.
                return RelatedTransactionTypeFK == null ? null : _RelatedTransactionTypeRelatedTransactionTypeFK ?? 
                    (_RelatedTransactionTypeRelatedTransactionTypeFK = 
                    DTO.RelatedTransactionType("SELECT * FROM tbRelatedTransactionType WHERE EntryID = " + 
                    RelatedTransactionTypeFK.ToString()).Result.FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for the transaction type lookup. It stays null until a matching row has
        /// been found.
        /// </summary>
        RelatedTransactionType _RelatedTransactionTypeRelatedTransactionTypeFK;

        #endregion

    }
}
