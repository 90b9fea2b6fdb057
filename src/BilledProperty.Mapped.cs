using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{ 
    [Table("tbBilledProperty", Schema = "dbo")]
    public partial class BilledProperty
    {
        #region Properties
        
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; } 
        
        /// <summary>
        /// The regular expression allows digits only, so zero and positive ids pass and a negative
        /// value is refused.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Address Location")]
        [ForeignKey("AddressLocationAddressLocationFK")]
        [Required]
        public int AddressLocationFK { get; set; } 
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Billed Property Class")]
        public int? BilledPropertyClassFK { get; set; } 
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bill Group")]
        [Required]
        public int BillGroupFK { get; set; } 
        
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so edited dates are shown and posted
        /// in that form.
        /// </summary>
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime DateStarted { get; set; } 
        
        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; } 
        
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        public string Notes { get; set; } 
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } 
        
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } 
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } 
        
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } 
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } 
        
        /// <summary>
        /// Kept as a hidden field so the row version is posted back with the edit form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } 
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; } 
        
        [MaxLength(50)]
        [Display(Name = "Property Ref")]
        public string PropertyRef { get; set; } 

        #endregion Properties

        #region Model

        /// <summary>
        /// These names must stay in step with the Table attribute on the class.
        /// </summary>
        public string _ModelName
        {
            get { return "BilledProperty"; }
        }

        public string _TableName
        {
            get { return "tbBilledProperty"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbBilledProperty"; }
        }

        #endregion Model

        #region ToString
        public override string ToString()
        {
            // With the default withParents false, pairs are run together and the address key
            // becomes "?". For EntryID 5 and AddressLocationFK 12 this gives
            // "?Id=5?12DateStarted=...".
            return ToStringUrlParameters()
                .Replace("EntryID=", "Id=")
                .Replace("AddressLocationFK=", "?")
                .Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so a call can fetch the address, class and bill group
        /// before formatting.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                 .Replace("EntryID=", "Id=")
                 .Replace("AddressLocationFK=", "?")
                 .Replace("AddressLocation.", "AddressLocation_")
                 .Replace("BilledPropertyClass.", "BilledPropertyClass_")
                 .Replace("BillGroup.", "BillGroup_")
                 ;

        }

        /// <summary>
        /// Builds "?" followed by name=value&amp; pairs. Keys below 1, unset nullable values and
        /// empty strings are left out, while DateStarted, IsDeleted and SysRowVersion are always
        /// written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents each parent's own parameter string is nested in, which reads the
            // lazy parent properties and can call the service once for each parent not yet loaded.
            var parms = "?" +
               (EntryID < 1 ? "" : "EntryID=" + EntryID + "&" ) +
               (AddressLocationFK < 1 ? "" : withParents ? "AddressLocationFK.Id.=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + AddressLocationFK + "&" ) +
               (!BilledPropertyClassFK.HasValue ? "" : withParents ? "BilledPropertyClassFK.Id.=" + BilledPropertyClassBilledPropertyClassFK.ToStringUrlParameters(withParents) + "&" : "BilledPropertyClassFK=" + BilledPropertyClassFK + "&" ) +
               (BillGroupFK < 1 ? "" : withParents ? "BillGroupFK.Id.=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "&" : "BillGroupFK=" + BillGroupFK + "&" ) +
               "DateStarted=" + DateStarted.ToString() + "&" +
               (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&" ) +
               (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&" ) +
               (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&" ) +
               (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&" ) +
               (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&" ) +
               (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&" ) +
               "IsDeleted=" + IsDeleted + "&" +
               "SysRowVersion=" + SysRowVersion + "&" +
               (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&" ) +
               (string.IsNullOrEmpty(PropertyRef) ? "" : "PropertyRef=" + PropertyRef + "&" ) +
               "";
            return parms;
            
        }
        /// <summary>
        /// Removes every "?" and "&amp;", so the pairs run together without separators.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "");
        }

        #endregion ToString

        #region Navigation Functions
        
        public virtual async Task<ICollection<BillComplaints>> BillComplaintsBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A null sqlFilter throws on Trim. An empty or blank filter is passed on unchanged,
            // and any other filter gets "where " unless it already starts with it, in any letter
            // case.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            // This query matches on Place.EntryID, while the other child queries below match on
            // BilledPropertyFK.
            var obji = await DTO.BillComplaints("BillComplaints_SelectWhere?query=Place.EntryID=" + EntryID + sqlFilter + "&orderby=Place.EntryID&");

            return obji;
        }        
        
        public virtual async Task<ICollection<BilledPropertyAttachment>> BilledPropertyAttachmentBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.BilledPropertyAttachment("BilledPropertyAttachment_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }        
        
        public virtual async Task<ICollection<BilledPropertyCustomer>> BilledPropertyCustomerBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.BilledPropertyCustomer("BilledPropertyCustomer_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }        
        
        public virtual async Task<ICollection<BilledPropertyItemSchedule>> BilledPropertyItemScheduleBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.BilledPropertyItemSchedule("BilledPropertyItemSchedule_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }        
        
        public virtual async Task<ICollection<BilledPropertyValuation>> BilledPropertyValuationBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.BilledPropertyValuation("BilledPropertyValuation_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }        
        
        public virtual async Task<ICollection<BillHeader>> BillHeaderBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.BillHeader("BillHeader_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }        
        
        public virtual async Task<ICollection<BoreHole>> BoreHoleBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.BoreHole("BoreHole_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }        
        
        public virtual async Task<ICollection<LucBuilding>> LucBuildingBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.LucBuilding("LucBuilding_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }        
        
        public virtual async Task<ICollection<TelecomMast>> TelecomMastBilledPropertyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where ")) { sqlFilter = "where " + sqlFilter; }
            var obji = await DTO.TelecomMast("TelecomMast_SelectWhere?query=BilledPropertyFK=" + EntryID + sqlFilter + "&orderby=BilledPropertyFK&");

            return obji;
        }


        private AddressLocation _AddressLocationAddressLocationFK;
        #if REPEAT // built in BilledProperty.cs
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("BilledPropertyAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                // Looked up once and then cached for this instance. The cache is not cleared when
                // AddressLocationFK changes, and the lookup expects at least one row back.
                if (AddressLocationFK >= 1 && _AddressLocationAddressLocationFK == null)
                    _AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK).FirstOrDefault();
                // A key below 1 yields null, even if a parent was cached earlier.
                return AddressLocationFK >= 1 ? _AddressLocationAddressLocationFK : null;
            }
        }
        #endif

        private BilledPropertyClass _BilledPropertyClassBilledPropertyClassFK;
        #if REPEAT // built in BilledProperty.cs
        [ForeignKey("BilledPropertyClassFK")]
        [InverseProperty("BilledPropertyBilledPropertyClassFKs")]
        public virtual BilledPropertyClass BilledPropertyClassBilledPropertyClassFK
        {
            get
            {
                // Only HasValue is checked here, so a stored 0 still triggers a lookup, unlike the
                // address and bill group keys, which must be at least 1.
                if (BilledPropertyClassFK.HasValue && _BilledPropertyClassBilledPropertyClassFK == null)
                    _BilledPropertyClassBilledPropertyClassFK = DTO.BilledPropertyClass_X("SELECT * FROM tbBilledPropertyClass WHERE EntryID=" + BilledPropertyClassFK).FirstOrDefault();
                return BilledPropertyClassFK.HasValue ? _BilledPropertyClassBilledPropertyClassFK : null;
            }
        }
        #endif

        private BillGroup _BillGroupBillGroupFK;
        #if REPEAT // built in BilledProperty.cs
        [ForeignKey("BillGroupFK")]
        [InverseProperty("BilledPropertyBillGroupFKs")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get
            {
                // Same caching as the address: one lookup per instance, reused even if BillGroupFK
                // changes later.
                if (BillGroupFK >= 1 && _BillGroupBillGroupFK == null)
                    _BillGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID=" + BillGroupFK).FirstOrDefault();
                return BillGroupFK >= 1 ? _BillGroupBillGroupFK : null;
            }
        }
        #endif
        #endregion Navigation Functions 

        #region SQL Stored Procedures used

        /// <summary>
        /// Static, so every path built below for all instances uses this prefix. It can be set from
        /// outside but only read inside the class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "BilledProperty"; 

        /// <summary>
        /// UserMenuFK carries the session's user entry ID, and SessionKey carries the session ID.
        /// Page number and size are written with the invariant culture so the digits do not follow
        /// the user's locale. For pageNo 2 the path holds "&amp;PageNo=2&amp;PageSize=25".
        /// </summary>
        #if REPEAT // built in BilledProperty.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "" + SysDataSP + "_SelectAll?UserMenuFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +"&SessionKey="+ Utils.GetSessionValue(Sessions.SessionID) +"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// The four row paths differ only in which id parameter they send: afterEntryID,
        /// beforeEntryID, previousEntryID or nextEntryID.
        /// </summary>
        #if REPEAT // built in BilledProperty.cs
        public static string RowFirst(int id, string search = "")
        {
            return "" + SysDataSP + "_SelectAll?UserMenuFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +"&SessionKey="+ Utils.GetSessionValue(Sessions.SessionID) +"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&afterEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }        
        #endif

        #if REPEAT // built in BilledProperty.cs
        public static string RowLast(int id, string search = "")
        {
            return "" + SysDataSP + "_SelectAll?UserMenuFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +"&SessionKey="+ Utils.GetSessionValue(Sessions.SessionID) +"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&beforeEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledProperty.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "" + SysDataSP + "_SelectAll?UserMenuFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +"&SessionKey="+ Utils.GetSessionValue(Sessions.SessionID) +"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&previousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledProperty.cs
        public static string RowNext(int id, string search = "")
        {
            return "" + SysDataSP + "_SelectAll?UserMenuFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +"&SessionKey="+ Utils.GetSessionValue(Sessions.SessionID) +"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&nextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion SQL Stored Procedures used
    }
}
