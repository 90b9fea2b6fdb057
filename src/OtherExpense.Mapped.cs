/*
 * Maps one row of dbo.tbOtherExpense to an MVC model and builds the SQL text used to read it. The
 * data-annotation attributes drive form validation and display. Each of the five navigation
 * properties loads its parent record on first read, through a DTO query keyed by the matching
 * foreign-key column, and keeps it in a private field. The static paging methods only return EXEC
 * strings for one shared stored procedure. That procedure's name sits in a static field, so a
 * change made through SysDataSP applies to every later call from any instance.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
    [Table("tbOtherExpense", Schema = "dbo")]
    public partial class OtherExpense {

        /// <summary>
        /// Empty constructor. Every property keeps its default, so EntryID and the non-nullable
        /// foreign keys stay 0 until they are set.
        /// </summary>
        public OtherExpense() {
        }

        #region fields

        /// <summary>
        /// Default procedure name used by every paging method below. The static SysDataSP setter
        /// replaces it for the whole type.
        /// </summary>
        private static string _SysDataSP = "psCustomData_A3VIlqQpQOYhMNuw8S2h12jVeagzUBFw";

        /// <summary>
        /// Caches for the navigation properties, one per parent. Each stays null until its getter
        /// finds a matching row. Nothing clears it when the foreign-key value changes later, so a
        /// loaded parent stays attached even after its key is edited.
        /// </summary>
        private GLTrans _GLTransGLTransFK;
        private Currency _CurrencyCurrencyFK;
        private Employee _EmployeeEmployeeFK;
        private Customer _CustomerSupplierFK;
        private Job _JobJobFK;

        #endregion

        #region properties

        /// <summary>
        /// Identity key that the database fills on insert, so a new unsaved record carries 0.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// ForeignKey names the navigation property GLTransGLTransFK, which pairs this column with
        /// the lazy getter further down.
        /// </summary>
        [Display(Name = "GL Trans")]
        [Required]
        [ForeignKey("GLTransGLTransFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 GLTransFK { get; set; }

        /// <summary>
        /// Shown and edited with two decimals, so 12.5 renders as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [Required]
        public decimal Amount { get; set; }

        /// <summary>
        /// The only optional parent key. The CurrencyCurrencyFK getter skips its query when this is
        /// null.
        /// </summary>
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        [Display(Name = "Employee")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EmployeeFK { get; set; }

        /// <summary>
        /// The label says Supplier, but the CustomerSupplierFK getter looks this key up in
        /// tbCustomer.
        /// </summary>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Supplier")]
        public Int32 SupplierFK { get; set; }

        [MaxLength(50)]
        [Display(Name = "Supplier Ref")]
        public string SupplierRef { get; set; }

        [Display(Name = "Job")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 JobFK { get; set; }

        [Required]
        [MaxLength(200)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Date only, shown as the day, the short month name and a four-digit year in both display
        /// and edit mode.
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so the value read with the record travels back with the form
        /// post.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName {
            get { return "Customer Receipt"; }
        }

        public string _TableName {
            get { return "tbOtherExpense"; }
        }

        /// <summary>
        /// Lists every column up to IsDeleted under the alias M, taking the table from _TableName.
        /// SysRowVersion and SysRef are not in the list.
        /// </summary>
        public string _SelectSQL {
            get {
                return @"SELECT M.EntryID, M.GLTransFK, M.Amount, M.CurrencyFK, M.EmployeeFK, M.SupplierFK, M.SupplierRef, M.JobFK, M.Notes, M.CreatedBy, M.CreatedOn, M.UpdatedBy,
									M.UpdatedOn, M.IsDeleted
                         FROM  dbo." + _TableName + @" AS M";
            }
        }

        //foreign
        [ForeignKey("GLTransFK")]
        [InverseProperty("OtherExpenseGLTransFKs")]
        public virtual GLTrans GLTransGLTransFK {
            // The first read runs the query through DTO and waits on the task's Result, so it
            // blocks until the query returns. When no row matches, FirstOrDefault gives null, the
            // cache stays empty and the next read queries again.
            get {
                if (_GLTransGLTransFK == null) {
                    _GLTransGLTransFK = DTO.GLTrans("SELECT * FROM tbGLTrans WHERE EntryID = " + this.GLTransFK.ToString()).Result.FirstOrDefault();
                }
                return _GLTransGLTransFK;
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("OtherExpenseCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK {
            get {
                // Checks CurrencyFK first. With no currency key, the getter returns null without
                // touching the database.
                if (_CurrencyCurrencyFK == null && this.CurrencyFK != null) {
                    _CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).Result.FirstOrDefault();
                }
                return _CurrencyCurrencyFK;
            }
        }

        [ForeignKey("EmployeeFK")]
        [InverseProperty("OtherExpenseEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK {
            // Same pattern as GLTransGLTransFK. The key is a required int and is always queried,
            // so a value of 0 runs a lookup for EntryID 0.
            get {
                if (_EmployeeEmployeeFK == null) {
                    _EmployeeEmployeeFK = DTO.Employee("SELECT * FROM tbEmployee WHERE EntryID = " + this.EmployeeFK.ToString()).Result.FirstOrDefault();
                }
                return _EmployeeEmployeeFK;
            }
        }

        [ForeignKey("SupplierFK")]
        [InverseProperty("OtherExpenseSupplierFKs")]
        public virtual Customer CustomerSupplierFK {
            // Resolves the supplier key against tbCustomer and caches the Customer row like the
            // other getters.
            get {
                if (_CustomerSupplierFK == null) {
                    _CustomerSupplierFK = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + this.SupplierFK.ToString()).Result.FirstOrDefault();
                }
                return _CustomerSupplierFK;
            }
        }

        [ForeignKey("JobFK")]
        [InverseProperty("OtherExpenseJobFKs")]
        public virtual Job JobJobFK {
            get {
                if (_JobJobFK == null) {
                    _JobJobFK = DTO.Job("SELECT * FROM tbJob WHERE EntryID = " + this.JobFK.ToString()).Result.FirstOrDefault();
                }
                return _JobJobFK;
            }
        }

        /// <summary>
        /// Static, so one assignment redirects the paging methods for every instance and every
        /// thread. The private getter means only this class can read the name back.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        //paging methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // Example: ALL("x", 2, 25) gives EXEC, the procedure, @Method='ALL', @UserFK with the
            // user id unquoted, @Session with the session id in single quotes, @Filter with the
            // search text as valNull formats it, then @PageNo=2 and @PageSize=25. "0" is passed to
            // GetSessionValue as the default for both session values.
            return "EXEC " + SysDataSP + " @Method='ALL', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Filter=" +
                   Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            // FIRST, LAST, PREVIOUS and NEXT share this shape: the same user, session and filter
            // arguments, then @ID with the id passed in. That id is formatted under the invariant
            // culture, so its text never depends on the thread culture.
            return "EXEC " + SysDataSP + " @Method='FIRST', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Filter=" +
                   Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " @Method='LAST', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Filter=" +
                   Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " @Method='PREVIOUS', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Filter=" +
                   Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " @Method='NEXT', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @Session='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Filter=" +
                   Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
