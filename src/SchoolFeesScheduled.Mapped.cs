namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Data.SqlClient;
    using System.Web.Mvc;

    using ErpWeb.Services.MyCode;

    [Table("tbSchoolFeesScheduled", Schema = "dbo")]
    public partial class SchoolFeesScheduled
    {
        private StudentRegistration studentRegistrationStudentFK;
        private InvoiceItem invoiceItemBillItemFK;

        #region Default Constructor
        #if REPEAT // built in SchoolFeesScheduled.cs
        public SchoolFeesScheduled() { }
        #endif
        #endregion

        #region Properties

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Student")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("StudentRegistrationStudentFK")]
        public int StudentFK { get; set; }

        [Display(Name = "Bill Item")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BillItemFK { get; set; }

        [Display(Name = "Amount")]
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal Amount { get; set; }

        [Display(Name = "Date Due")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateDue { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion
        #region ModelTable
        public string _ModelName { get { return "Controllers.SchoolFeesScheduled"; } }
		public string _TableName { get { return "dbo.[tbSchoolFeesScheduled]"; } }
		public string _SelectSQL { get { return "SELECT *, [dbo].[fxSysRef]('tbSchoolFeesScheduled', null, [EntryID], null, null) AS [SysRef] FROM [tbSchoolFeesScheduled] WHERE IsDeleted=0"; } }

        #endregion
        #region DatabaseStaticMethods

        public static string SysDataSP { set; private get; } = "spSysDataSP";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sqls
            return
                "EXEC " + SysDataSP + " " +
                            "@Action = 'dbo.[tbSchoolFeesScheduled]', " +
                            "@UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                            "@SessionId='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                            "@Search=" + Utils.valNull(search) + ", " +
                            "@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                            "@NoPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Sqls
            return
                "EXEC " + SysDataSP + " " +
                            "@Action = 'dbo.[tbSchoolFeesScheduled]', " +
                            "@UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                            "@SessionId='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                            "@Search=" + Utils.valNull(search) + ", " +
                            "@FirstId=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            // Sqls
            return
                "EXEC " + SysDataSP + " " +
                            "@Action = 'dbo.[tbSchoolFeesScheduled]', " +
                            "@UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                            "@SessionId='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                            "@Search=" + Utils.valNull(search) + ", " +
                            "@LastId=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Sqls
            return
                "EXEC " + SysDataSP + " " +
                            "@Action = 'dbo.[tbSchoolFeesScheduled]', " +
                            "@UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                            "@SessionId='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                            "@Search=" + Utils.valNull(search) + ", " +
                            "@PreviousId=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            // Sqls
            return
                "EXEC " + SysDataSP + " " +
                            "@Action = 'dbo.[tbSchoolFeesScheduled]', " +
                            "@UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                            "@SessionId='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                            "@Search=" + Utils.valNull(search) + ", " +
                            "@NextId=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        #endregion
        #region ToStringMethods

        public override string ToString()
        {
            return
                this.ToStringUrlParameters()
                    .Replace("True", "Yes")
                    .Replace("False", "No")
                    .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return
                this.ToStringUrlParameters(withParents)
                    .Replace("True", "Yes")
                    .Replace("False", "No")
                    .Replace("'", "\\'")
                    .Replace("\"", "\\\"")
                    .Replace("\n", "\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                $"?" +
                $"{ (this.EntryID < 1 ? "" : "entryid=" + this.EntryID + "&")}" +
                $"{(this.StudentFK < 1 ? "" : withParents ? this.StudentRegistrationStudentFK.ToStringUrlParameters(withParents) + "&" : "studentfk=" + this.StudentFK + "&")}" +
                $"{ (this.BillItemFK < 1 ? "" : withParents ? this.InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "billitemfk=" + this.BillItemFK + "&")}" +
                $"{ (this.Amount == decimal.Zero ? "" : "amount=" + this.Amount + "&")}" +
                $"datedue={this.DateDue}&" +
                $"{ (this.CreatedBy == null ? "" : "createdby=" + this.CreatedBy + "&")}" +
                $"{ (this.CreatedOn == null ? "" : "createdon=" + this.CreatedOn + "&")}" +
                $"{ (this.UpdatedBy == null ? "" : "updatedby=" + this.UpdatedBy + "&")}" +
                $"{ (this.UpdatedOn == null ? "" : "updatedon=" + this.UpdatedOn + "&")}" +
                $"isdeleted={this.IsDeleted}" +
                $"&SysRowVersion={this.SysRowVersion}&" +
                $"{(string.IsNullOrEmpty(this.SysRef) ? "" : "sysref=" + this.SysRef + "&")}" +
                $"";

        }

        public string ToStringUrl()
        {
            return
                this.ToStringUrlParameters()
                    .Replace("?", "")
                    .Replace("&", "");
        }
        #endregion
        #region ParentTables

        #region ForeignKeyProperties
        [ForeignKey("StudentFK")]
        [InverseProperty("SchoolFeesScheduledStudentFKs")]
        public virtual StudentRegistration StudentRegistrationStudentFK
        {
            get
            {
                return this.StudentFK < 1 ?
                    null :
                    this.studentRegistrationStudentFK ?? (this.studentRegistrationStudentFK = DTO.StudentRegistration_X("SELECT * FROM tbStudentRegistration WHERE EntryID = " + this.StudentFK).FirstOrDefault());
            }
        }

        [ForeignKey("BillItemFK")]
        [InverseProperty("SchoolFeesScheduledBillItemFKs")]
        public virtual InvoiceItem InvoiceItemBillItemFK
        {
            get
            {
                return this.BillItemFK < 1 ?
                    null :
                    this.invoiceItemBillItemFK ?? (this.invoiceItemBillItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + this.BillItemFK).FirstOrDefault());
            }
        }
        #endregion

        #endregion
  }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolFeesScheduled_Search
    {
        public string SysDataSP { set; private get; } = "spSysDataSP";
        #region Search

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StudentFK")]
        public int? StudentFK_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillItemFK")]
        public int? BillItemFK_1 { get; set; }
        
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "DateDue")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDue_1 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "StudentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StudentFK")]
        public int? StudentFK_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillItemFK")]
        public int? BillItemFK_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "DateDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "DateDue")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDue_2 { get; set; }
        #endregion
        #region DatabaseStaticFunctions
         
        #if REPEAT // built in SchoolFeesScheduled.cs
        public string Search()
        {
            // Sqls
            return
                "EXEC " + SysDataSP + " " +
                            "@Action = 'dbo.[tbSchoolFeesScheduled]', " +
                            "@UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                            "@SessionId='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
                            (!this.EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                            (!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                            (!this.StudentFK_1.HasValue ? "" : ", @StudentFK_1=" + Utils.valNull(this.StudentFK_1.ToString(), true)) +
                            (!this.StudentFK_2.HasValue ? "" : ", @StudentFK_2=" + Utils.valNull(this.StudentFK_2.ToString(), true)) +
                            (!this.BillItemFK_1.HasValue ? "" : ", @BillItemFK_1=" + Utils.valNull(this.BillItemFK_1.ToString(), true)) +
                            (!this.BillItemFK_2.HasValue ? "" : ", @BillItemFK_2=" + Utils.valNull(this.BillItemFK_2.ToString(), true)) +
                            (!this.Amount_1.HasValue ? "" : ", @Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (!this.Amount_2.HasValue ? "" : ", @Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                            (!this.DateDue_1.HasValue ? "" : ", @DateDue_1=" + Utils.valNull(Utils.ToDateString(this.DateDue_1))) +
                            (!this.DateDue_2.HasValue ? "" : ", @DateDue_2=" + Utils.valNull(Utils.ToDateString(this.DateDue_2))) +
                            "";
        }
        #endif
        #endregion
    }
}
