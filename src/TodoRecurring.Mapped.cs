using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbTodoRecurring", Schema = "dbo")]
    public partial class TodoRecurring
    {
        // constructor
        public TodoRecurring()
        {
        }
        //Fields
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Todo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("TodoTodoFK")]
        [Required]
        public int TodoFK { get; set; }

        [Display(Name = "Frequency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int FrequencyFK { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Start Date")]
        public DateTime StartDate { get; set; }

        [Display(Name = "End Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        private Todo _TodoTodoFK;
        private Frequency _FrequencyFrequencyFK;

        //Methods
        public string _ModelName
        {
            get { return "TodoRecurring"; }
        }
        public string _TableName
        {
            get { return "tbTodoRecurring"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM [tbTodoRecurring] WHERE ( ( 0 = @IsDeleted OR (IsDeleted = @IsDeleted AND IsDeleted = 0) ) )"; }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&quot;", "");
        }

        #if REPEAT // built in TodoRecurring.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("<!", "<").Replace("!>", ">").Replace("!@#", "&");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
            + (EntryID >= 1 ? "EntryID:" + EntryID.ToString() + "" : "")
            + (TodoFK < 1 ? "" : withParents ? ",TodoTodoFK:" + TodoTodoFK.ToStringUrlParameters(withParents) + "!@#" : ",TodoFK:" + TodoFK.ToString() + "")
            + (FrequencyFK < 1 ? "" : withParents ? ",FrequencyFrequencyFK:" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "!@#" : ",FrequencyFK:" + FrequencyFK.ToString() + "")
            + ",StartDate: '" + StartDate.ToString() + "'"
            + (EndDate == null ? ",EndDate: ''" : ",EndDate:'" + EndDate.ToString() + "'")
            + (CreatedBy == null ? ",CreatedBy: ''" : ",CreatedBy:" + CreatedBy.ToString() + "")
            + (CreatedOn == null ? ",CreatedOn: ''" : ",CreatedOn:'" + CreatedOn.ToString() + "'")
            + (UpdatedBy == null ? ",UpdatedBy: ''" : ",UpdatedBy:" + UpdatedBy.ToString() + "")
            + (UpdatedOn == null ? ",UpdatedOn: ''" : ",UpdatedOn:'" + UpdatedOn.ToString() + "'")
            + ",IsDeleted:" + IsDeleted.ToString()
            + ",SysRowVersion:" + SysRowVersion.ToString() + ""
            + (!String.IsNullOrEmpty(SysRef) ? ",SysRef: '" + SysRef + "'" : ",SysRef:''")
            + "}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&quot;", "");
        }
        //Properties
        #if REPEAT // built in TodoRecurring.cs
        [InverseProperty("TodoRecurringTodoFKs")]
        [ForeignKey("TodoFK")]
        public virtual Todo TodoTodoFK
        {
            get { return TodoFK >= 1 ? _TodoTodoFK ?? (_TodoTodoFK = DTO.Todo_X("SELECT * FROM tbTodo WHERE EntryID=" + TodoFK.ToString()).FirstOrDefault()) : null; }
        }
        #endif

        #if REPEAT // built in TodoRecurring.cs
        [InverseProperty("TodoRecurringFrequencyFKs")]
        [ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get { return FrequencyFK >= 1 ? _FrequencyFrequencyFK ?? (_FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + FrequencyFK.ToString()).FirstOrDefault()) : null; }
        }
        #endif

        //CRUD Stored Procedures
        static string _SysDataSP = "TodoRecurring_X";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + TodoRecurring.SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + TodoRecurring.SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 998, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + TodoRecurring.SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 999, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + TodoRecurring.SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 997, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + TodoRecurring.SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 996, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
    }
}
