using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbPayRollProcessDetails", Schema = "dbo")]
	public partial class PayRollProcessDetails
	{
		private PayRollProcess payRollProcess;
		private UserData reviewedByUser;

		static string sysDataSP = "sp1_PayRollProcessDetails_rw ";
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
						SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
									", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
									", @Search = " + Utils.valNull(search) +
									", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
									", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);

		public static string RowFirst(int id, string search = "") => SysDataSP +
									" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
									", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
									", @Search = " + Utils.valNull(search) +
									", @RowFirst_id = " + id.ToString(CultureInfo.InvariantCulture);

		public static string RowLast(int id, string search = "") => SysDataSP +
									" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
									", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
									", @Search = " + Utils.valNull(search) +
									", @RowLast_id = " + id.ToString(CultureInfo.InvariantCulture);

		public static string RowPrevious(int id, string search = "") => SysDataSP +
									" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
									", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
									", @Search = " + Utils.valNull(search) +
									", @RowPrevious_id = " + id.ToString(CultureInfo.InvariantCulture);

		public static string RowNext(int id, string search = "") => SysDataSP +
									" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
									", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
									", @Search = " + Utils.valNull(search) +
									", @RowNext_id = " + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Unique Identifier
		/// </summary>
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID { get; set; }

		/// <summary>
		/// مسير الراتب
		/// </summary>
		[ForeignKey(nameof(PayRollProcessPayRollProcessFK))]
		[Required]
		[Display(Name = "Pay Roll Process")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int PayRollProcessFK { get; set; }

		/// <summary>
		/// المراجع
		/// </summary>
		[Required]
		[Display(Name = "Reviewed By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ReviewedBy { get; set; }

		/// <summary>
		/// تاريخ المراجعة
		/// </summary>
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Reviewed On")]
		public DateTime ReviewedOn { get; set; }

		/// <summary>
		/// ملاحظات
		/// </summary>
		[DataType(DataType.MultilineText)]
		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }

		/// <summary>
		/// تمت الموافقة؟
		/// </summary>
		[Required]
		[Display(Name = "Approved?")]
		public bool IsApproved { get; set; }

		/// <summary>
		/// Created By
		/// </summary>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		/// <summary>
		/// Updated By
		/// </summary>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Is Deleted
		/// </summary>
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Row Version Timestamp/Counter
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		/// <summary>
		/// For Internal Program API Calls if any.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string _ModelName => "PayRollProcessDetails";
		public string _TableName => "tbPayRollProcessDetails";
		public string _SelectSQL => "sp1_PayRollProcessDetails_r ";

		/// <summary>
		/// Returns the column values as query parameters separated by =.
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in PayRollProcessDetails.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("Index?", "").Replace("&amp;", "&").Replace(",", "");
		}
		#endif

		#if REPEAT // built in PayRollProcessDetails.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("Index?", "").Replace("&amp;", "&").Replace("&", ", ").Replace("=", " : \"").Replace(",", "\", ");
		}
		#endif

		#if REPEAT // built in PayRollProcessDetails.cs
		public string ToStringUrlParameters(bool withParents = false) => "?" +
			"EntryID=" + (EntryID < 1 ? "-1" : EntryID.ToString()) + "," +
			(PayRollProcessFK < 1 ? "" : withParents ? "PayRollProcess=[" + PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + "]," : "PayRollProcessFK=" + PayRollProcessFK.ToString() + ",") +
			(ReviewedBy < 1 ? "" : withParents ? "ReviewedBy=[" + UserDataReviewedBy.ToStringUrlParameters(withParents) + "]," : "ReviewedBy=" + ReviewedBy.ToString() + ",") +
			"ReviewedOn=" + ReviewedOn.ToString() + "," +			(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + ",") +
			"IsApproved=" + IsApproved.ToString() + "," +
			(!(CreatedBy != null) ? "" : "CreatedBy=" + CreatedBy.ToString() + ",") +
			(!(CreatedOn != null) ? "" : "CreatedOn=" + CreatedOn.ToString() + ",") +
			(!(UpdatedBy != null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ",") +
			(!(UpdatedOn != null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ",") +
			"IsDeleted=" + IsDeleted.ToString() + "," +
			"SysRowVersion=" + SysRowVersion.ToString() + "," +
			(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ",") +
			"";
		#endif

		#if REPEAT // built in PayRollProcessDetails.cs
		public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace(",", "");
		#endif

		[ForeignKey(nameof(PayRollProcessFK))]
		[InverseProperty(nameof(PayRollProcess.PayRollProcessDetailsPayRollProcessFKs))]

		public virtual PayRollProcess PayRollProcessPayRollProcessFK
		{
			get
			{
				if (PayRollProcessFK >= 1)
				{
					return payRollProcess ?? (payRollProcess = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID =" + PayRollProcessFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}

		[ForeignKey(nameof(ReviewedBy))]
		[InverseProperty(nameof(UserData.PayRollProcessDetailsReviewedBys))]

		public virtual UserData UserDataReviewedBy
		{
			get
			{
				if (ReviewedBy >= 1)
				{
					return reviewedByUser ?? (reviewedByUser = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID =" + ReviewedBy.ToString()).FirstOrDefault());
				}
				return null;
			}
		}
	}
}
