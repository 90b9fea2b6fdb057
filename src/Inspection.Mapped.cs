/*
 * Maps one row of tbInspection to an object that validates and formats its fields, and renders
 * itself as text. Related rows are loaded on demand through the DTO helpers. The five collection
 * methods each query a child table for rows whose key equals EntryID. The five parent properties
 * each fetch one row by its key on first access and then keep it. ToStringUrlParameters builds a
 * single string, and ToString, ToStringJson and ToStringUrl reshape that string by character
 * replacement, so changes to its separators reach all three.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{
    [Table("tbInspection", Schema = "dbo")]
    public partial class Inspection
    {
        public Inspection()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every Inspection instance. Any caller may assign it,
        /// but only code inside this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_Generic_ErpWeb_r_Row";
        
        /// <summary>
        /// EntryID is the identity key. Values below 1 count as unsaved: the text builders omit
        /// them, and the child queries would match nothing.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [ForeignKey("CustomerCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Customer")]
        public int CustomerFK { get; set; }
        
        [Required]
        [Display(Name = "Address Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AddressLocationFK { get; set; }
        
        [Display(Name = "Inspection Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int InspectionTypeFK { get; set; }
        
        /// <summary>
        /// Both coverage dates are required value types, so they always appear in the text output,
        /// even when they are still at DateTime's default.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Date Covered Start")]
        [Required]
        public DateTime DateCoveredStart { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Covered End")]
        [Required]
        [DataType(DataType.Date)]
        public DateTime DateCoveredEnd { get; set; }
        
        [Required]
        [Display(Name = "Assigned By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AssignedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Inspection Started")]
        public DateTime? DateInspectionStarted { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Inspection Ended")]
        public DateTime? DateInspectionEnded { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Report Submitted")]
        public DateTime? DateReportSubmitted { get; set; }
        
        /// <summary>
        /// Notes is required and limited to 500 characters. Any '&amp;', '=' or '?' it contains is
        /// also rewritten by the ToString variants.
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [Required]
        [MaxLength(500)]
        public string Notes { get; set; }
        
        [Display(Name = "Bill Details")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Rendered as a hidden form field, so the value comes back with each post. It is always
        /// written into the text output.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        
        
        /// <summary>
        /// These three members give the model name, table name and select statement as fixed
        /// strings. The select statement reads from vwInspection, not from tbInspection.
        /// </summary>
        public string _ModelName => "Inspection";
        public string _TableName => "tbInspection";
        public string _SelectSQL => "SELECT * FROM vwInspection";
        
        
        /// <summary>
        /// Every segment of ToStringUrlParameters starts with '&amp;', so the result begins with a
        /// comma. For example, EntryID=7 and CustomerFK=3 give ",EntryID7,CustomerFK3,…" after '?'
        /// is removed, '&amp;' becomes ',' and '=' is dropped.
        /// </summary>
        public override string ToString()
        { return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", ""); }
        /// <summary>
        /// withParents defaults to true here, so every set foreign key is replaced by the parent's
        /// own nested string. Reading those parents can run database lookups. Slashes, including
        /// those in culture-formatted dates, become hyphens, and double quotes become single
        /// quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("[]", "").Replace("\"", "'").Replace("/", "-"); }
        
        /// <summary>
        /// A foreign key below 1 is left out, as are null nullable fields and empty strings. The
        /// coverage dates, IsDeleted and SysRowVersion are always included. Dates use the current
        /// culture's default ToString format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        { 
            return ""
                + "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (CustomerFK < 1 ? "" : withParents ? "&CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "]" : "&CustomerFK=" + CustomerFK.ToString() + "")
                + (AddressLocationFK < 1 ? "" : withParents ? "&AddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "]" : "&AddressLocationFK=" + AddressLocationFK.ToString() + "")
                + (InspectionTypeFK < 1 ? "" : withParents ? "&InspectionTypeFK=" + InspectionTypeInspectionTypeFK.ToStringUrlParameters(withParents) + "]" : "&InspectionTypeFK=" + InspectionTypeFK.ToString() + "")
                + "&DateCoveredStart=" + DateCoveredStart
                + "&DateCoveredEnd=" + DateCoveredEnd + ""
                + (AssignedBy < 1 ? "" : withParents ? "&AssignedBy=" + EmployeeAssignedBy.ToStringUrlParameters(withParents) + "]" : "&AssignedBy=" + AssignedBy.ToString() + "")
                + (DateInspectionStarted == null ? "" : "&DateInspectionStarted=" + DateInspectionStarted + "")
                + (DateInspectionEnded == null ? "" : "&DateInspectionEnded=" + DateInspectionEnded + "")
                + (DateReportSubmitted == null ? "" : "&DateReportSubmitted=" + DateReportSubmitted + "")
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                + (BillDetailsFK == null ? "" : withParents ? "&BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "]" : "&BillDetailsFK=" + BillDetailsFK.ToString() + "")
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + "";
        }
        
        
        /// <summary>
        /// This keeps '=' but removes '&amp;' with no replacement, so pairs run together, as in
        /// "EntryID=7CustomerFK=3".
        /// </summary>
        public string ToStringUrl()
        { return ToStringUrlParameters().Replace("?", "").Replace("]", "").Replace("&", ""); }
        
        /// <summary>
        /// Each of these loaders returns the child rows whose foreign key equals this EntryID. Its
        /// optional sqlFilter is appended to the query as an extra condition.
        /// </summary>
        public virtual async Task<ICollection<CorporateLocation>> CorporateLocationLastInspectionFKs(string sqlFilter = "")
        {
            // sqlFilter must not be null, because Trim is called on it. If the trimmed filter
            // starts with "where" in any letter case, those five characters are dropped, so "WHERE
            // IsDeleted = 0" becomes " AND  IsDeleted = 0". Otherwise the untrimmed text is
            // appended after " AND ".
            if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            var list = await DTO.CorporateLocation("SELECT * FROM tbCorporateLocation WHERE LastInspectionFK = " + EntryID + sqlFilter + " ");
            return list;
        }
        
        /// <summary>
        /// Attachments and both team tables are keyed by InspectionFK. The two location tables
        /// instead use LastInspectionFK, the inspection that was last recorded for that location.
        /// </summary>
        public virtual async Task<ICollection<InspectionAttachment>> InspectionAttachmentInspectionFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            var list = await DTO.InspectionAttachment("SELECT * FROM tbInspectionAttachment WHERE InspectionFK = " + EntryID + sqlFilter + " ");
            return list;
        }
        
        public virtual async Task<ICollection<InspectionTeamAgent>> InspectionTeamAgentInspectionFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            var list = await DTO.InspectionTeamAgent("SELECT * FROM tbInspectionTeamAgent WHERE InspectionFK = " + EntryID + sqlFilter + " ");
            return list;
        }
        
        public virtual async Task<ICollection<InspectionTeamStaff>> InspectionTeamStaffInspectionFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            var list = await DTO.InspectionTeamStaff("SELECT * FROM tbInspectionTeamStaff WHERE InspectionFK = " + EntryID + sqlFilter + " ");
            return list;
        }
        
        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationLastInspectionFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            var list = await DTO.NoncorporateLocation("SELECT * FROM tbNoncorporateLocation WHERE LastInspectionFK = " + EntryID + sqlFilter + " ");
            return list;
        }
        
        
        /// <summary>
        /// Holds the customer row after the first load, so later reads make no query.
        /// </summary>
        private Customer _CustomerCustomerFK;
        /// <summary>
        /// A key below 1 returns null without a query. On first access the first matching row is
        /// cached. If no row is found, the cache stays null and the next access queries again.
        /// Changing CustomerFK later does not clear the cache, so the earlier customer is still
        /// returned.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("InspectionCustomerFKs")]
        public virtual Customer CustomerCustomerFK => CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString() + "").FirstOrDefault());

        
        /// <summary>
        /// Works like CustomerCustomerFK: a key below 1 returns null, the first hit is cached, and
        /// a miss is retried on each access.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("InspectionAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK => AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString() + "").FirstOrDefault());

        
         /// <summary>
         /// Works the same way, keyed on InspectionTypeFK.
         /// </summary>
         private InspectionType _InspectionTypeInspectionTypeFK; 
        [ForeignKey("InspectionTypeFK")]
        [InverseProperty("InspectionInspectionTypeFKs")]
        public virtual InspectionType InspectionTypeInspectionTypeFK => InspectionTypeFK < 1 ? null : _InspectionTypeInspectionTypeFK ?? (_InspectionTypeInspectionTypeFK = DTO.InspectionType_X("SELECT * FROM tbInspectionType WHERE EntryID = " + InspectionTypeFK.ToString() + "").FirstOrDefault());

        
         /// <summary>
         /// AssignedBy is an employee key, and it resolves through tbEmployee with the same caching
         /// rules as the other parents.
         /// </summary>
         private Employee _EmployeeAssignedBy; 
        [ForeignKey("AssignedBy")]
        [InverseProperty("InspectionAssignedBys")]
        public virtual Employee EmployeeAssignedBy => AssignedBy < 1 ? null : _EmployeeAssignedBy ?? (_EmployeeAssignedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + AssignedBy.ToString() + "").FirstOrDefault());

        
        /// <summary>
        /// BillDetailsFK is nullable, and only null skips the lookup here. A value of 0 still runs
        /// the query, unlike the checks for a key below 1 on the other parents.
        /// </summary>
        private BillDetails _BillDetailsBillDetailsFK;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("InspectionBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK => BillDetailsFK == null ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString() + "").FirstOrDefault());

    }
}
