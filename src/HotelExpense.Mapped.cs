using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelExpense", Schema = "dbo")]
    public partial class HotelExpense
    {
        public HotelExpense()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and request. It is only read inside
        /// this class and must be set before any query method runs.
        /// </summary>
        public static string SysDataSP { private get; set; } = "";

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("GLTransGLTransFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GL Trans")]
        [Required]
        public int GLTransFK { get; set; }

        /// <summary>
        /// Shows two decimal places in display and edit, so 12.5 appears as 12.50.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "Amount")]
        [Required]
        [DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Employee")]
        public int EmployeeFK { get; set; }

        [Display(Name = "Duration")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int Duration { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Supplier")]
        public int SupplierFK { get; set; }

        [Display(Name = "Supplier Ref")]
        [MaxLength(50)]
        public string SupplierRef { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job")]
        [Required]
        public int JobFK { get; set; }

        [MaxLength(200)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [Required]
        public string Notes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field so the value goes back to the server with the form unchanged.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public String _ModelName
        {
            get
            {
                return "HotelExpense";
            }
        }

        /// <summary>
        /// Must match the name in the Table attribute on this class.
        /// </summary>
        public String _TableName
        {
            get
            {
                return "tbHotelExpense";
            }
        }

        public String _SelectSQL
        {
            get
            {
                // The column list must be kept in step with the mapped properties and with the
                // table named in the Table attribute.
                return "SELECT EntryID, GLTransFK, Amount, CurrencyFK, EmployeeFK, Duration, SupplierFK, SupplierRef, JobFK, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbHotelExpense";
            }
        }

        #region  ~~~~~~~~~~~~~~~~~~  One-to-Many  ~~~~~~~~~~~~~~~~~~  

        private GLTrans HotelExpenseGLTransFKs;
        /// <summary>
        /// Loaded on first read from the record GLTransFK points to, then cached in the field. A
        /// later change to GLTransFK does not reload it. The other linked records below follow the
        /// same rule.
        /// </summary>
        #if REPEAT // built in HotelExpense.cs
        [InverseProperty("HotelExpenseGLTransFKs")]
        [ForeignKey("GLTransFK")]
        public virtual GLTrans GLTransGLTransFK
        {
            get
            {
                if (HotelExpenseGLTransFKs == null)
                {
                    string qs = "GLTrans/" + this.GLTransFK.ToString();
                    HotelExpenseGLTransFKs = DTO.GLTrans(qs).Result.FirstOrDefault();
                }
                return HotelExpenseGLTransFKs;
            }
        }
        #endif

        private Currency HotelExpenseCurrencyFKs;
        [InverseProperty("HotelExpenseCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // When CurrencyFK is null, ToString gives an empty string and the path becomes
                // "Currency/".
                if (HotelExpenseCurrencyFKs == null)
                {
                    string qs = "Currency/" + this.CurrencyFK.ToString();
                    HotelExpenseCurrencyFKs = DTO.Currency(qs).Result.FirstOrDefault();
                }
                return HotelExpenseCurrencyFKs;
            }
        }

        private Employee HotelExpenseEmployeeFKs;
        #if REPEAT // built in HotelExpense.cs
        [InverseProperty("HotelExpenseEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                if (HotelExpenseEmployeeFKs == null)
                {
                    string qs = "Employee/" + this.EmployeeFK.ToString();
                    HotelExpenseEmployeeFKs = DTO.Employee(qs).Result.FirstOrDefault();
                }
                return HotelExpenseEmployeeFKs;
            }
        }
        #endif

        private Customer HotelExpenseSupplierFKs;
        #if REPEAT // built in HotelExpense.cs
        [InverseProperty("HotelExpenseSupplierFKs")]
        [ForeignKey("SupplierFK")]
        public virtual Customer CustomerSupplierFK
        {
            get
            {
                if (HotelExpenseSupplierFKs == null)
                {
                    string qs = "Customer/" + this.SupplierFK.ToString();
                    HotelExpenseSupplierFKs = DTO.Customer(qs).Result.FirstOrDefault();
                }
                return HotelExpenseSupplierFKs;
            }
        }
        #endif

        private Job HotelExpenseJobFKs;
        #if REPEAT // built in HotelExpense.cs
        [InverseProperty("HotelExpenseJobFKs")]
        [ForeignKey("JobFK")]
        public virtual Job JobJobFK
        {
            get
            {
                if (HotelExpenseJobFKs == null)
                {
                    string qs = "Job/" + this.JobFK.ToString();
                    HotelExpenseJobFKs = DTO.Job(qs).Result.FirstOrDefault();
                }
                return HotelExpenseJobFKs;
            }
        }
        #endif

        #endregion ~~~~~~~~~~~~~~~~~~  One-to-Many  ~~~~~~~~~~~~~~~~~~  

        /// <summary>
        /// Doubles each single quote so the value cannot end the N'...' literal it is placed in;
        /// null becomes an empty literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a call to the function named by SysDataSP with user id, session id and search
        /// text as quoted Unicode literals, then page number and size. A missing session value is
        /// sent as '0'.
        /// </summary>
        #if REPEAT // built in HotelExpense.cs
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP 
                + "(N'" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "0"))
                + "' ,N'" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + "' ,N'" + SqlText(search) + "', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        /// <summary>
        /// Reuses the ALL argument layout, but the -1, -1 pair takes the page number and page size
        /// positions and the current id follows. The four navigation methods differ only in this
        /// pair (-1 first, -2 last, -3 previous, -4 next), so the codes must stay distinct.
        /// </summary>
        #if REPEAT // built in HotelExpense.cs
        public static string RowFirst(int id, String search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "(N'" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "0"))
                + "' ,N'" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + "' ,N'" + SqlText(search) + "', " + "-1, -1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in HotelExpense.cs
        public static string RowLast(int id, String search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "(N'" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "0"))
                + "' ,N'" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + "' ,N'" + SqlText(search) + "', " + "-2, -2, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in HotelExpense.cs
        public static string RowPrevious(int id, String search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "(N'" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "0"))
                + "' ,N'" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + "' ,N'" + SqlText(search) + "', " + "-3, -3, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in HotelExpense.cs
        public static string RowNext(int id, String search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "(N'" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "0"))
                + "' ,N'" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + "' ,N'" + SqlText(search) + "', " + "-4, -4, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif
    }
}
