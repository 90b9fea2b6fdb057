using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendance(int id)
		{
			SqlDataReader dr = null;
			dr = await V(Models.CacBodMeetingAttendance.GET(id));
			return DTO.CacBodMeetingAttendance(dr);
		}

		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendance()
		{
			SqlDataReader dr = null;
			dr = await V(Models.CacBodMeetingAttendance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.CacBodMeetingAttendance(dr);
		}
		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendanceWHERE(string Where)
		{
			SqlDataReader dr = null;
			try
			{
				dr = await V(Utils.CleanWhere(Models.CacBodMeetingAttendance.ALL(Where)));
				return DTO.CacBodMeetingAttendance(dr);
			}
			finally { if (dr != null) dr.Close(); }
		}

		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendanceWHERE(string Where, int skip, int take)
		{
			SqlDataReader dr = null;
			dr = await V(Models.CacBodMeetingAttendance.ALL(Where, skip, take));
			return DTO.CacBodMeetingAttendance(dr);
		}
		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendanceJOIN(string Where, int skip, int take, string OrderBy)
		{
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			SqlDataReader dr = null;
			dr = await V(Models.CacBodMeetingAttendance.ALL(Where, skip, take) + OrderBy);
			return DTO.CacBodMeetingAttendance(dr);
		}
		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendanceFILTER(string Where, string Field, int Value, int skip, int take)
		{
			SqlDataReader dr = null;
			if (!string.IsNullOrEmpty(Field) && !IsColumnName(Field))
				throw new ArgumentException("Invalid field name.", nameof(Field));
			dr = await V(Models.CacBodMeetingAttendance.ALL(Where, skip, take) + "" + Field + "" + Value.ToString(CultureInfo.InvariantCulture));
			return DTO.CacBodMeetingAttendance(dr);
		}
		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendanceByFK(string CacBodMeetingFK, string CacAffiliatesFK)
		{
			SqlDataReader dr = null;
			int Parsed;
			if (CacBodMeetingFK.ToLower() != "" && !int.TryParse(CacBodMeetingFK, out Parsed))
				throw new Exception("");
			if (CacAffiliatesFK.ToLower() != "" && !int.TryParse(CacAffiliatesFK, out Parsed))
				throw new Exception("");
			dr = await V("" + CacBodMeetingFK + "" + CacAffiliatesFK);
			return DTO.CacBodMeetingAttendance(dr);
		}
		public static async System.Threading.Tasks.Task<int> CacBodMeetingAttendanceCount()
		{
			return await M(Tables.CacBodMeetingAttendance);
		}
		public static async System.Threading.Tasks.Task<int> CacBodMeetingAttendanceCount(string Where)
		{
			return await M(Tables.CacBodMeetingAttendance, Where);
		}
		private static async System.Threading.Tasks.Task<CacBodMeetingAttendance> CacBodMeetingAttendanceCheck(CacBodMeetingAttendance CheckObj)
		{
			var Rows = await CacBodMeetingAttendance(CheckObj.EntryID);
			if (Rows == null || Rows.Count != 1)
				throw new Exception("");
			var OldObj = Rows[0];
			if (OldObj.SysRowVersion != CheckObj.SysRowVersion)
				throw new Exception("");
			if (CheckObj.UpdatedBy.HasValue && OldObj.CreatedBy.HasValue && OldObj.CreatedBy.Value != CheckObj.UpdatedBy.Value)
			{
				var Configs = await DTO.Config("" + CheckObj.UpdatedBy.Value.ToString() + "");
				if (Configs != null && Configs.Count > 0)
					return OldObj;
				var Users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "") + "" + GetSessionValue(Sessions.SessionID, "") + "" + OldObj.CreatedBy.Value.ToString() + "" + 1 + "" + 1);
				if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
				{
					var dt = await GetDTAsync("" + CheckObj.UpdatedBy.Value.ToString() + "" + OldObj.CreatedBy.Value.ToString() + "", false, "", "");
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
						throw new Exception("");
				}
			}
			return OldObj;
		}
		public static async System.Threading.Tasks.Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendanceGET(CacBodMeetingAttendance InsertObj)
		{
			CacBodMeetingAttendance OldObj = null;
			await Models.BusinessLogic.ValidateBeforePost(InsertObj, CrudAction.Edit);
			var Changes = "";
			var ChangedBefore = "";
			var ReturnVal = "";
			var ReturnObjVal = "";
			OldObj = await CacBodMeetingAttendanceCheck(InsertObj);
			var _OldObj = OldObj;
			OldObj = null;

			#region Var

			ReturnVal = valNull(InsertObj.EntryID.ToString(CultureInfo.InvariantCulture), true);
			ChangedBefore += "/EntryID-" + ReturnVal;


			ReturnVal = valNull(InsertObj.CacBodMeetingFK.ToString(CultureInfo.InvariantCulture), true);
			ReturnObjVal = valNull(_OldObj.CacBodMeetingFK.ToString(CultureInfo.InvariantCulture), true);
			if (ReturnVal != ReturnObjVal)
				Changes += "/CacBodMeetingFK-" + ReturnVal;

			ReturnVal = valNull(InsertObj.CacAffiliatesFK.ToString(CultureInfo.InvariantCulture), true);
			ReturnObjVal = valNull(_OldObj.CacAffiliatesFK.ToString(CultureInfo.InvariantCulture), true);
			if (ReturnVal != ReturnObjVal)
				Changes += "/CacAffiliatesFK-" + ReturnVal;

			ReturnVal = valNull(InsertObj.AlternateFK.ToString(), true);
			ReturnObjVal = valNull(_OldObj.AlternateFK.ToString(), true);
			if (ReturnVal != ReturnObjVal)
				Changes += "/AlternateFK-" + ReturnVal;

			ReturnVal = valNull(InsertObj.UpdatedBy.ToString(), true);
			ReturnObjVal = valNull(_OldObj.UpdatedBy.ToString(), true);
			if (ReturnVal != ReturnObjVal)
				Changes += "/UpdatedBy-" + ReturnVal;

			ReturnVal = valNull(ToDateString(InsertObj.UpdatedOn));
			ReturnObjVal = valNull(ToDateString(_OldObj.UpdatedOn));
			if (ReturnVal != ReturnObjVal)
				Changes += "/UpdatedOn-" + ReturnVal;

			ReturnVal = valNull(InsertObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			ReturnObjVal = valNull(_OldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (ReturnVal != ReturnObjVal)
				Changes += "/IsDeleted-" + ReturnVal;

			#endregion

			if (Changes == "")
				return null;

			#region SURec
			var dr = await K("CacBodMeetingAttendanceSURec", Changes.Substring(2), ChangedBefore.Substring(5).Replace(sepPar, "','"));
			return DTO.CacBodMeetingAttendance(dr);
			#endregion
		}
		public static async System.Threading.Tasks.Task<int> CacBodMeetingAttendancePOST(CacBodMeetingAttendance InsertObj)
		{
			try
			{
				await Models.BusinessLogic.ValidateBeforePost(InsertObj, CrudAction.Create);
				var Values = "";
				var Fields = "";
				if (!InsertObj.CacBodMeetingFKNull)
				{
					Fields += sepPar + "CacBodMeetingFK";
					Values += sepPar + InsertObj.CacBodMeetingFK + "";
				}
				if (!InsertObj.CacAffiliatesFKNull)
				{
					Fields += sepPar + "CacAffiliatesFK";
					Values += sepPar + InsertObj.CacAffiliatesFK + "";
				}
				if (!InsertObj.AlternateFKNull)
				{
					Fields += sepPar + "AlternateFK";
					Values += sepPar + InsertObj.AlternateFK + "";
				}

				var x = await M("CacBodMeetingAttendanceSURec", Fields.Substring(1), Values.Substring(1).Replace(sepPar, "','"));
				return X(x);
			}
			catch (Exception ee) { throw ee; }
		}

		public static async System.Threading.Tasks.Task<int> CacBodMeetingAttendanceDELETE(CacBodMeetingAttendance DeleteObj)
		{
			await Models.BusinessLogic.ValidateBeforePost(DeleteObj, CrudAction.Delete);
			var Values = "";
			var ReturnVal = "";
			var OldObj = await CacBodMeetingAttendanceCheck(DeleteObj);
			var _OldObj = OldObj;
			OldObj = null;
			ReturnVal = DeleteObj.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(ReturnVal))
				ReturnVal = "";
			Values += "/EntryID-" + ReturnVal;
			var x = await M("CacBodMeetingAttendanceSURec", Values.Substring(5).Replace(sepPar, "','"));
			return x;
		}
	}
	public partial class DTO
	{
		#if REPEAT // built in DTO.CacAffiliatesAdded-CacCompanyLien.cs
		public static List<CacBodMeetingAttendance> CacBodMeetingAttendance(SqlDataReader dr)
		{
			var rt = new List<CacBodMeetingAttendance>();
			while (dr != null && dr.Read() && !dr.IsClosed)
				rt.Add(CacBodMeetingAttendanceRow(dr));
			if (dr != null && !dr.IsClosed)
				dr.Close();

			if (rt.Count > 0)
				new BusinessLogic().GetListCacBodMeetingAttendance(rt);
			return rt;
		}
		#endif
		public static CacBodMeetingAttendance CacBodMeetingAttendanceRow(SqlDataReader dr)
		{
			var rt = new CacBodMeetingAttendance();
			var ColNames = Utils.DataReaderColumnNames(dr);
			for (int i = 0; i < ColNames.Length; i++)
			{
				var Col = ColNames[i];

				if (Col == "EntryID") rt.EntryID = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "CacBodMeetingFK") rt.CacBodMeetingFK = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "CacAffiliatesFK") rt.CacAffiliatesFK = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "AlternateFK") rt.AlternateFK = cInt(dr[Col]);
				if (Col == "SysRowVersion") rt.SysRowVersion = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "CreatedBy") rt.CreatedBy = cInt(dr[Col]);
				if (Col == "CreatedOn") rt.CreatedOn = cDate(dr[Col]);
				if (Col == "UpdatedBy") rt.UpdatedBy = cInt(dr[Col]);
				if (Col == "UpdatedOn") rt.UpdatedOn = cDate(dr[Col]);
				if (Col == "IsDeleted") rt.IsDeleted = Utils.cBool(dr[Col]);
				if (Col == "CacBodMeetingFk.CacBodMeetingID") rt.CacBodMeetingID = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.MeetingNo") rt.MeetingNo = Utils.GetDBString(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.FinancialYearFK") rt.FinancialYearFK = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.CacBodFk") rt.CacBodFK = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.CacBodMeetingTypeFK") rt.CacBodMeetingTypeFK = Utils.GetDBInt32(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.MeetingNoOld") rt.MeetingNoOld = Utils.GetDBString(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.MeetingDate") rt.MeetingDate = Utils.cDate(dr[Col]);
				if (Col == "CacBodMeetingFk.BoardAddress") rt.BoardAddress = Utils.GetDBString(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.MeetingTime") rt.MeetingTime = Utils.GetDBString(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.RecordDate") rt.RecordDate = Utils.cDate(dr[Col]);
				if (Col == "CacBodMeetingFk.Agenda") rt.Agenda = Utils.GetDBString(dr[Col].ToString());
				if (Col == "CacBodMeetingFk.CacBodOrgInfoFK") rt.CacBodOrgInfoFK = cInt(dr[Col]);
				if (Col == "CacBodMeetingFK_Select") rt.CacBodMeetingFK_Select = cInt(dr[Col]);
				if (Col == "CacAffiliatesFK_Select") rt.CacAffiliatesFK_Select = cInt(dr[Col]);
			}
			return rt;
		}
	}
}
