using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	#region xValidation

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Admin Generated Code.")]
	#if REPEAT // built in XValidation.Mapped.cs
	[Table("tbxValidation", Schema="dbo")]
	#endif
	public partial class XValidation
	{
		static string exParam = "EntryID,TableName,ChkSQL,ErrorMsg,IsDelete,IsInsert,IsUpdate,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,ShouldExist";

		public override string ToString()
		{
			var str = this.ToStringUrlParameters();

			// filter Param
			str = str.Replace("<EntryID>", "runParam1").Replace("&McOssP=", "&runParam1=").Replace("&", "");
			return str;
		}

		public string ToStringJson(bool withParents=true)
		{
			var str = this.ToStringUrlParameters(withParents);

			// filter Param
			str = str.Replace("<EntryID>", "runParam1").Replace("&McOssP=", "&runParam1=").Replace("=", "\":\"").Replace("&", "\",\"").Replace("runParam1", "EntryID");
			return str;
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			var str = "&" + 
				((EntryID >= 1) ? ("EntryID=" + EntryID.ToString() + "&") : "<EntryID>") + 
				((String.IsNullOrEmpty(TableName)) ? "" : ("TableName=" + TableName + "&")) + 
				((String.IsNullOrEmpty(ChkSQL)) ? "" : ("ChkSQL=" + ChkSQL + "&")) + 
				((String.IsNullOrEmpty(ErrorMsg)) ? "" : ("ErrorMsg=" + ErrorMsg + "&")) + 
				("IsDelete=" + IsDelete.ToString() + "&") + 
				("IsInsert=" + IsInsert.ToString() + "&") + 
				("IsUpdate=" + IsUpdate.ToString() + "&") + 
				((!CreatedBy.HasValue) ? "" : ("CreatedBy=" + CreatedBy.ToString() + "&")) + 
				((!CreatedOn.HasValue) ? "" : ("CreatedOn=" + CreatedOn.ToString() + "&")) + 
				((!UpdatedBy.HasValue) ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) + 
				((!UpdatedOn.HasValue) ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) + 
				("IsDeleted=" + IsDeleted.ToString() + "&") + 
				("SysRowVersion=" + SysRowVersion.ToString() + "&") + 
				("ShouldExist=" + ShouldExist.ToString() + "&");


			return str;
		}

		public string ToStringUrl()
		{
			var str = this.ToStringUrlParameters().Replace("&McOssP=", "").Replace("&ExtendedParams=", "").Replace("&", "");

			return str;
		}

		#if REPEAT // built in XValidation.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam2=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&runParam3=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in XValidation.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "First" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in XValidation.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "Last" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in XValidation.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "Previous" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in XValidation.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "Next" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		public string _ModelName
		{
			get
			{
				return "xValidation";
			}
		}

		public string _TableName
		{
			get
			{
				return "xValidation";
			}
		}

		public string _SelectSQL
		{
			get {
				return "SELECT * FROM tsql_xValidation";
			}
		}
	}
	#endregion


	#region xValidation_Search

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Admin Generated Code.")]
	public partial class XValidation_Search
	{
		string exParam = "EntryID,TableName,ChkSQL,ErrorMsg,IsDelete,IsInsert,IsUpdate,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,ShouldExist";

		#if REPEAT // built in XValidation_Search.cs
		public string Search()
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				((EntryID_1.HasValue) ? (" And EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString())) : "") + 
				((!EntryID_2.HasValue) ? "" : (" And EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString()))) + 
				((TableName_1 == null) ? "" : (" And TableName_1=" + MyCode.Utils.valNull(TableName_1, false))) + 
				((ErrorMsg_1 == null) ? "" : (" And ErrorMsg_1=" + MyCode.Utils.valNull(ErrorMsg_1, false))) + 
				((!IsDelete_1.HasValue) ? "" : (" And IsDelete_1=" + MyCode.Utils.valNull(IsDelete_1.ToString()))) + 
				((!IsInsert_1.HasValue) ? "" : (" And IsInsert_1=" + MyCode.Utils.valNull(IsInsert_1.ToString()))) + 
				((!IsUpdate_1.HasValue) ? "" : (" And IsUpdate_1=" + MyCode.Utils.valNull(IsUpdate_1.ToString()))) + 
				((!ShouldExist_1.HasValue) ? "" : (" And ShouldExist_1=" + MyCode.Utils.valNull(ShouldExist_1.ToString())));
		}
		#endif
	}
	#endregion
}
