using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbAssignedTaskDetails", Schema = "dbo")]
	public partial class AssignedTaskDetails
	{
		private AssignedTask m_assignedtaskassignedtaskfk;

		#region Public Properties
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id")]
		public int EntryID { get; set; } = 0;

		[ForeignKey(nameof(AssignedTaskAssignedTaskFK))]
		[Display(Name = "Assigned Task")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int AssignedTaskFK { get; set; } = 0;

		[Display(Name = "Task Step")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int TaskStep { get; set; } = 0;

		[AllowHtml]
		[DataType(DataType.MultilineText)]
		[MaxLength(4000)]
		[Display(Name = "Task Details")]
		[Required]
		public string TaskDetails { get; set; }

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
		public bool IsDeleted { get; set; } = false;

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; } = 0;

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Duration Minutes Taken To Complete")]
		public int? DurationMinutesTakenToComplete { get; set; }

		public string _ModelName => "AssignedTaskDetails";
		public string _TableName => "tbAssignedTaskDetails";

		public string _SelectSQL =>
			"Select * From [dbo].[tbAssignedTaskDetails]" +
			" Where [EntryID]=@EntryID Order By [EntryID]";

		#if REPEAT // built in AssignedTaskDetails.cs
		public override string ToString() => ToStringUrlParameters().Replace("&EntryID=", "&_id=").Replace("?EntryID=", "?_id=").Replace("&_TableDeleted=true", "");
		#endif

		public string ToStringJson(bool withParents = true) =>
			ToStringUrlParameters(withParents)
				.Replace("&EntryID=", "&_id=")
				.Replace("?EntryID=", "?_id=")
				.Replace("\"", "\\\"")
				.Replace("\r", "\\r")
				.Replace("\n", "\\n");

		public string ToStringUrlParameters(bool withParents = false) =>
			"?_TableDeleted=true" +
			(this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString() + "&_TableDeleted=true") +
			(this.AssignedTaskFK < 1 ? "" : withParents ? "&AssignedTaskFK=" + this.AssignedTaskAssignedTaskFK.ToStringUrlParameters(withParents) + "&" : "&AssignedTaskFK=" + this.AssignedTaskFK.ToString() + "&_TableDeleted=true") +
			(this.TaskStep < 1 ? "" : "&TaskStep=" + this.TaskStep.ToString() + "&_TableDeleted=true") +
			(string.IsNullOrEmpty(this.TaskDetails) ? "" : "&TaskDetails=" + this.TaskDetails + "&_TableDeleted=true") +
			(this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "&_TableDeleted=true") +
			(this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "&_TableDeleted=true") +
			(this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&_TableDeleted=true") +
			(this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&_TableDeleted=true") +
			"&IsDeleted=" +
			this.IsDeleted.ToString() +
			"&SysRowVersion=" +
			this.SysRowVersion.ToString() +
			"&_TableDeleted=true" +
			(string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "&_TableDeleted=true") +
			(this.DurationMinutesTakenToComplete == null ? "" : "&DurationMinutesTakenToComplete=" + this.DurationMinutesTakenToComplete.ToString() + "&_TableDeleted=true") +
			"&_TableDeleted=true";

		#if REPEAT // built in AssignedTaskDetails.cs
		public string ToStringUrl() =>
			ToStringUrlParameters().Replace("?_TableDeleted=true", "").Replace("&_TableDeleted=true", "").Replace("&_TableDeleted=true", "");
		#endif
		#endregion

		#region Parent Foreign Key Properties
		[ForeignKey(nameof(AssignedTaskFK))]
		[InverseProperty("AssignedTaskDetailsAssignedTaskFKs")]
		public virtual AssignedTask AssignedTaskAssignedTaskFK
		{
			get
			{
				if (this.AssignedTaskFK < 1) return null;
				if (this.m_assignedtaskassignedtaskfk == null) this.m_assignedtaskassignedtaskfk = DTO.AssignedTask_X("SELECT * FROM tbAssignedTask WHERE EntryID = " + this.AssignedTaskFK.ToString()).FirstOrDefault();
				return this.m_assignedtaskassignedtaskfk;
			}
		}
		#endregion

		#region Static Grid Methods
		public static string SysDataSP { private get; set; } = "Core_SelectDataAssignedTaskDetails";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
			"Exec " + AssignedTaskDetails.SysDataSP + " " +
			Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
			Utils.valNull(search) + "," +
			pageNo.ToString(CultureInfo.InvariantCulture) + "," +
			pageSize.ToString(CultureInfo.InvariantCulture);

		public static string RowFirst(int id, string search = "") =>
			"Exec " + AssignedTaskDetails.SysDataSP + " " +
			Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			Utils.valNull(search) + "," +
			"-1, -1, " + id.ToString(CultureInfo.InvariantCulture);

		public static string RowLast(int id, string search = "") =>
			"Exec " + AssignedTaskDetails.SysDataSP + " " +
			Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			Utils.valNull(search) + "," +
			"1, -1, " + id.ToString(CultureInfo.InvariantCulture);

		public static string RowPrevious(int id, string search = "") =>
			"Exec " + AssignedTaskDetails.SysDataSP + " " +
			Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			Utils.valNull(search) + "," +
			"11, -1, " + id.ToString(CultureInfo.InvariantCulture);

		public static string RowNext(int id, string search = "") =>
			"Exec " + AssignedTaskDetails.SysDataSP + " " +
			Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			Utils.valNull(search) + "," +
			"12, -1, " + id.ToString(CultureInfo.InvariantCulture);

		#endregion
	}
}
