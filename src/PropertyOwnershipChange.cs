/*
 * Maps one row of the dbo.tbPropertyOwnershipChange table to an entity whose scalar properties
 * carry validation and display metadata, and whose related records are fetched on demand by
 * passing SELECT text to DTO helper methods. Child collections are queried again on every call,
 * keyed by EntryID. The four parent references are read once and then kept in private fields, so
 * later key changes do not refresh them. ToStringUrlParameters builds one key=value string, which
 * ToString, ToStringJson and ToStringUrl reshape by replacing its markers. The static members
 * build argument lists for a stored procedure from the current user and session values plus
 * search, paging or row-move arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.PropertyOwnershipChange in the schema.
    /// </summary>
    [Table("tbPropertyOwnershipChange", Schema = "dbo")]
    public class PropertyOwnershipChange
    {
        /// <summary>
        /// PropertyOwnershipChange Default Constructor
        /// </summary>
        public PropertyOwnershipChange() { }

        // Primary Key
        [Key]

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [DisplayName("Entry ID")]
        public int EntryID { get; set; }

        /// <summary>
        /// The DefaultValue text is a SQL expression held as metadata and does not set the
        /// property, so a new instance starts at 0, which the parent getter and
        /// ToStringUrlParameters both treat as having no property.
        /// </summary>
        [Required]
        [DefaultValueAttribute("((0))")]
        [DisplayName("Property")]
        public int PropertyFK { get; set; } // FK_tbPropertyOwnershipChange_tbAddressLocation

        /// <summary>
        /// The getdate() default is only metadata, so a new instance holds DateTime.MinValue until
        /// assigned, and ToStringUrlParameters writes that value out as it is.
        /// </summary>
        [Required]
        [DefaultValueAttribute("(getdate())")]
        [DataType(DataType.Date)]
        [DisplayName("Transfer Date")]
        public System.DateTime TransferDate { get; set; }

        [Required]
        [DefaultValueAttribute("(getdate())")]
        [DataType(DataType.Date)]
        [DisplayName("Date Submitted")]
        public System.DateTime DateSubmitted { get; set; }

        /// <summary>
        /// When null, ToStringUrlParameters writes an empty "DateCompleted=" pair instead of
        /// dropping the key.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayName("Date Completed")]
        public System.DateTime? DateCompleted { get; set; }

        [StringLength(5000, ErrorMessage = "The Notes must be a string with a maximum length of 5000.")]
        [DataType(DataType.MultilineText)]
        [DisplayName("Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Null makes BillDetailsBillDetailsFK return null without a query and makes
        /// ToStringUrlParameters leave out the key entirely.
        /// </summary>
        [DisplayName("Bill N°")]
        public int? BillDetailsFK { get; set; } // FK_tbPropertyOwnershipChange_tbBillDetails

        /// <summary>
        /// A value below 1 makes CustomerApplicant return null and drops the Applicant pair from
        /// ToStringUrlParameters.
        /// </summary>
        [Required]
        [DefaultValueAttribute("((0))")]
        [DisplayName("Applicant")]
        public int Applicant { get; set; } // FK_tbPropertyOwnershipChange_tbCustomer

        [DisplayName("Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayName("Created On")]
        public System.DateTime? CreatedOn { get; set; }

        [DisplayName("Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayName("Updated On")]
        public System.DateTime? UpdatedOn { get; set; }

        [Required]
        [DefaultValueAttribute("((0))")]
        [DisplayName("Is Deleted")]
        public bool IsDeleted { get; set; }

        [Required]
        [DefaultValueAttribute("((1))")]
        [DisplayName("")]
        public long SysRowVersion { get; set; }

        [StringLength(50, ErrorMessage = "The Our Ref must be a string with a maximum length of 50.")]
        [DisplayName("Our Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// ToStringUrlParameters formats this with the current culture, so its decimal separator
        /// follows the thread culture, whereas the search builder uses the invariant culture.
        /// </summary>
        [DisplayName("Amount")]
        public decimal? ConsiderationAmount { get; set; }

        /// <summary>
        /// The parent getter and ToStringUrlParameters test only HasValue here, not &gt;= 1, so a
        /// stored 0 still triggers the currency query.
        /// </summary>
        [DisplayName("Currency")]
        public int? CurrencyFK { get; set; } // FK_tbPropertyOwnershipChange_tbCurrency





        // Reverse navigation

        /// <summary>
        /// Child PropertyOwnershipChangeAttachments where [tbPropertyOwnershipChangeAttachment].[PropertyOwnershipChangeFK] point to this entity.
        /// </summary>
        public virtual async Task<ICollection<PropertyOwnershipChangeAttachment>> PropertyOwnershipChangeAttachmentPropertyOwnershipChangeFKs(string sqlFilter = "")
        {
            // Builds the WHERE clause from EntryID alone and runs the DTO call on a thread-pool
            // task. Nothing is cached, so every call queries again, and an unsaved entity with
            // EntryID 0 asks for rows keyed 0.
            return await Task.Run(() => DTO.PropertyOwnershipChangeAttachment_X("SELECT * FROM tbPropertyOwnershipChangeAttachment WHERE [PropertyOwnershipChangeFK]=" + this.EntryID.ToString()));
        }


        
        /// <summary>
        /// Child PropertyOwnershipChangeProcessings where [tbPropertyOwnershipChangeProcessing].[PropertyOwnershipChange] point to this entity.
        /// </summary>
        public virtual async Task<ICollection<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessingPropertyOwnershipChangeFKs(string sqlFilter = "")
        {
            // Follows the same pattern as the attachment loader, reading
            // tbPropertyOwnershipChangeProcessing rows whose PropertyOwnershipChangeFK equals
            // EntryID.
            return await Task.Run(() => DTO.PropertyOwnershipChangeProcessing_X("SELECT * FROM tbPropertyOwnershipChangeProcessing WHERE [PropertyOwnershipChangeFK]=" + this.EntryID.ToString()));
        }


        
        /// <summary>
        /// Child PropertyOwnershipChangeProcessingExceptions where [tbPropertyOwnershipChangeProcessing].[PropertyOwnershipChange] point to this entity.
        /// </summary>
        public virtual async Task<ICollection<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingExceptionPropertyOwnershipChangeFKs(string sqlFilter = "")
        {
            // Reads tbPropertyOwnershipChangeProcessingException rows whose
            // PropertyOwnershipChangeFK equals EntryID, querying again on each call.
            return await Task.Run(() => DTO.PropertyOwnershipChangeProcessingException_X("SELECT * FROM tbPropertyOwnershipChangeProcessingException WHERE [PropertyOwnershipChangeFK]=" + this.EntryID.ToString()));
        }



        // Foreign keys
        private AddressLocation _addressLocationPropertyFK;
        /// <summary>
        /// These fields cache the parent getters' results. Each stays null until its getter finds a
        /// row, and once set it is returned without checking whether the key has changed since.
        /// </summary>
        private BillDetails _billDetailsBillDetailsFK;
        private Customer _customerApplicant;
        private Currency _currencyCurrencyFK;

        [ForeignKey("PropertyFK")]
        [InverseProperty("PropertyOwnershipChangePropertyFKs")]
        public virtual AddressLocation AddressLocationPropertyFK
        {
            get
            {
                // For example, PropertyFK 42 runs "SELECT * FROM tbAddressLocation WHERE EntryID =
                // 42", caches the first row and returns it, while PropertyFK 0 returns null
                // without a query. If no row matches, the cache stays null and the next read
                // queries again.
                return ((PropertyFK >= 1) ? (_addressLocationPropertyFK ?? (_addressLocationPropertyFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.PropertyFK.ToString()).FirstOrDefault())) : null);
            }
        } // FK_tbPropertyOwnershipChange_tbAddressLocation

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("PropertyOwnershipChangeBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // The guard is HasValue, so the nullable key is formatted through
                // Nullable.ToString, giving for example "EntryID = 7".
                return ((BillDetailsFK != null) ? (_billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK.ToString()).FirstOrDefault())) : null);
            }
        } // FK_tbPropertyOwnershipChange_tbBillDetails

        [ForeignKey("Applicant")]
        [InverseProperty("PropertyOwnershipChangeApplicants")]
        public virtual Customer CustomerApplicant
        {
            get
            {
                // Uses the same caching and the same below-1 guard as the property lookup, but
                // queries the bracketed table through a "1=1 AND" prefix.
                return ((Applicant >= 1) ? (_customerApplicant ?? (_customerApplicant = DTO.Customer_X("SELECT * FROM [tbCustomer] WHERE 1=1 AND [tbCustomer].[EntryID]=" + this.Applicant.ToString()).FirstOrDefault())) : null);
            }
        } // FK_tbPropertyOwnershipChange_tbCustomer

        [ForeignKey("CurrencyFK")]
        [InverseProperty("PropertyOwnershipChangeCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Looks up the currency the same way as the bill lookup: the key must be non-null,
                // the first matching row is cached, and if no row is found the next read queries
                // again.
                return ((CurrencyFK != null) ? (_currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault())) : null);
            }
        } // FK_tbPropertyOwnershipChange_tbCurrency





        /// <summary>
        /// The name of the model
        /// </summary>
        public string _ModelName { get { return "PropertyOwnershipChange"; } }
        /// <summary>
        /// The name of the table in the database
        /// </summary>
        public string _TableName { get { return "[dbo].[tbPropertyOwnershipChange]"; } }
        /// <summary>
        /// The complete select statement for this table
        /// </summary>
        public string _SelectSQL { get { return @"SELECT * FROM [dbo].[tbPropertyOwnershipChange]"; } }

        public override string ToString()
        {
            // Strips the leading "?" and every "&", then turns the final marker into "?". The
            // pairs therefore run together, as in "EntryID=5PropertyFK=42…", and any "?" or "&"
            // inside Notes or SysRef is also removed.
            return this.ToStringUrlParameters().Replace("?","").Replace("#CurrentDateTime#", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Uses parent expansion by default, so each foreign key's value becomes the parent's
            // own parameter string. Then "&" becomes ",", single quotes become double quotes, and
            // "<parent>" becomes "'parent':". That last step runs after the quote swap, so its
            // single quotes survive.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("#CurrentDateTime#", "?").Replace("&", ",").Replace("'", "\"").Replace("<parent>", "'parent':");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits the columns in a fixed order, each pair ending in "&", followed by the marker
            // the callers replace. EntryID and foreign keys below 1 or null are omitted, while
            // other missing values appear as "Name=&". With withParents set, reading a parent
            // property runs its lazy lookup. Dates use the current culture's ToString.
            return "?" 
            + ((this.EntryID >= 1) ? "EntryID=" + this.EntryID.ToString() + "&" : "") 
            + (this.PropertyFK < 1 ? "" : withParents ? "PropertyFK=" + this.AddressLocationPropertyFK.ToStringUrlParameters(withParents) + "&" : "PropertyFK=" + this.PropertyFK.ToString() + "&")
            + "TransferDate=" + this.TransferDate.ToString() + "&" 
            + "DateSubmitted=" + this.DateSubmitted.ToString() + "&" 
            + (!this.DateCompleted.HasValue ? "DateCompleted=&" : "DateCompleted=" + this.DateCompleted.ToString() + "&")
            + (string.IsNullOrEmpty(this.Notes) ? "Notes=&" : "Notes=" + this.Notes + "&")
            + (!this.BillDetailsFK.HasValue ? "" : withParents ? "BillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + this.BillDetailsFK.ToString() + "&")
            + (this.Applicant < 1 ? "" : withParents ? "Applicant=" + this.CustomerApplicant.ToStringUrlParameters(withParents) + "&" : "Applicant=" + this.Applicant.ToString() + "&")
            + (!this.CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
            + (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
            + (!this.UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
            + (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
            + "IsDeleted=" + this.IsDeleted.ToString() + "&"
            + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&")
            + (!this.ConsiderationAmount.HasValue ? "ConsiderationAmount=&" : "ConsiderationAmount=" + this.ConsiderationAmount.ToString() + "&")
            + (!this.CurrencyFK.HasValue ? "" : withParents ? "CurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + this.CurrencyFK.ToString() + "&")
            + "#CurrentDateTime#";
                }

        public string ToStringUrl()
        {
            // Removes "?", the marker and every "&", so the pairs are concatenated with no
            // separators.
            return this.ToStringUrlParameters().Replace("?", "").Replace("#CurrentDateTime#", "").Replace("&", "");
        }
        // Stored Procedure
        public static string SysDataSP { private get; set; } = "st_sysData_13_1";

        /// <summary>
        /// Get page of PropertyOwnershipChanges
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns argument text rather than a query: the quoted procedure name, the quoted
            // user entry ID and session ID from Utils.GetSessionValue, then @Search via
            // Utils.valNull. Page values use the invariant culture, so pageNo 2 and pageSize 25
            // end the text with ",@PageNo=2,@PageSize=25".
            return "'" + SysDataSP + "','" + Utils.GetSessionValue(Sessions.UserEntryID, new Guid().ToString()) + "','" + Utils.GetSessionValue(Sessions.SessionID, new Guid().ToString()) + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get first page of PropertyOwnershipChanges
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix and @Search as ALL, but replaces the paging parameters with
            // @MoveFirst set to id, for example ",@MoveFirst=17".
            return "'" + SysDataSP + "','" + Utils.GetSessionValue(Sessions.UserEntryID, new Guid().ToString()) + "','" + Utils.GetSessionValue(Sessions.SessionID, new Guid().ToString()) + "',@Search=" + Utils.valNull(search) + ",@MoveFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get the last page of PropertyOwnershipChanges
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except that the final parameter is @MoveLast.
            return "'" + SysDataSP + "','" + Utils.GetSessionValue(Sessions.UserEntryID, new Guid().ToString()) + "','" + Utils.GetSessionValue(Sessions.SessionID, new Guid().ToString()) + "',@Search=" + Utils.valNull(search) + ",@MoveLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get the previous page of PropertyOwnershipChanges
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except that the final parameter is @MovePrevious, carrying the id
            // of the current row.
            return "'" + SysDataSP + "','" + Utils.GetSessionValue(Sessions.UserEntryID, new Guid().ToString()) + "','" + Utils.GetSessionValue(Sessions.SessionID, new Guid().ToString()) + "',@Search=" + Utils.valNull(search) + ",@MovePrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get the next page of PropertyOwnershipChanges
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst except that the final parameter is @MoveNext, carrying the id of
            // the current row.
            return "'" + SysDataSP + "','" + Utils.GetSessionValue(Sessions.UserEntryID, new Guid().ToString()) + "','" + Utils.GetSessionValue(Sessions.SessionID, new Guid().ToString()) + "',@Search=" + Utils.valNull(search) + ",@MoveNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    } // End Class
}
