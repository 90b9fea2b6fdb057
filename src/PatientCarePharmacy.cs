/*
 * Maps rows of dbo.tbPatientCarePharmacy to an entity with validation and display attributes, and
 * loads its three parent rows through DTO queries on first access, caching them. It turns its
 * values into query-string-like text in several escaped forms, some of which pull in parent rows
 * recursively. It also builds "exec" command strings for a grid stored procedure, used for paging,
 * moving between rows and range searching. The search class holds optional start and end bounds
 * per column and appends a filter fragment for each bound that is set. Both classes read the user
 * and session identifiers through Utils.GetSessionValue each time a command string is built.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{	
    /// <summary>
    /// The table name also appears hard-coded in _TableName, _SelectSQL and the command strings'
    /// stored procedure, so renaming the table means changing each of them.
    /// </summary>
    [Table("tbPatientCarePharmacy", Schema = "dbo")]   
    public class PatientCarePharmacy 
    {
        public PatientCarePharmacy(){}
        /// <summary>
        /// Assigned by the database as an identity, so a new unsaved instance holds 0;
        /// ToStringUrlParameters leaves out the EntryID pair while the value is below 1.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID {get; set;}

        /// <summary>
        /// Non-nullable, so "no patient" is expressed as a value below 1, which both the serializer
        /// and PatientTreatmentPatientFK treat as unset.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Patient")]                    
        [ForeignKey("PatientTreatmentPatientFK")]            
        public int PatientFK { get; set; }


        /// <summary>
        /// Null means no drug; the related row is read from tbInvoiceItem, not a drug table, by
        /// InvoiceItemDrugFK.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Drug")]                        
        public int? DrugFK { get; set; }


        /// <summary>
        /// The digits-only pattern has no minus sign, so a negative quantity fails validation.
        /// </summary>
        [Display(Name = "Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Billing Service Item")]                        
        public int? BillingServiceItemFK { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Stored as datetime but shown and edited as a date only, in the day-month-year format
        /// given here.
        /// </summary>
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

        /// <summary>
        /// Written to the serialized text on every call, even when false, unlike the nullable
        /// fields, which are skipped when null.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input so it travels back with the form; always written to the
        /// serialized text, even when 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// The 150 limit matches the nvarchar(150) column; an empty or null value is left out of
        /// the serialized text.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }


        public string _ModelName { get { return "PatientCarePharmacy"; } }
        public string _TableName { get { return "[dbo].[tbPatientCarePharmacy]"; } }
        /// <summary>
        /// The table is aliased "a", the same prefix the search fragments put on column names.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [EntryID], [PatientFK], [DrugFK], [Quantity], [BillingServiceItemFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbPatientCarePharmacy] a"; } }

        /// <summary>
        /// Flattens the key=value text: line breaks become spaces, "%" becomes "?" and every
        /// "&amp;" is dropped, so EntryID 5, PatientFK 3, IsDeleted false and SysRowVersion 0 give
        /// "?EntryID=5PatientFK=3IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(Common.CRLF, " ").Replace("%", "?").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each set foreign key is replaced by its parent's
        /// own text, which can run database queries. "&amp;" is escaped before "&amp;#39;" is
        /// inserted, so the new ampersand is not escaped twice.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(Common.CRLF, " ").Replace("%", "?")
                .Replace("&", "&amp;")
                .Replace("'", "&#39;")
                .Replace(@"\", "[backslash]");
        }

        /// <summary>
        /// Each pair ends in "&amp;" after a leading "?". With withParents, a set foreign key
        /// becomes the bracketed navigation name followed by the parent's text, and withParents is
        /// passed on, so parents of parents are included too. Dates use DateTime.ToString with the
        /// current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + @"?"
            + (EntryID < 1 ? "" : @"EntryID=" + EntryID.ToString() + @"&")
            + (PatientFK < 1 ? "" : withParents ? @"[PatientTreatmentPatientFK]" + PatientTreatmentPatientFK.ToStringUrlParameters(withParents) + @"&" : @"PatientFK=" + PatientFK.ToString() + @"&")
            + (DrugFK == null ? "" : withParents ? @"[InvoiceItemDrugFK]" + InvoiceItemDrugFK.ToStringUrlParameters(withParents) + @"&" : @"DrugFK=" + DrugFK.ToString() + @"&")
            + (Quantity == null ? "" : @"Quantity=" + Quantity.ToString() + @"&")
            + (BillingServiceItemFK == null ? "" : withParents ? @"[BillingServiceItemBillingServiceItemFK]" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + @"&" : @"BillingServiceItemFK=" + BillingServiceItemFK.ToString() + @"&")
            + (CreatedBy == null ? "" : @"CreatedBy=" + CreatedBy.ToString() + @"&")
            + (CreatedOn == null ? "" : @"CreatedOn=" + CreatedOn.ToString() + @"&")
            + (UpdatedBy == null ? "" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&")
            + (UpdatedOn == null ? "" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&")
            + @"IsDeleted=" + IsDeleted.ToString() +  @"&"
            + @"SysRowVersion=" + SysRowVersion.ToString() +  @"&"
            + (string.IsNullOrEmpty(SysRef) ? "" : @"SysRef=" + SysRef + @"&")
            + @"";
        }

        /// <summary>
        /// Uses the form without parents and strips "?", "%" and "&amp;", so the pairs run together
        /// with nothing between them.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("%", "").Replace("&", "");
        }
        /* If this field is a connection to another table then it will join the two and this property will hold the connected row or rows */
        [InverseProperty("PatientCarePharmacyPatientFKs")]
        [ForeignKey("PatientFK")]            
        public virtual PatientTreatment PatientTreatmentPatientFK
        {
            get
            {
                // Returns null when PatientFK is below 1; otherwise it returns the cached row or
                // queries it by EntryID and keeps the first match. A miss leaves the cache null,
                // so the next access queries again, and changing PatientFK after a load does not
                // clear the cached row.
                return PatientFK < 1 ? null : _PatientTreatmentPatientFK ?? (_PatientTreatmentPatientFK = DTO.PatientTreatment_X("SELECT * FROM tbPatientTreatment WHERE EntryID = " + PatientFK.ToString()).FirstOrDefault());
            }
        }
        private PatientTreatment _PatientTreatmentPatientFK;

        /* If this field is a connection to another table then it will join the two and this property will hold the connected row or rows */
        [ForeignKey("DrugFK")]
        [InverseProperty("PatientCarePharmacyDrugFKs")]
        public virtual InvoiceItem InvoiceItemDrugFK
        {
            get
            {
                // Same lazy pattern as the patient lookup, keyed by DrugFK against tbInvoiceItem;
                // a null DrugFK returns null without querying.
                return DrugFK == null ? null : _InvoiceItemDrugFK ?? (_InvoiceItemDrugFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + DrugFK.ToString()).FirstOrDefault());
            }
        }
        private InvoiceItem _InvoiceItemDrugFK;

        /* If this field is a connection to another table then it will join the two and this property will hold the connected row or rows */
        [InverseProperty("PatientCarePharmacyBillingServiceItemFKs")]
        [ForeignKey("BillingServiceItemFK")]            
        public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK
        {
            get
            {
                // Same lazy pattern again, keyed by BillingServiceItemFK against
                // tbBillingServiceItem.
                return BillingServiceItemFK == null ? null : _BillingServiceItemBillingServiceItemFK ?? (_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID = " + BillingServiceItemFK.ToString()).FirstOrDefault());
            }
        }
        private BillingServiceItem _BillingServiceItemBillingServiceItemFK;


        //Just in case we need to use a different sp for testing production etc
		private static string _SysDataSP = "sp_GridData_PatientCarePharmacy";
        /// <summary>
        /// Static, so setting it changes the procedure name in every later command string built by
        /// this class, for all callers; the getter is private.
        /// </summary>
        public static string SysDataSP
		{
		    private get { return _SysDataSP; }
		    set { _SysDataSP = value; }
		}
		
		/// <summary>
		/// Builds the procedure arguments in this order: user id, quoted session id, search, page
		/// number, page size; the numbers use the invariant culture, so defaults end in "1, 25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The four row-moving commands share the same first three arguments, then pass three
		/// numbers and the current id; this one passes 0, 0, 0.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, 0, 0, " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Passes -1 in the first of the three numbers, which is the only thing that sets it apart
		/// from RowFirst.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -1, 0, 0, " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Passes -1 in the second of the three numbers.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, -1, 0, " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Passes 1 in the second of the three numbers.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, 1, 0, " + id.ToString(CultureInfo.InvariantCulture);
		}

    }    
   
    /* =======================================================
     *  Model class for table:       tbPatientCarePharmacy
     *  Table structure:
        [EntryID] int, [PatientFK] int, [DrugFK] int, [Quantity] int, [BillingServiceItemFK] int, [CreatedBy] int, [CreatedOn] datetime, [UpdatedBy] int, [UpdatedOn] datetime, [IsDeleted] bit, [SysRowVersion] bigint, [SysRef] nvarchar(150)        
     * =======================================================
     */
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientCarePharmacy_Search
    {
		/// <summary>
		/// Binding excludes SysDataSP, so a posted form cannot set the procedure name. Each column
		/// has a nullable start (_1) and end (_2) bound.
		/// </summary>
		public PatientCarePharmacy_Search(){}
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get; set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PatientFK")]
		public int? PatientFK_1 {get; set;}
        [Display(Name = "DrugFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DrugFK_1 {get; set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Quantity")]
		public int? Quantity_1 {get; set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillingServiceItemFK")]
		public int? BillingServiceItemFK_1 {get; set;}
        /// <summary>
        /// Each end bound must be greater than or equal to its start bound, so EntryID_1 = 10 with
        /// EntryID_2 = 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get; set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PatientFK")]
        [GenericCompare(CompareToPropertyName = "PatientFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PatientFK_2 {get; set;}
        [Display(Name = "DrugFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DrugFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DrugFK_2 {get; set;}
        [Display(Name = "Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Quantity_2 {get; set;}
        [Display(Name = "BillingServiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillingServiceItemFK_2 {get; set;}


        //Just in case we need to use a different sp for testing production etc
		private string _SysDataSP = "sp_GridData_PatientCarePharmacy";
        /// <summary>
        /// An instance property, unlike the entity's static one, so each search object starts with
        /// the default name and a change affects only that object.
        /// </summary>
        public string SysDataSP
		{
		    private get { return _SysDataSP; }
		    set { _SysDataSP = value; }
		}
		
		public string Search()
		{
			// Each set bound appends " and a.Column >= value" or "<= value" directly after the
			// session id, with no comma, in order start then end for each column. Unset bounds add
			// nothing, so a search with no bounds ends right after the session id. For PatientFK_1
			// = 3 and PatientFK_2 = 7, two PatientFK fragments are appended, each with its value
			// passed through Utils.valNull.
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + (!EntryID_1.HasValue ? "" : @" and a.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : @" and a.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
            + (!PatientFK_1.HasValue ? "" : @" and a.PatientFK >= " + Utils.valNull(PatientFK_1.ToString(), true))
            + (!PatientFK_2.HasValue ? "" : @" and a.PatientFK <= " + Utils.valNull(PatientFK_2.ToString(), true))
            + (!DrugFK_1.HasValue ? "" : @" and a.DrugFK >= " + Utils.valNull(DrugFK_1.ToString(), true))
            + (!DrugFK_2.HasValue ? "" : @" and a.DrugFK <= " + Utils.valNull(DrugFK_2.ToString(), true))
            + (!Quantity_1.HasValue ? "" : @" and a.Quantity >= " + Utils.valNull(Quantity_1.ToString(), true))
            + (!Quantity_2.HasValue ? "" : @" and a.Quantity <= " + Utils.valNull(Quantity_2.ToString(), true))
            + (!BillingServiceItemFK_1.HasValue ? "" : @" and a.BillingServiceItemFK >= " + Utils.valNull(BillingServiceItemFK_1.ToString(), true))
            + (!BillingServiceItemFK_2.HasValue ? "" : @" and a.BillingServiceItemFK <= " + Utils.valNull(BillingServiceItemFK_2.ToString(), true))
            ;
		}
    }
}
