#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<EmployeeVehicle>> EmployeeVehicle(string Page_CssClass, int employeeFK, int IsActive)
		{
			var dr = await Utils.V(ErpWeb.Services.Models.EmployeeVehicle.ALL(Page_CssClass, employeeFK, IsActive));
			return DTO.EmployeeVehicle(dr);
		}

		public static async Task<List<EmployeeVehicle>> EmployeeVehicle(string Page_CssClass, string FieldName, int FieldValue, int employeeFK, int IsActive)
		{
			var dr = await Utils.V(ErpWeb.Services.Models.EmployeeVehicle.ALL(Page_CssClass, employeeFK, IsActive) + " AND EmployeeVehicle." + QuoteIdentifier(FieldName) + " = " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.EmployeeVehicle(dr);
		}

		#if REPEAT // built in CRUD.HealthInsurancePlan-HealthInsurancePremium.cs
		private static string QuoteIdentifier(string name)
		{
			if (string.IsNullOrEmpty(name)) throw new ArgumentException("Field name is required.", nameof(name));
			return "[" + name.Replace("]", "]]") + "]";
		}
		#endif

		public static async Task<List<EmployeeVehicle>> EmployeeVehicle(string Page_CssClass, int employeeFK, int IsActive, string WhereClause)
		{
			if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			var dr = await Utils.V(ErpWeb.Services.Models.EmployeeVehicle.ALL(Page_CssClass, employeeFK, IsActive) + WhereClause);
			return DTO.EmployeeVehicle(dr);
		}

		public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachmentCreate(EmployeeVehicleAttachment R)
		{
			await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);

			string sql = "";
			string sqlc = "";
			string sqlv = "";
			string sqls = "";
			string val = "";

			val = Utils.valNull(R.EmployeeVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			sql += "	AND	EmployeeVehicleFK	= " + val;
			sqlc += ", EmployeeVehicleFK";
			sqlv += ", " + val;
			sqls += "	,EmployeeVehicleFK		= " + val;

			val = Utils.valNull(R.Filename);
			sql += "	AND	Filename			= " + val;
			sqlc += ", Filename";
			sqlv += ", " + val;
			sqls += "	,Filename				= " + val;

			val = Utils.valNull(R.FileSize.ToString(), true);
			sqlc += ", FileSize";
			sqlv += ", " + val;
			sqls += "	,FileSize				= " + val;

			val = Utils.valNull(R.MimeType);
			sqlc += ", MimeType";
			sqlv += ", " + val;
			sqls += "	,MimeType				= " + val;

			val = Utils.valNull(R.Notes);
			sqlc += ", Notes";
			sqlv += ", " + val;
			sqls += "	,Notes					= " + val;

			val = Utils.valNull(R.AttachmentType.ToString(), true);
			sqlc += ", AttachmentType";
			sqlv += ", " + val;
			sqls += "	,AttachmentType			= " + val;

			val = Utils.valNull(R.CreatedBy.ToString(), true);
			sqlc += ", CreatedBy";
			sqlv += ", " + val;
			sqls += "	,CreatedBy				= " + val;

			val = Utils.valNull(Utils.ToDateString(R.CreatedOn));
			sqlc += ", CreatedOn";
			sqlv += ", " + val;
			sqls += "	,CreatedOn				= " + val;

			val = "NULL";
			sqlc += ", UpdatedBy";
			sqlv += ", " + val;
			sqls += "	,UpdatedBy				= " + val;

			val = "NULL";
			sqlc += ", UpdatedOn";
			sqlv += ", " + val;
			sqls += "	,UpdatedOn				= " + val;

			val = "0";
			sqlc += ", IsDeleted";
			sqlv += ", " + val;
			sqls += "	,IsDeleted				= " + val;

			var dr = await Utils.I("EmployeeVehicleAttachment", sqlc.Substring(2), sqlv.Substring(2), sqls.Substring(2), sql.Substring(5).Replace("\t", " "));
			return DTO.EmployeeVehicleAttachment(dr);
		}

		public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachmentEdit(EmployeeVehicleAttachment R)
		{
			await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Edit);

			string sql = "";
			string sqlc = "";
			string val = "";
			string valO = "";
			EmployeeVehicleAttachment RO;

			RO = await EmployeeVehicleAttachmentVerify(R);

			sqlc += "	WHERE          EntryID			= " + Utils.valNull(R.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			val = Utils.valNull(R.EmployeeVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			valO = Utils.valNull(RO.EmployeeVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (val != valO) { sql += "	,EmployeeVehicleFK		= " + val; }

			val = Utils.valNull(R.Filename);
			valO = Utils.valNull(RO.Filename);
			if (val != valO) sql += "	,Filename				= " + val;

			val = Utils.valNull(R.FileSize.ToString(), true);
			valO = Utils.valNull(RO.FileSize.ToString(), true);
			if (val != valO) sql += "	,FileSize				= " + val;

			val = Utils.valNull(R.MimeType);
			valO = Utils.valNull(RO.MimeType);
			if (val != valO) sql += "	,MimeType				= " + val;

			val = Utils.valNull(R.Notes);
			valO = Utils.valNull(RO.Notes);
			if (val != valO) sql += "	,Notes					= " + val;

			val = Utils.valNull(R.AttachmentType.ToString(), true);
			valO = Utils.valNull(RO.AttachmentType.ToString(), true);
			if (val != valO) sql += "	,AttachmentType			= " + val;

			val = Utils.valNull(R.UpdatedBy.ToString(), true);
			valO = Utils.valNull(RO.UpdatedBy.ToString(), true);
			if (val != valO) sql += "	,UpdatedBy				= " + val;

			val = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
			valO = Utils.valNull(Utils.ToDateString(RO.UpdatedOn));
			if (val != valO) sql += "	,UpdatedOn				= " + val;

			val = Utils.valNull(R.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			valO = Utils.valNull(RO.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (val != valO) sql += "	,IsDeleted				= " + val;

			if (sql == "")
			{
				return null;
			}

			var dr = await Utils.K("EmployeeVehicleAttachment", sql.Substring(2), sqlc.Substring(16).Replace("\t", " "));
			return DTO.EmployeeVehicleAttachment(dr);
		}

		public static async Task<int> EmployeeVehicleAttachmentDelete(EmployeeVehicleAttachment R)
		{
			await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Delete);

			string sql = "";
			string val = "";
			EmployeeVehicleAttachment RO;

			RO = await EmployeeVehicleAttachmentVerify(R);

			val = (R.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(val)) val = "NULL";
			sql += "	WHERE          EntryID			= " + val;

			return await Utils.M("EmployeeVehicleAttachment", sql.Substring(16).Replace("\t", " "));
		}

		public static async Task<EmployeeVehicleAttachment> EmployeeVehicleAttachmentVerify(EmployeeVehicleAttachment R)
		{
			List<EmployeeVehicleAttachment> Rs = await EmployeeVehicleAttachment(R.EntryID);
			EmployeeVehicleAttachment RO = null;

			if (Rs == null || Rs.Count != 1)
				throw new Exception("ATTACHMENT IS MISSING");

			RO = Rs[0];

			if (RO.SysRowVersion != R.SysRowVersion)
				throw new Exception("DATA NEEDS TO REFRESH - LATEST VERSION IN DATABASE IS NOT SAME AS WHAT CLIENT HAS");

			if (R.UpdatedBy != null && RO.CreatedBy != null)
			{
				if (RO.CreatedBy != R.UpdatedBy)
				{
					List<Config> Cs = await DTO.Config("WHERE ID = " + R.UpdatedBy.ToString() + "00");
					List<UserData> URs = null;
					if (Cs == null || Cs.Count == 0)
					{
						URs = await DTO.UserData("AND tbUser.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND TvUser.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND tbUser.EntryID = " + RO.CreatedBy.ToString() + " AND TvUser.GetMyRecordsFLG = " + 1.ToString() + " AND tbUser.Active = " + 1.ToString());
						if (URs != null && URs.Count > 0 && URs[0].IsActive == true && URs[0].IsDeleted == false)
						{
							DataTable DT = await Utils.GetDTAsync("SELECT 'X' WHERE dbo.AccessTest_2_UM_1('EmployeeVehicleAttachment'," + R.UpdatedBy.ToString() + ", " + RO.CreatedBy.ToString() + ",'','','','','','','','','','','','','','','','','')<> ''", false, "", "");
							if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
							{
								throw new Exception("INCORRECT - CANNOT UPDATE OTHER USERS RECORDS");
							}
							DT = null;
						}
					}
					Cs = null;
					URs = null;
				}
			}

			return RO;
		}
	}
}
