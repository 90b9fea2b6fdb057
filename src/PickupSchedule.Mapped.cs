using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPickupSchedule", Schema = "dbo")]
    public partial class PickupSchedule
    {
        public static string SysDataSP { private get; set; } = "dbo.spGetSchedule";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID { get; set; }
        // Read by BusinessLogic.PickupDetailsExtra-PickupSchedule.cs; not a column of this table
        public string SysRef { get; set; }

        [Display(Name = "Schedule Name")]
        [MaxLength(150)]
        [Required]
        public String ScheduleName { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Start Time")]
        [Required]
        public Byte StartTime { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "End Time")]
        public Byte EndTime { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Start Minute")]
        public Byte? StartMinute { get; set; }

        #region Derived properties

        public string _ModelName
        {
            get { return "PickupSchedule"; }
        }

        public string _TableName
        {
            get { return "tbPickupSchedule"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbPickupSchedule "; }
        }

        #endregion

        #region Helper methods

        #region ToString

        public override string ToString()
        {
            return (this.ToStringUrlParameters(false)).Replace("<--->", "_").Replace("~|~", "/").Replace(",,~", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return (this.ToStringUrlParameters(withParents)).Replace("<--->", "_").Replace("~|~", "/").Replace("/\"", "\\\"").Replace("null~~", "~~").Replace("=null", "= ");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "~|~EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "~~"
                + "&ScheduleName=" + (String.IsNullOrEmpty(ScheduleName) ? "" : ScheduleName) + "~~"
                + "&StartTime=" + ((StartTime < 1) ? "" : StartTime.ToString()) + "~~"
                + "&EndTime=" + ((EndTime < 1) ? "" : EndTime.ToString()) + "~~"
                + "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "~~"
                + "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "~~"
                + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "~~"
                + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "~~"
                + "&IsDeleted=" + IsDeleted.ToString() + "~~"
                + "&SysRowVersion=" + SysRowVersion.ToString() + "~~"
                + "&StartMinute=" + (!StartMinute.HasValue ? "" : StartMinute.ToString()) + "~~"
                + "~~";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("~|~", "").Replace("~~", "").Replace("~~", "");
        }

        #endregion

        #region Database methods

        #region Children

        public async virtual Task<ICollection<PickupDetailsFrequency>> PickupDetailsFrequencyPickupScheduleFKs(string sqlFilter = "")
        {
            var dt = await DTO.PickupDetailsFrequency("SELECT * FROM tbPickupDetailsFrequency WHERE PickupScheduleFK = " + this.EntryID + sqlFilter + "");
            return dt;
        }
        public async virtual Task<ICollection<PickupRequestSchedule>> PickupRequestSchedulePickupScheduleFKs(string sqlFilter = "")
        {
            var dt = await DTO.PickupRequestSchedule("SELECT * FROM tbPickupRequestSchedule WHERE PickupScheduleFK = " + this.EntryID + sqlFilter + "");
            return dt;
        }

        #endregion

        #region Up-Dn*
        #endregion

        #endregion

        #region Static methods

        #if REPEAT // built in PickupSchedule.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + "('*S*AllData', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('*S*RowFirst', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('*S*RowLast', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('*S*RowPrevious', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "('*S*RowNext', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        #endregion

        #endregion


    }
}
