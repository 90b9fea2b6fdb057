/*
 * Maps each row of dbo.tbVesselInsurance to a validated model and builds the matching range
 * search. The data annotations drive MVC validation and the dd-MMM-yyyy date display on the
 * entity. A second partial part loads the insurer behind InsuranceCompany on first read and caches
 * it on the instance. VesselInsurance_Search holds a from/to pair per column and turns the
 * non-null ones into one SELECT against a schema-qualified table function chosen by SysDataSP.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Models
    /// <summary>
    /// Certificates and Insurances must be renewed every year.  This table is to record all such certificates
    ///  and insurances for each vessel with their important dates (ValidFrom and ValidTo) and
    ///  any details about the certificate/insurance.
    ///  
    /// For ISH/ISPS Certificates, choose next menu option (below). This will fill ISH/ISPS
    /// sub-grid automatically based on the Issued date &amp; Valid date entered in Vessel Insurance grid.
    /// 
    /// The challenge is to attend an earlier Audit that is occurring within the 3 months of the expiry date.
    /// For example: Suppose an Audit took place 2 months prior to the current ISH/ISPS Certificate’s expiry date,
    /// and we need to add the NEW CERTIFICATE for that audit that came into effect from the date of the earlier
    /// audit.It does not wait until 1 year (and 3 months) after the current certificate expires.
    /// </summary>
    [Table("tbVesselInsurance", Schema = "dbo")]
    public partial class VesselInsurance
    {
        #region Model

        /// <summary>
        /// Id
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int EntryID { get; set; }

        /// <summary>
        /// Required with Range 1..int.MaxValue, so a posted 0, which is an int's default when the
        /// field is left out, fails validation.
        /// </summary>
        [Required]
        [Display(Name = "Vessel FK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Range(1, 2147483647, ErrorMessage = "Please enter a value Greater than 0 and Less than 2147483647")]
        public int VesselFK { get; set; }

        /// <summary>
        /// Nullable and without a Range, so an empty value stays null; CorporateInsuranceCompany
        /// treats null and any value below 1 as no insurer.
        /// </summary>
        [Display(Name = "Insurance Company")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceCompany { get; set; }

        /// <summary>
        /// Same rule as VesselFK: a value of 0 or less fails the Range check.
        /// </summary>
        [Required]
        [Display(Name = "Insurance Type FK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Range(1, 2147483647, ErrorMessage = "Please enter a value Greater than 0 and Less than 2147483647")]
        public int InsuranceTypeFK { get; set; }

        /// <summary>
        /// Required, and ApplyFormatInEditMode makes edit forms show the date as dd-MMM-yyyy too,
        /// not only read-only views.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Coverage Start Date")]
        public DateTime CoverageStartDate { get; set; }

        /// <summary>
        /// Same required date and display format as the start date.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Coverage Expiry Date")]
        public DateTime CoverageExpiryDate { get; set; }

        /// <summary>
        /// MaxLength(50) is checked in validation; a longer reference is rejected before saving.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Insurance Ref")]
        public string InsuranceRef { get; set; }

        /// <summary>
        /// the masterBillID of the BillDetails is saved as an FK in this grid and VesselInsurnaceID will be saved as an FK in the Bill Details grid. this will work like a 
        /// double back-link between the two grids. 
        /// 
        /// Note: the EnteredByID, EnteredOn, CreatedByID, CreatedOn, FieldVCID &amp; Deleted are saved in the usual way.
        /// </summary>
        [Display(Name = "Bill Details FK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Range(1, 2147483647, ErrorMessage = "Please enter a value Greater than 0 and Less than 2147483647")]
        public int? BillDetailsFK { get; set; }
        #endregion Model
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Nullable audit timestamp; null when no creation time was recorded.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Deletion flag kept on the row instead of removing it.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Free-text system reference; no length limit is declared here.
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Row version held as a long.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Nullable user id of the last editor.
        /// </summary>
        public int? UpdatedBy { get; set; }
        /// <summary>
        /// Nullable time of the last edit.
        /// </summary>
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class VesselInsurance
    {
        #region Navigation FKs

        /// <summary>
        /// Cache for CorporateInsuranceCompany; it stays null until a lookup returns at least one
        /// row.
        /// </summary>
        private Corporate corporateInsuranceCompany;

        /// <summary>The insurer named by InsuranceCompany, read once (BusinessLogic.VesselFlag-VesselInsurance.cs).</summary>
        public virtual Corporate CorporateInsuranceCompany
        {
            // Each read of this getter may open a database connection, so reading it in a loop
            // over many rows costs one round trip per uncached row.
            get
            {
                // Ids below 1 never reach the database; for example an InsuranceCompany of 0
                // returns null at once.
                if (InsuranceCompany == null || InsuranceCompany < 1)
                    return null;
                // The cached value is returned without a query once set. An empty result leaves
                // the field null, so the next read queries again.
                if (corporateInsuranceCompany == null)
                {
                    // A new connection per lookup; it is not shared with other queries.
                    System.Data.SqlClient.SqlConnection connection = Utils.NewConnection();
                    // The procedure is called by name with its @EntryID argument bound to a
                    // parameter of the same name.
                    System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("EXEC dbo.spGetCorporateByEntryID @EntryID = @EntryID", connection);
                    // The insurer id goes in as a parameter value, not as text in the command
                    // string.
                    command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EntryID", InsuranceCompany.Value));
                    connection.Open();
                    System.Data.SqlClient.SqlDataReader reader;
                    // CloseConnection ties the connection's lifetime to the reader, so closing the
                    // reader closes the connection.
                    try { reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection); }
                    catch { connection.Dispose(); throw; }
                    // DTO.Corporate turns the reader's rows into Corporate objects; only the first
                    // row is kept.
                    List<Corporate> rows = DTO.Corporate(reader);
                    corporateInsuranceCompany = rows.Count == 0 ? null : rows[0];
                }
                // Either the cached insurer or null when the procedure returned no rows.
                return corporateInsuranceCompany;
            }
        }

        #endregion Navigation FKs
    }

    /// <summary>
    /// Bind(Exclude) keeps MVC model binding from filling SysDataSP from request data, so a form or
    /// query string cannot choose the schema that Search puts into its SQL.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VesselInsurance_Search
    {
        #region Properties

        /// <summary>
        /// Lower bound of the EntryID range; null means no lower bound is sent.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Lower bound for VesselFK; null leaves it out of the call.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselFK")]
        public int? VesselFK_1 { get; set; }

        /// <summary>
        /// Lower bound for the insurer id.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InsuranceCompany")]
        public int? InsuranceCompany_1 { get; set; }

        /// <summary>
        /// Lower bound for the insurance type.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InsuranceTypeFK")]
        public int? InsuranceTypeFK_1 { get; set; }

        /// <summary>
        /// Earliest coverage start date to match.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageStartDate")]
        public DateTime? CoverageStartDate_1 { get; set; }

        /// <summary>
        /// Earliest coverage expiry date to match.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageExpiryDate")]
        public DateTime? CoverageExpiryDate_1 { get; set; }

        /// <summary>
        /// InsuranceRef_1 is the only text filter that Search passes on.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "InsuranceRef")]
        public string InsuranceRef_1 { get; set; }

        /// <summary>
        /// Lower bound for BillDetailsFK.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// GenericCompare requires EntryID_2 to be at least EntryID_1, so a range of 10 to 5 fails
        /// validation with the given message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Upper bound for VesselFK, checked against VesselFK_1 in the same way.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselFK")]
        [GenericCompare(CompareToPropertyName = "VesselFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VesselFK_2 { get; set; }

        /// <summary>
        /// Upper bound for the insurer id, checked against InsuranceCompany_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InsuranceCompany")]
        [GenericCompare(CompareToPropertyName = "InsuranceCompany_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InsuranceCompany_2 { get; set; }

        /// <summary>
        /// Upper bound for the insurance type, checked against InsuranceTypeFK_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InsuranceTypeFK")]
        [GenericCompare(CompareToPropertyName = "InsuranceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InsuranceTypeFK_2 { get; set; }

        /// <summary>
        /// End of the start-date range; GenericCompare rejects an end date earlier than
        /// CoverageStartDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageStartDate")]
        [GenericCompare(CompareToPropertyName = "CoverageStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? CoverageStartDate_2 { get; set; }

        /// <summary>
        /// End of the expiry-date range, compared with CoverageExpiryDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageExpiryDate")]
        [GenericCompare(CompareToPropertyName = "CoverageExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? CoverageExpiryDate_2 { get; set; }

        /// <summary>
        /// Holds a second reference value with the same 50-character limit.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "InsuranceRef")]
        public string InsuranceRef_2 { get; set; }

        /// <summary>
        /// Upper bound for BillDetailsFK, checked against BillDetailsFK_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }


        /// <summary>
        /// Each search object starts with the session-wide default schema.
        /// </summary>
        string _SysDataSP = Sessions.DefaultSysDataSP;
        /// <summary>
        /// The getter is private, so outside code can set the schema but not read it back; only
        /// Search uses it.
        /// </summary>
        public string SysDataSP {
            private get {
                return _SysDataSP;
            } set {
                _SysDataSP = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Returns SQL text only; running it is left to the caller.
        /// </summary>
        public string Search()
        {
            // User id and the quoted session id always come first. Then each filter is appended as
            // a named argument only when it is non-null. For example, with only VesselFK_1 and
            // VesselFK_2 set, the call ends with the session id followed by the @VesselFK_1 and
            // @VesselFK_2 arguments. Numbers go through valNull with true, dates go through
            // ToDateString, and the text filter goes through valNull alone.
            return "SELECT * FROM " + SysDataSP + ".ufn_tbVesselInsurance_Search(" +
                Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (VesselFK_1 == null ? "" : ",@VesselFK_1=" + Utils.valNull(VesselFK_1.ToString(), true)) +
                (VesselFK_2 == null ? "" : ",@VesselFK_2=" + Utils.valNull(VesselFK_2.ToString(), true)) +
                (InsuranceCompany_1 == null ? "" : ",@InsuranceCompany_1=" + Utils.valNull(InsuranceCompany_1.ToString(), true)) +
                (InsuranceCompany_2 == null ? "" : ",@InsuranceCompany_2=" + Utils.valNull(InsuranceCompany_2.ToString(), true)) +
                (InsuranceTypeFK_1 == null ? "" : ",@InsuranceTypeFK_1=" + Utils.valNull(InsuranceTypeFK_1.ToString(), true)) +
                (InsuranceTypeFK_2 == null ? "" : ",@InsuranceTypeFK_2=" + Utils.valNull(InsuranceTypeFK_2.ToString(), true)) +
                (CoverageStartDate_1 == null ? "" : ",@CoverageStartDate_1=" + Utils.valNull(Utils.ToDateString(CoverageStartDate_1))) +
                (CoverageStartDate_2 == null ? "" : ",@CoverageStartDate_2=" + Utils.valNull(Utils.ToDateString(CoverageStartDate_2))) +
                (CoverageExpiryDate_1 == null ? "" : ",@CoverageExpiryDate_1=" + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_1))) +
                (CoverageExpiryDate_2 == null ? "" : ",@CoverageExpiryDate_2=" + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_2))) +
                (InsuranceRef_1 == null ? "" : ",@InsuranceRef_1=" + Utils.valNull(InsuranceRef_1)) +
                (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) + ")";

        }
    }
    #endregion Models
}
#pragma warning restore CS1591
