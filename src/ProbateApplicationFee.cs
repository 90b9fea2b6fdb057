/*
 * Maps one probate application fee row (table tbProbateApplicationFee) with validation and display
 * attributes, and builds EXEC command strings for stored procedures. Child payments are read
 * through one procedure with an optional filter appended. The parent Probate is read through
 * another and cached on the instance. Static builders add a mode code (-1 to -5) plus the session
 * user and session ids to a procedure name shared by every caller. A companion search class packs
 * start and end range pairs into a mode-10 call on its own per-instance procedure name.
 */
using System.Globalization;
using System.Linq;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Web.UI;
    using System.Web.Mvc;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// class represents ProbateApplicationFee Model
    /// </summary>
    [Table("tbProbateApplicationFee", Schema = "dbo")]
    public partial class ProbateApplicationFee
    {
        /// <summary>
        /// Cache behind ProbateProbateFK, filled on the first successful read and returned from
        /// then on. Changing ProbateFK later does not clear it, so the earlier parent keeps being
        /// returned.
        /// </summary>
        private Probate _ProbateProbateFK;

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Ties this key to the ProbateProbateFK navigation property below, which carries the
        /// matching ForeignKey("ProbateFK").
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("ProbateProbateFK")]

        [Display(Name = "Probate")]
        [Required]
        public int ProbateFK { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [Required]
        public decimal Amount { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Due Date")]
        public DateTime? DueDate { get; set; }

        [MaxLength(50)]
        [Display(Name = "Web GUID")]
        public string WebGUID { get; set; }

        [Required]
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Kept as a hidden form field so its value goes out with the page and comes back on post.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #region Child

        /// <summary>
        /// public virtual method to get list of ProbateRegistrationPayment objects reference ProbateApplicationFeeFK by calling executing sProbateRegistrationPayment_RowsForProbateApplicationFee sp, filter if optional
        ///</summary>
        public virtual async System.Threading.Tasks.Task<ICollection<ProbateRegistrationPayment>> ProbateRegistrationPaymentProbateApplicationFeeFKs(string sqlFilter = "")
        {
            // The filter must pass CRUD.IsFilterCondition before any of it is joined into the
            // command; if it fails, an exception is thrown and no query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-blank filter not already starting with "and " (checked after trimming,
            // ignoring case) gets that prefix. For example, "Amount > 5" becomes "and Amount > 5",
            // while "AND Amount > 5" is left as is. A blank filter is left untouched.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){
                sqlFilter = "and " + sqlFilter;
            }
            // EntryID is the procedure's first argument and the filter follows after a space. For
            // EntryID 12 and filter "Amount > 5", the text is "Exec
            // sProbateRegistrationPayment_RowsForProbateApplicationFee 12 and Amount > 5".
            var recs = await DTO.ProbateRegistrationPayment("Exec sProbateRegistrationPayment_RowsForProbateApplicationFee " + this.EntryID + " " + sqlFilter + "");
            var List = recs;
            return List;
        }

        #endregion Child

        #region Parents

        /// <summary>
        /// public virtual reference property to Probate object by ProbateFK = EntryID
        /// </summary>
        [ForeignKey("ProbateFK")]
        [InverseProperty("ProbateApplicationFeeProbateFKs")]
        public virtual Probate ProbateProbateFK
        {
            get
            {
                // Waits on the async DTO call through .Result and keeps only the first row. If no
                // row comes back, the field stays null, so the next read queries again.
                return _ProbateProbateFK ?? (_ProbateProbateFK = DTO.Probate("Exec sProbate_Row " + this.ProbateFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endregion Parents


        #region Methods

        //SP Name to Query Data
        private static string _SysDataSP = "sProbateApplicationFee_Row";
        /// <summary>
        /// Static, so one value serves every instance and all five builders below. A set from
        /// anywhere redirects every later call, and only this class can read it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Mode -1 with arguments in this order: quoted user id, quoted session id (each falling
        /// back to "0"), search, page number, page size. Numbers use the invariant culture. For
        /// user 7, session "s1", page 2 and size 25, the text starts "EXEC
        /// sProbateApplicationFee_Row -1,'7','s1'," and ends ",2,25", with the valNull output of
        /// search between.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " -1,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The four row builders share one layout and differ only in mode: -2 first, -3 last, -4
        /// previous, -5 next. The id is the final argument; what it means for each mode is up to
        /// the procedure.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " -2,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " -3,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " -4,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " -5,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Methods

    }
    /// <summary>
    /// search filters for ProbateApplicationFee Model
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ProbateApplicationFee_Search
    {
        /// <summary>
        /// Each field ending in _1 pairs with the same name ending in _2 to give the start and end
        /// of a range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProbateFK")]
        public int? ProbateFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value below EntryID_1. The ProbateFK, Amount and DueDate
        /// pairs below follow the same rule.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ProbateFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
        [Display(Name = "ProbateFK")]
        public int? ProbateFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName="Amount_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
        [Display(Name = "Amount")]
        public decimal? Amount_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DueDate_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        #region Methods

        //SP Name to Query Data
        private string _SysDataSP = "sProbateApplicationFee_Row";
        /// <summary>
        /// Per instance, unlike the static one on the model. The Bind Exclude on the class keeps
        /// model binding from setting it from request data.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Mode 10, then user id and session id, then start and end pairs for EntryID, ProbateFK,
        /// Amount and DueDate, then WebGUID_1 and Notes_1. WebGUID_2 and Notes_2 do not appear in
        /// the command.
        /// </summary>
        public string Search()
        {
            // A null int? gives "" from ToString. Amount uses the invariant culture and turns null
            // into "" through ?? "", so 12.5 is always written "12.5" whatever the session
            // culture.
            return "EXEC " + SysDataSP + " 10,'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
								 + "," + Utils.valNull(EntryID_1.ToString(), true) + "," + Utils.valNull(EntryID_2.ToString(), true) 
								 + "," + Utils.valNull(ProbateFK_1.ToString(), true) + "," + Utils.valNull(ProbateFK_2.ToString(), true) 
								 + "," + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "," + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) 
								 + "," + Utils.valNull(Utils.ToDateString(DueDate_1)) + "," + Utils.valNull(Utils.ToDateString(DueDate_2)) 
								 + "," + Utils.valNull(WebGUID_1, false) + "," + Utils.valNull(Notes_1, false) ;
        }
        #endregion Methods

    }

}
