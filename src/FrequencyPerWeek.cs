/*
 * Maps one row of the weekly schedule table dbo.tbFrequencyPerWeek and gathers helpers that turn
 * it into text and fetch its related rows. ToString, ToStringJson and ToStringUrl each
 * post-process the output of ToStringUrlParameters. EmailReportScheduleFrequencyPerWeekFKs loads
 * the email report schedules tied to this row through its EntryID. The static methods build exec
 * strings for the search procedure named by the shared SysDataSP, covering paged listing and
 * moving to the first, last, previous or next record.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{

	/// <summary>
	/// Entity Framework mapping: the table and schema here must match the database, and _TableName
	/// and _SelectSQL repeat the same table name as plain text.
	/// </summary>
	[Table("tbFrequencyPerWeek", Schema = "dbo")]
	public class FrequencyPerWeek 
	{
//////////////////////////////////////////		
////////////// Model Properties //////////////
//////////////////////////////////////////

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get; set; }
		
		[Required]
		[MaxLength(50)]
		[Display(Name = "Frequency Name")]
		public String FrequencyName { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Weeks Interval")]
		public int WeeksInterval { get; set; }
		
		/// <summary>
		/// Only Required and the digits-only pattern apply here. ToStringUrlParameters renders any
		/// value below 1 as an empty value.
		/// </summary>
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Day Of Week")]
		public int DayOfWeek { get; set; }
		
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Hour Of Day")]
		public int HourOfDay { get; set; }
		
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Minute Of Hour")]
		public int MinuteOfHour { get; set; }
		
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Second Of Minute")]
		public int SecondOfMinute { get; set; }
		
		/// <summary>
		/// Audit fields are nullable, so a new unsaved row can leave them empty.
		/// ToStringUrlParameters tests these against null rather than against 1.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		
		/// <summary>
		/// Shown as day, abbreviated month and four-digit year, in edit mode as well as display.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [DataType(DataType.Date)]
        [Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		
		[Required]
        [Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// HiddenInput renders the value as a hidden form field so it is posted back with the form.
		/// ToStringUrlParameters always writes it, even when it is zero.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		
		public string _ModelName { get { return "FrequencyPerWeek"; } }
		
		public string _TableName { get { return "tbFrequencyPerWeek"; } }
		
		public string _SelectSQL { get { return "select * from [dbo].[tbFrequencyPerWeek]"; } }
		
		
//////////////////////////////////////////		
////////////// Helper Functions //////////////
//////////////////////////////////////////


		public override string ToString()
		{
			// Strips the markers from the parameter form, so any change to the separators in
			// ToStringUrlParameters changes this output too.
			return ToStringUrlParameters().Replace("?C_", "").Replace("&C_", "").Replace("&amp;", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?C_", "").Replace("&C_", "").Replace("=", ":").Replace("&", ",").Replace("\"","'");
		}
		
		/// <summary>
		/// Each present value is followed by an extra &amp;amp;. Integer fields below 1 and null
		/// nullable fields give an empty value, so a HourOfDay of 0 renders the same as an unset
		/// one. IsDeleted and SysRowVersion are always written.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			
      
			return ""
			+ "?C_EntryID=" + (EntryID < 1 ? ("") : EntryID.ToString() + "&amp;")
			+ "&amp;C_FrequencyName=" + (String.IsNullOrEmpty(FrequencyName) ? ("") : FrequencyName + "&amp;")
			+ "&amp;C_WeeksInterval=" + (WeeksInterval < 1 ? ("") : WeeksInterval.ToString() + "&amp;")
			+ "&amp;C_DayOfWeek=" + (DayOfWeek < 1 ? ("") : DayOfWeek.ToString() + "&amp;")
			+ "&amp;C_HourOfDay=" + (HourOfDay < 1 ? ("") : HourOfDay.ToString() + "&amp;")
			+ "&amp;C_MinuteOfHour=" + (MinuteOfHour < 1 ? ("") : MinuteOfHour.ToString() + "&amp;")
			+ "&amp;C_SecondOfMinute=" + (SecondOfMinute < 1 ? ("") : SecondOfMinute.ToString() + "&amp;")
			+ "&amp;C_CreatedBy=" + (CreatedBy == null ? ("") : CreatedBy.ToString() + "&amp;")
			+ "&amp;C_CreatedOn=" + (CreatedOn == null ? ("") : CreatedOn.ToString() + "&amp;")
			+ "&amp;C_UpdatedBy=" + (UpdatedBy == null ? ("") : UpdatedBy.ToString() + "&amp;")
			+ "&amp;C_UpdatedOn=" + (UpdatedOn == null ? ("") : UpdatedOn.ToString() + "&amp;")

			+ "&amp;C_IsDeleted=" + IsDeleted.ToString()

			+ "&amp;C_SysRowVersion=" + SysRowVersion.ToString()
			;
		}
		
		
        public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("C_", "").Replace("&amp;", "");
		}



//////////////////////////////////////		
///////// Children Navigation Begin ///////
//////////////////////////////////////

        //Children entities navigation

        public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerWeekFKs(string sqlFilter="")
        {
            // Runs EmailReportSchedule_Search with @Frequency set to this row's EntryID. A
            // non-empty sqlFilter is appended after an &amp; separator, and an empty one adds
            // nothing. Each call creates its own SqlHelper and runs a fresh query.
            var res = await new SqlHelper().LoadListAsync<EmailReportSchedule>("[dbo].[EmailReportSchedule_Search]", "@Frequency=" + EntryID.ToString() + (!String.IsNullOrEmpty(sqlFilter) ? "&amp;" + sqlFilter : ""));
			// Copies the loaded rows into a list to satisfy the ICollection return type.
			return res.ToList();
        }

//////////////////////////////////////		
///////// Children Navigation End ///////
//////////////////////////////////////





		#region SP Names
		
		static string _sysDataSP = "FrequencyPerWeek_Search";
		/// <summary>
		/// Static, so one assignment changes the procedure for every later call of the methods
		/// below, across all instances in the application domain.
		/// </summary>
		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		
		public static string ALL( string search="", int pageNo=1, int pageSize=25)
		{
			return "exec " + SysDataSP + " @Action ='RecordSet'"
				+ ",@LoginName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ",@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				
				+ ",@GeneralSearch = " + Utils.valNull(search)
				+ ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		
		public static string RowFirst(int id, string search="")
		{
			return "exec " + SysDataSP + " @Action ='RowFirst'"
				+ ",@LoginName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ",@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				
				+ ",@GeneralSearch = " + Utils.valNull(search)
				+ ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		
		public static string RowLast(int id, string search="")
		{
			return "exec " + SysDataSP + " @Action ='RowLast'"
				+ ",@LoginName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ",@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				
				+ ",@GeneralSearch = " + Utils.valNull(search)
				+ ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		
		public static string RowPrevious(int id, string search="")
		{
		return "exec " + SysDataSP + " @Action ='RowPrevious'"
				+ ",@LoginName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ",@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				
				+ ",@GeneralSearch = " + Utils.valNull(search)
				+ ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		
		public static string RowNext(int id, string search="")
		{
			return "exec " + SysDataSP + " @Action ='RowNext'"
				+ ",@LoginName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ",@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				
				+ ",@GeneralSearch = " + Utils.valNull(search)
				+ ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		#endregion SP Names
	}

}
