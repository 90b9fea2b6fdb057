using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
	public static List<LeaveSchedule> LeaveSchedule(SqlDataReader rdr)
	{
		// A null reader is allowed here, because using skips Dispose on null. The check inside
		// then returns null rather than an empty list, so callers must tell "no reader" apart from
		// "no rows".
		using (rdr)
		{
			// A null reader gives null, while a query with no rows gives an empty list.
			if(rdr == null)return null;
	        var objs = new List<LeaveSchedule>();
			// Each column is looked up by name through the indexer, so the result set must contain
			// every column read below. A missing column throws IndexOutOfRangeException and no
			// list is returned.
			while (rdr.Read())
			{
				var _sys = new LeaveSchedule();
			    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
			    _sys.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
			    _sys.LeaveTypeFK = Utils.GetDBInt32(rdr["LeaveTypeFK"], 0);
			    _sys.ScheduledDate = Utils.GetDBDateTime(rdr["ScheduledDate"]);
			    // RelatedYear is read as a 16-bit value, so the column must convert to Int16.
			    _sys.RelatedYear = Utils.GetDBInt16(rdr["RelatedYear"], 0);
			    // LeaveDays is read as a byte, so the property can only hold 0 to 255 days.
			    _sys.LeaveDays = Utils.GetDBByte(rdr["LeaveDays"], 0);
			    // The *Null helpers keep a database NULL as a null property. The other helpers are
			    // given an explicit fallback (0, "", false) as their second argument.
			    _sys.ProposedReliefStaff = Utils.GetDBInt32Null(rdr["ProposedReliefStaff"]);
			    _sys.Notes = Utils.GetDBString(rdr["Notes"], "");
			    _sys.IsApprovalComplete = Utils.GetDBBool(rdr["IsApprovalComplete"], false);
			    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
			    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
			    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
			    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
			    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
			    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
			    _sys.SysRef = Utils.GetDBString(rdr["SysRef"], "");
				objs.Add(_sys);
			}
			// The list is returned before the using block ends, so the reader is disposed after
			// every row has been mapped.
			return objs;
		}
	}
		/// <summary>
		/// The reader is awaited, but the rows are then read synchronously by the reader overload,
		/// which also disposes the reader.
		/// </summary>
		public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment(string sql)
		{
			// An empty parameter array is passed, so sql must be complete, runnable text with
			// nothing left to bind.
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LeaveScheduleAttachment(rdr);
		}
		/// <summary>
		/// This is the synchronous form of the method above. It gets its reader from Utils.W and
		/// maps the rows with the same overload, so both paths return the same result.
		/// </summary>
		public static List<LeaveScheduleAttachment> LeaveScheduleAttachment_X(string sql)
		{
			return LeaveScheduleAttachment(Utils.W(sql));
		}
		/// <summary>
		/// This maps one LeaveScheduleAttachment per row, keeping the row order of the query.
		/// </summary>
		public static List<LeaveScheduleAttachment> LeaveScheduleAttachment(SqlDataReader rdr)
		{
			using (rdr)
            {
				if (rdr == null) return null;
                var objs = new List<LeaveScheduleAttachment>();
				while (rdr.Read())
				{
					var _sys = new LeaveScheduleAttachment();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.LeaveScheduleFK = Utils.GetDBInt32(rdr["LeaveScheduleFK"], 0);
				    _sys.Filename = Utils.GetDBString(rdr["Filename"], "");
				    // FileSize may be NULL and stays null. It is not replaced by 0.
				    _sys.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
				    _sys.MimeType = Utils.GetDBString(rdr["MimeType"], "");
				    _sys.Notes = Utils.GetDBString(rdr["Notes"], "");
				    _sys.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
				    _sys.SysRef = Utils.GetDBString(rdr["SysRef"], "");
					objs.Add(_sys);
				}
				return objs;
			}
		}
		/// <summary>
		/// Attachment type rows are read through the same await-then-map pattern as the other
		/// entities.
		/// </summary>
		public static async Task<List<LeaveScheduleAttachmentType>> LeaveScheduleAttachmentType(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LeaveScheduleAttachmentType(rdr);
		}
		public static List<LeaveScheduleAttachmentType> LeaveScheduleAttachmentType_X(string sql)
		{
			return LeaveScheduleAttachmentType(Utils.W(sql));
		}
		/// <summary>
		/// This mapper reads no SysRef column, so a query for this type does not need to select it.
		/// </summary>
		public static List<LeaveScheduleAttachmentType> LeaveScheduleAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if(rdr == null)return null;
		        var objs = new List<LeaveScheduleAttachmentType>();
				while (rdr.Read())
				{
					var _sys = new LeaveScheduleAttachmentType();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.LeaveScheduleAttachmentTypeName = Utils.GetDBString(rdr["LeaveScheduleAttachmentTypeName"], "");
				    _sys.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					// The row is added only after all fields are set. Any conversion failure stops
					// the loop, and no partial list is returned.
					objs.Add(_sys);
				}
				return objs;
			}
		}
		#if REPEAT // built in DTO.LicenseApplication-LeaveUtilization.cs
		public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessing(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LeaveScheduleProcessing(rdr);
		}
		#endif
		public static List<LeaveScheduleProcessing> LeaveScheduleProcessing_X(string sql)
		{
			return LeaveScheduleProcessing(Utils.W(sql));
		}
		/// <summary>
		/// This maps one approval step for a leave schedule per row.
		/// </summary>
		public static List<LeaveScheduleProcessing> LeaveScheduleProcessing(SqlDataReader rdr)
		{
			using (rdr)
			{
				if(rdr == null)return null;
		        var objs = new List<LeaveScheduleProcessing>();
				while (rdr.Read())
				{
					var _sys = new LeaveScheduleProcessing();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.LeaveScheduleFK = Utils.GetDBInt32(rdr["LeaveScheduleFK"], 0);
				    _sys.LeaveScheduleProcessingActionFK = Utils.GetDBInt32(rdr["LeaveScheduleProcessingActionFK"], 0);
				    _sys.ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0);
				    // DateStarted uses the non-null DateTime helper, while DateCompleted stays
				    // nullable so an unfinished step can be told apart.
				    _sys.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
				    _sys.DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]);
				    _sys.Notes = Utils.GetDBString(rdr["Notes"], "");
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
				    _sys.SysRef = Utils.GetDBString(rdr["SysRef"], "");
					objs.Add(_sys);
				}
				return objs;
			}
		}
		#if REPEAT // built in DTO.LicenseApplication-LeaveUtilization.cs
		public static async Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingAction(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LeaveScheduleProcessingAction(rdr);
		}
		#endif
		public static List<LeaveScheduleProcessingAction> LeaveScheduleProcessingAction_X(string sql)
		{
			return LeaveScheduleProcessingAction(Utils.W(sql));
		}
		/// <summary>
		/// This maps processing-action definitions. ParentFK is nullable, so a row may have no
		/// parent.
		/// </summary>
		public static List<LeaveScheduleProcessingAction> LeaveScheduleProcessingAction(SqlDataReader rdr)
		{
			using (rdr)
			{
				if(rdr == null)return null;
		        var objs = new List<LeaveScheduleProcessingAction>();
				while (rdr.Read())
				{
					var _sys = new LeaveScheduleProcessingAction();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0);
				    _sys.ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]);
				    _sys.ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0);
				    _sys.ActionRequired = Utils.GetDBString(rdr["ActionRequired"], "");
				    // ExpectedDuration is a plain count. DurationUnit is read separately as an
				    // int, and its meaning depends on how the unit is defined outside this mapper.
				    _sys.ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0);
				    _sys.DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0);
				    // SortOrder is read as a string, not a number.
				    _sys.SortOrder = Utils.GetDBString(rdr["SortOrder"], "");
				    _sys.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
				    _sys.SysRef = Utils.GetDBString(rdr["SysRef"], "");
					objs.Add(_sys);
				}
				return objs;
			}
		}
		public static async Task<List<LeaveType>> LeaveType(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LeaveType(rdr);
		}
		public static List<LeaveType> LeaveType_X(string sql)
		{
			return LeaveType(Utils.W(sql));
		}
		/// <summary>
		/// Like the attachment types, LeaveType reads no SysRef column.
		/// </summary>
		public static List<LeaveType> LeaveType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if(rdr == null)return null;
		        var objs = new List<LeaveType>();
				while (rdr.Read())
				{
					var _sys = new LeaveType();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.LeaveTypeName = Utils.GetDBString(rdr["LeaveTypeName"], "");
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					objs.Add(_sys);
				}
				return objs;
			}
		}
		public static async Task<List<LeaveUtilization>> LeaveUtilization(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LeaveUtilization(rdr);
		}
		public static List<LeaveUtilization> LeaveUtilization_X(string sql)
		{
			return LeaveUtilization(Utils.W(sql));
		}
		/// <summary>
		/// This maps recorded leave usage. LeaveScheduleFK is nullable, so a usage row need not
		/// point to a schedule.
		/// </summary>
		public static List<LeaveUtilization> LeaveUtilization(SqlDataReader rdr)
		{
			using (rdr)
			{
				if(rdr == null)return null;
		        var objs = new List<LeaveUtilization>();
				while (rdr.Read())
				{
					var _sys = new LeaveUtilization();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
				    _sys.LeaveTypeFK = Utils.GetDBInt32(rdr["LeaveTypeFK"], 0);
				    _sys.LeaveScheduleFK = Utils.GetDBInt32Null(rdr["LeaveScheduleFK"]);
				    // DateStarted and DateResumed both use the non-null DateTime helper.
				    // ActualReliefStaff and IsConfirmedByFK stay null when unset.
				    _sys.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
				    _sys.ActualReliefStaff = Utils.GetDBInt32Null(rdr["ActualReliefStaff"]);
				    _sys.DateResumed = Utils.GetDBDateTime(rdr["DateResumed"]);
				    _sys.IsConfirmed = Utils.GetDBBool(rdr["IsConfirmed"], false);
				    _sys.IsConfirmedByFK = Utils.GetDBInt32Null(rdr["IsConfirmedByFK"]);
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
				    _sys.SysRef = Utils.GetDBString(rdr["SysRef"], "");
					objs.Add(_sys);
				}
				return objs;
			}
		}
		public static async Task<List<LegalProceeding>> LegalProceeding(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LegalProceeding(rdr);
		}
		public static List<LegalProceeding> LegalProceeding_X(string sql)
		{
			return LegalProceeding(Utils.W(sql));
		}
		/// <summary>
		/// This maps one LegalProceeding per row. ParentFK, CourtFK and JudgeFK are nullable, while
		/// InitiatedBy, ProceedingTypeFK and FileRef fall back to 0.
		/// </summary>
		public static List<LegalProceeding> LegalProceeding(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
                var objs = new List<LegalProceeding>();
				while (rdr.Read())
				{
					var _sys = new LegalProceeding();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]);
				    _sys.InitiatedBy = Utils.GetDBInt32(rdr["InitiatedBy"], 0);
				    _sys.ProceedingTypeFK = Utils.GetDBInt32(rdr["ProceedingTypeFK"], 0);
				    _sys.CourtFK = Utils.GetDBInt32Null(rdr["CourtFK"]);
				    _sys.JudgeFK = Utils.GetDBInt32Null(rdr["JudgeFK"]);
				    // FileRef is read as an Int32, so the column must convert to an integer.
				    _sys.FileRef = Utils.GetDBInt32(rdr["FileRef"], 0);
				    _sys.Notes = Utils.GetDBString(rdr["Notes"], "");
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
				    _sys.SysRef = Utils.GetDBString(rdr["SysRef"], "");
					objs.Add(_sys);
				}
				return objs;
			}
		}
		public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LegalProceedingAttachment(rdr);
		}
		public static List<LegalProceedingAttachment> LegalProceedingAttachment_X(string sql)
		{
			return LegalProceedingAttachment(Utils.W(sql));
		}
		/// <summary>
		/// This has the same field layout as LeaveScheduleAttachment, except that the owner key is
		/// LegalProceedingFK.
		/// </summary>
		public static List<LegalProceedingAttachment> LegalProceedingAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if(rdr == null)return null;
		        var objs = new List<LegalProceedingAttachment>();
				while (rdr.Read())
				{
					var _sys = new LegalProceedingAttachment();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.LegalProceedingFK = Utils.GetDBInt32(rdr["LegalProceedingFK"], 0);
				    _sys.Filename = Utils.GetDBString(rdr["Filename"], "");
				    _sys.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
				    _sys.MimeType = Utils.GetDBString(rdr["MimeType"], "");
				    _sys.Notes = Utils.GetDBString(rdr["Notes"], "");
				    _sys.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
				    _sys.SysRef = Utils.GetDBString(rdr["SysRef"], "");
					objs.Add(_sys);
				}
				return objs;
			}
		}
		public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentType(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LegalProceedingAttachmentType(rdr);
		}
		public static List<LegalProceedingAttachmentType> LegalProceedingAttachmentType_X(string sql)
		{
			return LegalProceedingAttachmentType(Utils.W(sql));
		}
		/// <summary>
		/// Like the other type lookups, this mapper reads no SysRef column.
		/// </summary>
		public static List<LegalProceedingAttachmentType> LegalProceedingAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if(rdr == null)return null;
		        var objs = new List<LegalProceedingAttachmentType>();
				while (rdr.Read())
				{
					var _sys = new LegalProceedingAttachmentType();
				    _sys.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
				    _sys.LegalProceedingAttachmentTypeName = Utils.GetDBString(rdr["LegalProceedingAttachmentTypeName"], "");
				    _sys.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
				    _sys.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
				    _sys.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
				    _sys.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
				    _sys.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
				    _sys.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
				    _sys.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
					objs.Add(_sys);
				}
				return objs;
			}
		}
		/// <summary>
		/// This async entry point awaits the reader and passes it to the LegalProceedingDetails
		/// reader overload, which does the mapping.
		/// </summary>
		public static async Task<List<LegalProceedingDetails>> LegalProceedingDetails(string sql)
		{
			SqlDataReader rdr = await Utils.V(sql, new SqlParameter[]{});
		    return LegalProceedingDetails(rdr);
		}
		/// <summary>
		/// This is the synchronous form of the method above. Its reader comes from Utils.W.
		/// </summary>
		public static List<LegalProceedingDetails> LegalProceedingDetails_X(string sql)
		{
			return LegalProceedingDetails(Utils.W(sql));
		}
    }
}
