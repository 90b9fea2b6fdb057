/*
 * Maps one row of tbTelephoneExpenses for MVC forms, with validation and display attributes on
 * each column, and builds the SQL text used to list records and step between them. Each navigation
 * property loads its related record on first read by sending DTO a select on the matching view,
 * keyed by the foreign key value, and then keeps the result in a private field. The static ALL and
 * Row methods all use one procedure name held in a static field. They put the current user and
 * session values from Utils ahead of the search text and the paging or direction numbers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region [Dto Object {TelephoneExpenses}] 
    [Table("tbTelephoneExpenses", Schema = "dbo")]
    public partial class TelephoneExpenses 
    {
        public TelephoneExpenses()
        {
        }

        /// <summary>
        /// The field is static, so one assignment through SysDataSP changes the procedure for every
        /// instance and every later call in the process.
        /// </summary>
        private static string _SysDataSP = "between2dates";

        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get { return TelephoneExpenses._SysDataSP; }
            set { TelephoneExpenses._SysDataSP = value; }
        }

        /// <summary>
        /// This is an identity column that the database fills on insert, so a newly constructed
        /// object holds 0 here.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// GLTransGLTransFK below uses this value as the EntryID to look up in view_GLTrans.
        /// </summary>
        [Display(Name = "GL Trans")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("GLTransGLTransFK")]
        [Required]
        public int GLTransFK { get; set; }

        [Display(Name = "Amount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        [Required]
        public decimal Amount { get; set; }

        /// <summary>
        /// This is the only nullable link, and CurrencyCurrencyFK sends no query while it is null.
        /// </summary>
        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        [Display(Name = "Employee")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int EmployeeFK { get; set; }

        /// <summary>
        /// This holds an int key into CustomerPhone, not a dialled number, because
        /// CustomerPhoneTelephoneNumber matches it against EntryID.
        /// </summary>
        [Display(Name = "Telephone Number")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int TelephoneNumber { get; set; }

        /// <summary>
        /// This key is resolved against view_Customer through CustomerSupplierFK.
        /// </summary>
        [Display(Name = "Supplier")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int SupplierFK { get; set; }

        [Display(Name = "Supplier Ref")]
        [MaxLength(50)]
        public string SupplierRef { get; set; }

        [Display(Name = "Job")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int JobFK { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(100)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        // Begin to sync
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// A new object starts at 0, and HiddenInput makes the value travel through form posts as a
        /// hidden field.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } = 0;

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        // End to sync

        // Begin to define navigations properties
        public string _ModelName { get { return "TelephoneExpenses"; } }

        public string _TableName { get { return "tbTelephoneExpenses"; } }

        /// <summary>
        /// This selects from the view, not from the table named by _TableName.
        /// </summary>
        public string _SelectSQL { get { return "select * from view_TelephoneExpenses"; } }

        [InverseProperty("TelephoneExpensesGLTransFKs")]
        [ForeignKey("GLTransFK")]
        public virtual GLTrans GLTransGLTransFK
        {
            get {
                // A lookup that found no row leaves the cache null, so that lookup is sent again
                // on every read.
                if (_GLTransGLTransFK == null)
                {
                    // .Result blocks until the DTO call completes. FirstOrDefault gives null when
                    // no row matches. The key is an int, so only digits are joined into the query.
                    _GLTransGLTransFK = DTO.GLTrans("select * from view_GLTrans where EntryID = " + GLTransFK.ToString()).Result.FirstOrDefault();
                }
                return _GLTransGLTransFK;
            }
        }
        GLTrans _GLTransGLTransFK;

        [InverseProperty("TelephoneExpensesCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get {
                // Both checks are needed: with CurrencyFK null the getter returns null without
                // querying.
                if (_CurrencyCurrencyFK == null && CurrencyFK != null)
                {
                    _CurrencyCurrencyFK = DTO.Currency("select * from view_Currency where EntryID = " + CurrencyFK.ToString()).Result.FirstOrDefault();
                }
                return _CurrencyCurrencyFK;
            }
        }
        Currency _CurrencyCurrencyFK;

        [InverseProperty("TelephoneExpensesEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get {
                if (_EmployeeEmployeeFK == null)
                {
                    _EmployeeEmployeeFK = DTO.Employee("select * from view_Employee where EntryID = " + EmployeeFK.ToString()).Result.FirstOrDefault();
                }
                return _EmployeeEmployeeFK;
            }
        }
        Employee _EmployeeEmployeeFK;

        [InverseProperty("TelephoneExpensesTelephoneNumbers")]
        [ForeignKey("TelephoneNumber")]
        public virtual CustomerPhone CustomerPhoneTelephoneNumber
        {
            get {
                if (_CustomerPhoneTelephoneNumber == null)
                {
                    // For example, TelephoneNumber 42 sends "select * from view_CustomerPhone
                    // where EntryID = 42".
                    _CustomerPhoneTelephoneNumber = DTO.CustomerPhone("select * from view_CustomerPhone where EntryID = " + TelephoneNumber.ToString()).Result.FirstOrDefault();
                }
                return _CustomerPhoneTelephoneNumber;
            }
        }
        CustomerPhone _CustomerPhoneTelephoneNumber;

        [InverseProperty("TelephoneExpensesSupplierFKs")]
        [ForeignKey("SupplierFK")]
        public virtual Customer CustomerSupplierFK
        {
            get {
                if (_CustomerSupplierFK == null)
                {
                    _CustomerSupplierFK = DTO.Customer("select * from view_Customer where EntryID = " + SupplierFK.ToString()).Result.FirstOrDefault();
                }
                return _CustomerSupplierFK;
            }
        }
        Customer _CustomerSupplierFK;

        [InverseProperty("TelephoneExpensesJobFKs")]
        [ForeignKey("JobFK")]
        public virtual Job JobJobFK
        {
            get {
                if (_JobJobFK == null)
                {
                    _JobJobFK = DTO.Job("select * from view_Job where EntryID = " + JobFK.ToString()).Result.FirstOrDefault();
                }
                return _JobJobFK;
            }
        }
        Job _JobJobFK;
        // End to define navigations properties

        private static string SqlText(string value)
        {
            // Doubling each single quote lets the text sit inside a quoted SQL literal, so "it's"
            // becomes "it''s". Null is treated as an empty string.
            return (value ?? "").Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // With default arguments and no session values this gives "exec between2dates 0,
            // <quoted session>, '', 1, 25". The search text is escaped by SqlText, and
            // InvariantCulture keeps the numbers as plain digits.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + SqlText(search) + "', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") {
            // Every Row method uses the same argument order as ALL, with page size 1 and the
            // current id added at the end. The fourth argument is 1 here, 2 in RowLast, 3 in
            // RowPrevious and 4 in RowNext, and it is the only thing that tells the procedure
            // which move to make.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + SqlText(search) + "', 1, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + SqlText(search) + "', 2, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            // This differs from RowFirst only in passing 3 as the fourth argument.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + SqlText(search) + "', 3, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            // This differs from RowFirst only in passing 4 as the fourth argument.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + SqlText(search) + "', 4, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
    #endregion
}
