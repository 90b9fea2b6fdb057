using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBillProcessDetails", Schema = "dbo")]
    public partial class BillProcessDetails
    {
        public BillProcessDetails() 
        {
        }
	
        static string spName="spSysData_BillProcessDetails";
        public static string SysDataSP 
	    { 
		    private get { return spName; } 
		    set { spName = value;} 
	    }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID
        {
            get;
            set;
        }
 		
        [MaxLength(50)]
        [Required]
        [Display(Name = "Bill Process Details Name")]
        public string BillProcessDetailsName
        {
            get;
            set;
        }

        [Required]
        [Display(Name = "Bill Process")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("BillProcessBillProcessFK")]
        public int BillProcessFK
        {
            get;
            set;
        }
		
        [Required]
        [Display(Name = "Reviewed By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ReviewedBy
        {
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Reviewed On")]
        [Required]
        public DateTime ReviewedOn
        {
            get;
            set;
        }
		
        [MaxLength(800)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes
        {
            get;
            set;
        }
		
        [Display(Name = "Approved?")]
        [Required]
        public bool IsApproved
        {
            get;
            set;
        }
		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get;
            set;
        }
		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get;
            set;
        }

	    [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }
		
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get;
            set;
        }
		
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get;
            set;
        }
		
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get;
            set;
        }
		
        public string _ModelName
        {
            get
            {
                return "BillProcessDetails";
            }
        }
		
        public string _TableName
        {
            get
            {
                return "tbBillProcessDetails";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM fnSys_BillProcessDetails(";
            }
        }
        #if REPEAT // built in BillProcessDetails.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "sp" + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "sp" + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "sp" + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "sp" + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "sp" + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
		
        #if REPEAT // built in BillProcessDetails.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(", EntryID: ", "");
        }
        #endif

        #if REPEAT // built in BillProcessDetails.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(", EntryID: ", "").Replace(": ", ":\"").Replace(", ", "\", ");
        }
        #endif
		
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "{"
                + "EntryID: " + (EntryID<1 ? ", " : EntryID.ToString() + ", ")
				
                + "BillProcessDetailsName: " + (string.IsNullOrEmpty(BillProcessDetailsName) ? ", " : BillProcessDetailsName + ", ")
				
                + (BillProcessFK<1 ? "" : (!withParents ? "BillProcessFK: " + BillProcessFK.ToString() + ", " :
                                                        "BillProcess: " + BillProcessBillProcessFK.ToStringUrlParameters(withParents) + ", "))

                + (ReviewedBy<1 ? "" : (!withParents ? "ReviewedBy: " + ReviewedBy.ToString() + ", " :
                                                        "UserData: " + UserDataReviewedBy.ToStringUrlParameters(withParents) + ", "))
				
                + "ReviewedOn: " + ReviewedOn.ToString()
                + ", "

                + "Notes: " + (string.IsNullOrEmpty(Notes) ? ", " : Notes + ", ")
                + "IsApproved: " + IsApproved.ToString()
                + ", "

                + "CreatedBy: " + (!CreatedBy.HasValue ? ", " : CreatedBy.ToString() + ", ")
				
                + "CreatedOn: " + (!CreatedOn.HasValue ? ", " : CreatedOn.ToString() + ", ")
				
                + "UpdatedBy: " + (!UpdatedBy.HasValue ? ", " : UpdatedBy.ToString() + ", ")
				
                + "UpdatedOn: " + (!UpdatedOn.HasValue ? ", " : UpdatedOn.ToString() + ", ")
				
                + "IsDeleted: " + IsDeleted.ToString()
                + ", "

                + "SysRowVersion: " + SysRowVersion.ToString()
                + ", "

                + "SysRef: " + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + ", ")
				
                + "}";
        }
		
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(", ","");
        }
		
        [ForeignKey("BillProcessFK")]
        [InverseProperty("BillProcessDetailsBillProcessFKs")]
        public virtual BillProcess BillProcessBillProcessFK
        {
            get
            {
                if (BillProcessFK >= 1)
                    return mcBillProcessBillProcessFK ?? (mcBillProcessBillProcessFK = DTO.BillProcess_X("SELECT * FROM tbBillProcess WHERE EntryID=" + BillProcessFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
		private BillProcess mcBillProcessBillProcessFK;
		
        [ForeignKey("ReviewedBy")]
        [InverseProperty("BillProcessDetailsReviewedBys")]
        public virtual UserData UserDataReviewedBy
        {
            get
            {
                if (ReviewedBy >= 1)
                    return mcUserDataReviewedBy ?? (mcUserDataReviewedBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + ReviewedBy.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
		private UserData mcUserDataReviewedBy;
		
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillProcessDetails_Search 
    {
        #if REPEAT // built in BillProcessDetails.cs
        public BillProcessDetails_Search() { }
        #endif

        string spName="spSysData_BillProcessDetails";
        public string SysDataSP 
	    { 
		    private get { return spName; } 
		    set { spName = value;} 
	    }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get;
            set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "BillProcessDetailsName")]
        [MaxLength(50)]
        public string BillProcessDetailsName_1
        {
            get;
            set;
        }
        [Display(Name = "BillProcessDetailsName")]
        [MaxLength(50)]
        public string BillProcessDetailsName_2
        {
            get;
            set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillProcessFK")]
        public int? BillProcessFK_1
        {
            get;
            set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillProcessFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillProcessFK")]
        public int? BillProcessFK_2
        {
            get;
            set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        public int? ReviewedBy_1
        {
            get;
            set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReviewedBy")]
        public int? ReviewedBy_2
        {
            get;
            set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReviewedOn")]
        public DateTime? ReviewedOn_1
        {
            get;
            set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReviewedOn")]
        public DateTime? ReviewedOn_2
        {
            get;
            set;
        }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1
        {
            get;
            set;
        }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2
        {
            get;
            set;
        }
        [Display(Name = "IsApproved")]
        public bool? IsApproved_1
        {
            get;
            set;
        }
        [Display(Name = "IsApproved")]
        public bool? IsApproved_2
        {
            get;
            set;
        }
        
        public string Search()
        {
            return "sp" + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
			+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                        + ", " + Utils.valNull(EntryID_1?.ToString(),true)
			+ ", " + Utils.valNull(EntryID_2?.ToString(),true)
			+ ", " + Utils.valNull(BillProcessDetailsName_1)
			+ ", " + Utils.valNull(BillProcessFK_1?.ToString(),true)
			+ ", " + Utils.valNull(BillProcessFK_2?.ToString(),true)
			+ ", " + Utils.valNull(ReviewedBy_1?.ToString(),true)
			+ ", " + Utils.valNull(ReviewedBy_2?.ToString(),true)
			+ ", " + Utils.valNull(Utils.ToDateString(ReviewedOn_1))
			+ ", " + Utils.valNull(Utils.ToDateString(ReviewedOn_2))
			+ ", " + Utils.valNull(Notes_1)
			+ ", " + Utils.valNull(IsApproved_1?.ToString(),true)
            ;
        }
    }
}
