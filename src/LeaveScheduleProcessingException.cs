/*
 * Maps one row of the dbo.tbLeaveScheduleProcessingException table, with validation and display
 * attributes for MVC forms, and builds text and SQL commands around it. Every ToString variant
 * starts from ToStringUrlParameters, which lists the fields as name=value pairs inside brackets,
 * and then swaps or strips punctuation to get its own form. The two navigation properties load
 * their parent rows through DTO calls on first read and keep them in private fields. The static
 * SQL methods build EXECUTE commands for the stored procedure named by SysDataSP, adding the
 * current user and session IDs read from session state.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbLeaveScheduleProcessingException", Schema = "dbo")]
    public class LeaveScheduleProcessingException
    {
        public LeaveScheduleProcessingException()
        {
        }

        #region Primitive Properties
        

        /// <summary>
        /// Identity key set by the database; any value below 1 counts as unsaved and is written as
        /// Id=0 by ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get;
            set;
        }
        
        /// <summary>
        /// The ForeignKey attribute names the LeaveScheduleLeaveScheduleFK navigation property; a
        /// value below 1 makes that property return null and leaves this pair out of
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Leave Schedule")]
        [ForeignKey("LeaveScheduleLeaveScheduleFK")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int LeaveScheduleFK
        {
            get; set;
        }
        
        /// <summary>
        /// A value below 1 makes ExceptionTypeExceptionTypeFK return null and leaves this pair out
        /// of ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Exception Type")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK
        {
            get; set;
        }
        
        [Display(Name = "Date Raised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Required]
        public DateTime DateRaised
        {
            get; set;
        }
        
        /// <summary>
        /// Null until resolved; a null value is written as an empty pair, "DateResolved=".
        /// </summary>
        [Display(Name = "Date Resolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? DateResolved
        {
            get; set;
        }
        
        [Display(Name = "Exception Notes")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(800)]
        public string ExceptionNotes
        {
            get; set;
        }
        
        [Display(Name = "Resolution Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        public string ResolutionNotes
        {
            get; set;
        }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get;
            set;
        }
        
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn
        {
            get;
            set;
        }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get;
            set;
        }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }
        
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted
        {
            get; set;
        }
        
        /// <summary>
        /// Rendered as a hidden field so the value is posted back with the edit form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion
        {
            get;
            set;
        }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get;
            set;
        }
        
        #endregion Primitive Properties

        public string _ModelName
        {
            get { return "Leave Schedule Processing Exception"; }
        }

        public string _TableName
        {
            get { return "tbLeaveScheduleProcessingException"; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        public override string ToString()
        {
            // Example: "[Id=5&LeaveScheduleFK=3&...]" becomes "{Id=5LeaveScheduleFK=3...}",
            // because every ampersand is removed and nothing separates the pairs. Parents are not
            // expanded, since the default for withParents is false here.
            return ToStringUrlParameters().Replace("[", "{").Replace("]", "}").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Brackets become braces, "=" becomes ":" and "&" becomes ",", then every "Id:" is
            // quoted. Example: "[Id=5&IsDeleted=False&]" becomes "{\"Id\":5,IsDeleted:False,}".
            // Nested parents go through the same replacements because they are already inside the
            // string.
            return ToStringUrlParameters(withParents).Replace("[", "{").Replace("]", "}").Replace("=", ":").Replace("&", ",").Replace("Id:", "\"Id\":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Zero or negative foreign keys are dropped entirely, while null or empty optional
            // fields keep an empty pair. With withParents set, a foreign key's value is the
            // parent's own bracketed string, which can load that parent from the database. Dates
            // and other values use the current culture's default formatting.
            return "[" +
                   ((EntryID < 1) ? "Id=0&" : "Id=" + EntryID + "&") +
                   ((LeaveScheduleFK < 1) ? "" : (withParents) ? "LeaveScheduleFK=" + LeaveScheduleLeaveScheduleFK.ToStringUrlParameters(withParents) + "&" : "LeaveScheduleFK=" + LeaveScheduleFK + "&") +
                   ((ExceptionTypeFK < 1) ? "" : (withParents) ? "ExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + ExceptionTypeFK + "&") +
                   "DateRaised=" + DateRaised + "&" +
                   ((!DateResolved.HasValue) ? "DateResolved=&" : "DateResolved=" + DateResolved + "&") +
                   ((string.IsNullOrEmpty(ExceptionNotes)) ? "ExceptionNotes=&" : "ExceptionNotes=" + ExceptionNotes + "&") +
                   ((string.IsNullOrEmpty(ResolutionNotes)) ? "ResolutionNotes=&" : "ResolutionNotes=" + ResolutionNotes + "&") +
                   ((!CreatedBy.HasValue) ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
                   ((!CreatedOn.HasValue) ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
                   ((!UpdatedBy.HasValue) ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
                   ((!UpdatedOn.HasValue) ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
                   "IsDeleted=" + IsDeleted + "&" +
                   "SysRowVersion=" + SysRowVersion + "&" +
                   ((string.IsNullOrEmpty(SysRef)) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                   "]";
        }

        public string ToStringUrl()
        {
            // Removes the brackets and every ampersand, so the pairs run together with no
            // separator.
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("&", "");
        }

		#region Associations

		/// <summary>
		/// Static, so one value is shared by every instance; only this class's SQL builders can
		/// read it, although any code can set it.
		/// </summary>
		public static string SysDataSP { private get; set; } = MyCode.Consts.SysDataSP;

		private LeaveSchedule _LeaveScheduleLeaveScheduleFK;

		private ExceptionType _ExceptionTypeExceptionTypeFK;

		/// <summary>
		/// Gets a referenced <see cref="LeaveSchedule"/> by its Leave Schedule FK if the value of LeaveScheduleFK has been set.  
		/// </summary>
		[InverseProperty("LeaveScheduleProcessingExceptionLeaveScheduleFKs")]
		[ForeignKey("LeaveScheduleFK")]
		public virtual LeaveSchedule LeaveScheduleLeaveScheduleFK
		{ 
			get
			{
				if (LeaveScheduleFK >= 1)
				{
                    // Loaded on first read and cached, taking only the first row returned. A null
                    // result is not cached, so a missing parent is queried again on every read.
                    if (_LeaveScheduleLeaveScheduleFK == null) _LeaveScheduleLeaveScheduleFK = DTO.LeaveSchedule_X($"dbo.LeaveSchedule_X {LeaveScheduleFK}").FirstOrDefault();
                    return _LeaveScheduleLeaveScheduleFK;
				}
				else 
				{
                    return null;
                }
			}
		}

		/// <summary>
		/// Gets a referenced <see cref="ExceptionType"/> by its Exception Type ID if the value of ExceptionTypeFK has been set.  
		/// </summary>
		[InverseProperty("LeaveScheduleProcessingExceptionExceptionTypeFKs")]
		[ForeignKey("ExceptionTypeFK")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{ 
			get
			{
				if (ExceptionTypeFK >= 1)
				{
                    // Same lazy load as the leave schedule: the first row is cached, and a null
                    // result is queried again on the next read.
                    if (_ExceptionTypeExceptionTypeFK == null) _ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X($"dbo.ExceptionType_X {ExceptionTypeFK}").FirstOrDefault();
                    return _ExceptionTypeExceptionTypeFK;
				}
				else 
				{
                    return null;
                }
			}
		}

		#endregion



		#region SQL

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Only the session ID is wrapped in single quotes; the user ID and search are added as
            // they come back from Utils. Example: pageNo 2 with pageSize 25 ends "...,@iPageNo
            // =2,@iPageSize =25". The numbers use the invariant culture, so they never carry group
            // separators.
            return "EXECUTE " + SysDataSP + " 'SQL_ALL'" +
                ",@sys_UserEntryID =" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + 
                ",@sys_SessionID   ='" + Utils.GetSessionValue<string>(Sessions.SessionID)  + 
                "',@Search          =" + Utils.valNull(search) + 
                ",@iPageNo         =" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ",@iPageSize       =" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
		
        public static string RowFirst(int id, string search = "")
        {
            // Same shape as ALL, but it sends @Id instead of paging values; the procedure command
            // name is the only part that differs among the four row-navigation builders.
            return "EXECUTE " + SysDataSP + " 'SQL_ROW_FIRST'" +
                ",@sys_UserEntryID =" + Utils.GetSessionValue<string>(Sessions.UserEntryID) +
                ",@sys_SessionID   ='" + Utils.GetSessionValue<string>(Sessions.SessionID) +
                "',@Search          =" + Utils.valNull(search) +
                ",@Id              =" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst apart from the command name.
            return "EXECUTE " + SysDataSP + " 'SQL_ROW_LAST'" +
                ",@sys_UserEntryID =" + Utils.GetSessionValue<string>(Sessions.UserEntryID) +
                ",@sys_SessionID   ='" + Utils.GetSessionValue<string>(Sessions.SessionID)  +
                "',@Search          =" + Utils.valNull(search) +
                ",@Id              =" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst apart from the command name; id is presumably the current row that
            // the procedure moves back from.
            return "EXECUTE " + SysDataSP + " 'SQL_ROW_PREVIOUS'" +
                ",@sys_UserEntryID =" + Utils.GetSessionValue<string>(Sessions.UserEntryID) +
                ",@sys_SessionID   ='" + Utils.GetSessionValue<string>(Sessions.SessionID)  +
                "',@Search          =" + Utils.valNull(search) +
                ",@Id              =" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst apart from the command name.
            return "EXECUTE " + SysDataSP + " 'SQL_ROW_NEXT'" +
                ",@sys_UserEntryID =" + Utils.GetSessionValue<string>(Sessions.UserEntryID) +
                ",@sys_SessionID   ='" + Utils.GetSessionValue<string>(Sessions.SessionID)  +
                "',@Search          =" + Utils.valNull(search) +
                ",@Id              =" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }

}
