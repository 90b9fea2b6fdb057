using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbBillReminderSms", Schema = "dbo")]
	public partial class BillReminderSms 
	{
		public BillReminderSms() {}

        private static string _SysDataSP = "Entry.SP_Dynamic_X_BillReminderSms"; 
        #if REPEAT // built in BillReminderSms.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Bill Tracker")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int BillTracker { get; set; }

        [Display(Name = "Reminder Phone")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [ForeignKey("ReminderPhoneReminderPhoneFK")]
        public int ReminderPhoneFK { get; set; }

        [Display(Name = "Reminder Count")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? ReminderCount { get; set; }

        [Display(Name = "Reminder Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Required]
        public DateTime ReminderDate { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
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


        //----------------------------------------------------
        public string _ModelName { get {return "BillReminderSms";} }
        public string _TableName { get {return "dbo.tbBillReminderSms";} }
        public string _SelectSQL { get {return "SELECT * FROM dbo.tbBillReminderSms X WHERE";} }
        #if REPEAT // built in BillReminderSms.cs
        public override string ToString()
        {
        	return ToStringUrlParameters().Replace("?", "{{").Replace("={", "={{").Replace("}", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{{").Replace("={", "={{").Replace("}&", "}}&").Replace("}", "}}").Replace("\"", "'");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
			return "?"
				+ (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "}") 
				+ (BillTracker < 1 ? "" :  "&BillTracker=" + BillTracker.ToString() + "}") 
				+ (ReminderPhoneFK < 1 ? "" : (withParents ? ("&ReminderPhoneFK={{" + ReminderPhoneReminderPhoneFK.ToStringUrlParameters(withParents) + "}") : ("&ReminderPhoneFK=" + ReminderPhoneFK.ToString() + "}"))) 
				+ (! ReminderCount.HasValue ? "" :  "&ReminderCount=" + ReminderCount.ToString() + "}") 
				+ "&ReminderDate=" + ReminderDate.ToString() + "}"
				+ (! CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "}")
				+ (! CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "}")
				+ (! UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "}")
				+ (! UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "}")
				+ "&IsDeleted=" + IsDeleted.ToString() + "}"
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "}"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "}")
				;
			
        }
        #endif

        #if REPEAT // built in BillReminderSms.cs
        public string ToStringUrl()
        {
        	return ToStringUrlParameters().Replace("?", "").Replace("}", "");
        }
        #endif


		//----------------------------------------------------
		// Parents
		
		[ForeignKey("ReminderPhoneFK")]
        [InverseProperty("BillReminderSmsReminderPhoneFKs")]
        public virtual ReminderPhone ReminderPhoneReminderPhoneFK
        {
        	get { return ReminderPhoneFK < 1 ? null : (_ReminderPhoneReminderPhoneFK ?? (_ReminderPhoneReminderPhoneFK = DTO.ReminderPhone_X("SELECT * FROM tbReminderPhone WHERE EntryID = " + ReminderPhoneFK.ToString()).FirstOrDefault())); }
        }
        private ReminderPhone _ReminderPhoneReminderPhoneFK = null;
        



		//----------------------------------------------------
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return "EXEC" + 
				" " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				", @Search = " + MyCode.Utils.valNull(search) + 
				", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }

        //----------------------------------------------------
        
        public static string RowFirst(int id, string search = "")
        {
			return "EXEC" + 
				" " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				", @Search = " + MyCode.Utils.valNull(search) + ", @FirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }

        //----------------------------------------------------
        
        public static string RowLast(int id, string search = "")
        {
			return "EXEC" + 
				" " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				", @Search = " + MyCode.Utils.valNull(search) + ", @LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }

        //----------------------------------------------------
        
        public static string RowPrevious(int id, string search = "")
        {
			return "EXEC" + 
				" " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				", @Search = " + MyCode.Utils.valNull(search) + ", @BeforeID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }

        //----------------------------------------------------
        
        public static string RowNext(int id, string search = "")
        {
			return "EXEC" + 
				" " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				", @Search = " + MyCode.Utils.valNull(search) + ", @AfterID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
        }
	}
}
