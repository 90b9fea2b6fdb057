/***********************************************************************************
	NAMESPACE:	ErpWeb.Services.Models
	MODEL:		LeaveScheduleAttachment
***********************************************************************************/
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
[Table("tbLeaveScheduleAttachment", Schema = "dbo")]
#endif
	public partial class LeaveScheduleAttachment
	{
		/*== PRIVATE VARIABLE ================================================================================================*/

		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		private LeaveSchedule _LeaveScheduleLeaveScheduleFK;
		private LeaveScheduleAttachmentType _LeaveScheduleAttachmentTypeAttachmentType;
		#endif
		private static string _ParentEntryIDs = SYSConst.KeyAll;

		/*== ATTRIBUTE/MODEL ==================================================================================================*/

		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		public string _ModelName { get { return "LeaveScheduleAttachment"; } }
		public string _TableName { get { return "tbLeaveScheduleAttachment"; } } 
		public string _SelectSQL { get { return "SELECT 'LeaveScheduleAttachment' _TableName, COALESCE(EntryID,0) EntryID, COALESCE(LeaveScheduleFK,0) LeaveScheduleFK, COALESCE(Filename,'') Filename, COALESCE(FileSize,0) FileSize, COALESCE(MimeType,'') MimeType, COALESCE(Notes,'') Notes, COALESCE(AttachmentType,0) AttachmentType, COALESCE(CreatedBy,0) CreatedBy, CreatedOn, COALESCE(UpdatedBy,0) UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, COALESCE(SysRef,CONVERT(varchar(20), EntryID)) SysRef, (SELECT COUNT(*) FROM tbFileUpload WHERE tbFileUpload.LeaveScheduleAttachmentFK = tbLeaveScheduleAttachment.EntryID )AS UploadCnt  FROM tbLeaveScheduleAttachment"; } }
		#endif


		/*== METHOD ================================================================================================*/
		
		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		public override string ToString()
		{
			 return ToStringUrlParameters(withParents: false).Replace("'", "\"").Replace("§", ":").Replace(",", "");
		}
		#endif


		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			 return ToStringUrlParameters(withParents).Replace("'", "\"").Replace("§", ":").Replace("null,", "\"\",").Replace("\"\t\"", "\"").Replace("\"t\"", "\"true\"");
		}
		#endif

		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		 {
			 return  "," + (EntryID < 1 ?"": "'EntryID§" 				+ EntryID.ToString() 				+ ",")
							+ (LeaveScheduleFK < 1 ?"": "'LeaveScheduleFK§" 	+ (withParents ? LeaveScheduleLeaveScheduleFK.ToStringUrlParameters(withParents) + "," : LeaveScheduleFK.ToString() + ","))
							+ (string.IsNullOrEmpty(Filename) ?"": "'Filename§" 		+ Filename 		+ ",")
							+ (FileSize==null ?"": "'FileSize§" 		+ FileSize.ToString() 		+ ",")
							+ (string.IsNullOrEmpty(MimeType) ?"": "'MimeType§" 		+ MimeType 		+ ",")
							+ (string.IsNullOrEmpty(Notes) ?"": "'Notes§" 			+ Notes 			+ ",")
							+ (AttachmentType==null ?"": withParents ? "'LeaveScheduleAttachmentTypeAttachmentType§" + LeaveScheduleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "," : "'AttachmentType§" + AttachmentType.ToString() + ",")
							+ (CreatedBy==null ?"": "'CreatedBy§" 			+ CreatedBy.ToString() 			+ ",")
							+ (CreatedOn==null ?"": "'CreatedOn§" 			+ CreatedOn.ToString() 			+ ",")
							+ (UpdatedBy==null ?"": "'UpdatedBy§" 			+ UpdatedBy.ToString() 			+ ",")
							+ (UpdatedOn==null ?"": "'UpdatedOn§" 			+ UpdatedOn.ToString() 			+ ",")
							+ "'IsDeleted§" 		+ IsDeleted.ToString() 		+ ","
							+ "'SysRowVersion§" 	+ SysRowVersion.ToString() 	+ ","
							+ (string.IsNullOrEmpty(SysRef) ?"": "'SysRef§" 			+ SysRef 			+ ",")
							+ ",";
		}
		#endif


		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		public string ToStringUrl()
		{
			 return ToStringUrlParameters(withParents: false).Replace("'", "").Replace(",", "").Replace(",", "");
		}
		#endif


		/*== PARENT EDMX MODEL ================================================================================================*/
		#if REPEAT // built in LeaveScheduleAttachment.Mapped.cs
		[ForeignKey("LeaveScheduleFK")]
		[InverseProperty("LeaveScheduleAttachmentLeaveScheduleFKs")]
		public virtual LeaveSchedule LeaveScheduleLeaveScheduleFK { 
			get
			{
				return LeaveScheduleFK < 1 ? null : _LeaveScheduleLeaveScheduleFK ?? (_LeaveScheduleLeaveScheduleFK = DTO.LeaveSchedule_X("SELECT * FROM tbLeaveSchedule WHERE EntryID = " + LeaveScheduleFK.ToString()).FirstOrDefault());
			}	
		}
		[ForeignKey("AttachmentType")]
		[InverseProperty("LeaveScheduleAttachmentAttachmentTypes")]
		public virtual LeaveScheduleAttachmentType LeaveScheduleAttachmentTypeAttachmentType { 
			get
			{
				return AttachmentType == null ? null : _LeaveScheduleAttachmentTypeAttachmentType ?? (_LeaveScheduleAttachmentTypeAttachmentType = DTO.LeaveScheduleAttachmentType_X("SELECT * FROM tbLeaveScheduleAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
			}	
		}
		#endif



		/*== DATASET METHOD ================================================================================================*/
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "EXEC "+ SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
						",'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
						"','" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}


		public static string RowFirst(int id, string search="")
		{
			return "EXEC "+ SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
						",'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}


		public static string RowLast(int id, string search="")
		{
			return "EXEC "+ SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
						",'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}


		public static string RowPrevious(int id, string search="")
		{
			return "EXEC "+ SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
						",'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}


		public static string RowNext(int id, string search="")
		{
			return "EXEC "+ SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
						",'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
	}
}
