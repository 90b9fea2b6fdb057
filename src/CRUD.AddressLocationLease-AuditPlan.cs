using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		#region AddressLocationLease

		#region "R"
		#if REPEAT // built in CRUD.AddressLocationLease.cs
		public static async Task<List<AddressLocationLease>> AddressLocationLease(string EntryID, int pageNumber, int pageSize)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressLocationLease.ALL(EntryID, pageNumber, pageSize));
			return DTO.AddressLocationLease(dr);
		}
		#endif
		public static async Task<List<AddressLocationLease>> AddressLocationLease(string EntryID, string where, int value, int pageNumber, int pageSize)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressLocationLease.ALL(EntryID, pageNumber, pageSize) +
								$" where isnull([IsDeleted],0)=0 AND {where} = {value.ToString(CultureInfo.InvariantCulture)}"
			);
			return DTO.AddressLocationLease(dr);
		}
		public static async Task<List<AddressLocationLease>> AddressLocationLease(string EntryID, int pageNumber, int pageSize, string where)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressLocationLease.ALL(EntryID, pageNumber, pageSize) + where
			);
			return DTO.AddressLocationLease(dr);
		}

		#endregion

		#endregion

		#region AuditPlan

		#region BUSSINESS LOGIC: 

		public static async Task<List<AuditPlan>> Create(AuditPlan data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

            string MyInsertCols = "",
                MyInsertVals = "",
                v = "",
                MyUpdate = "",
                MyInsertKeys = "";

            v = Utils.valNull(data.AuditPlanName);
            MyInsertKeys = MyInsertKeys + $" AND [{nameof(data.AuditPlanName)}]=" + v;
            MyInsertCols = MyInsertCols + $",[{nameof(data.AuditPlanName)}]";
            MyUpdate = MyUpdate + $",[{nameof(data.AuditPlanName)}]=#{nameof(data.AuditPlanName)}#" + v;
            MyInsertVals = MyInsertVals + ", " + v;

            v = Utils.valNull(data.ParentFK.ToString(), true);
            MyInsertKeys = MyInsertKeys + $" AND [{nameof(data.ParentFK)}]=" + v;
            MyInsertCols = MyInsertCols + $",[{nameof(data.ParentFK)}]";
            MyUpdate = MyUpdate + $",[{nameof(data.ParentFK)}]=#{nameof(data.ParentFK)}#" + v;
            MyInsertVals = MyInsertVals + ", " + v;
            
            v = Utils.valNull(data.Notes);
            MyUpdate = MyUpdate + $",[{nameof(data.Notes)}]=#{nameof(data.Notes)}#" + v;
			MyInsertCols = MyInsertCols + $",[{nameof(data.Notes)}]";
			MyInsertVals = MyInsertVals + ", " + v;

            v = Utils.valNull(data.CreatedBy.ToString(), true);
            MyUpdate = MyUpdate + $",[{nameof(data.CreatedBy)}]=#{nameof(data.CreatedBy)}#" + v;
			MyInsertCols = MyInsertCols + $",[{nameof(data.CreatedBy)}]";
			MyInsertVals = MyInsertVals + ", " + v;

			v = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            MyUpdate = MyUpdate + $",[{nameof(data.CreatedOn)}]=#{nameof(data.CreatedOn)}#" + v;
			MyInsertCols = MyInsertCols + $",[{nameof(data.CreatedOn)}]";
			MyInsertVals = MyInsertVals + ", " + v;

			v = Utils.ErpNull;
            MyInsertCols = MyInsertCols + $",[{nameof(data.UpdatedBy)}]";
            MyUpdate = MyUpdate + $",[{nameof(data.UpdatedBy)}]=#{nameof(data.UpdatedBy)}#" + v;
            MyInsertVals = MyInsertVals + ", " + v;

            v = Utils.ErpNull;
            MyInsertCols = MyInsertCols + $",[{nameof(data.UpdatedOn)}]";
            MyUpdate = MyUpdate + $",[{nameof(data.UpdatedOn)}]=#{nameof(data.UpdatedOn)}#" + v;
            MyInsertVals = MyInsertVals + ", " + v;

            v = "0";
            MyInsertCols = MyInsertCols + $",[{nameof(data.IsDeleted)}]";
            MyUpdate = MyUpdate + $",[{nameof(data.IsDeleted)}]=#{nameof(data.IsDeleted)}#" + v;
            MyInsertVals = MyInsertVals + ", " + v;

            return DTO.AuditPlan(await Utils.I(
                $"dbo.{nameof(AuditPlan)}",
                    MyInsertCols.Substring(1),
                    MyInsertVals.Substring(2),
                    MyUpdate.Substring(2),
                    MyInsertKeys.Substring(5).Replace("=NULL", " IS NULL")
            ));
        }
        public static async Task<List<AuditPlan>> Update(AuditPlan data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string MyUpdateCols = "",
				v = "", oldv = "",
				MyInsertKeys = "";

            var oldData = await GetEditableAuditPlan(data);

            v = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            MyInsertKeys = MyInsertKeys + $" AND [EntryID]={v}";

            v = Utils.valNull(data.AuditPlanName);
            oldv = Utils.valNull(oldData.AuditPlanName);
            if (v != oldv)
            {
                MyUpdateCols = MyUpdateCols + $",[{nameof(data.AuditPlanName)}]=#{nameof(data.AuditPlanName)}#" + v;
            }

            v = Utils.valNull(data.ParentFK.ToString(), true);
            oldv = Utils.valNull(oldData.ParentFK.ToString(), true);
            if (v != oldv)
            {
                MyUpdateCols = MyUpdateCols + $",[{nameof(data.ParentFK)}]=#{nameof(data.ParentFK)}#" + v;
            }

            v = Utils.valNull(data.Notes);
            oldv = Utils.valNull(oldData.Notes);
			if (v != oldv)
			{
				MyUpdateCols = MyUpdateCols + $",[{nameof(data.Notes)}]=#{nameof(data.Notes)}#" + v;
            }

		    v = Utils.valNull(data.UpdatedBy.ToString(), true);
            oldv = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (v != oldv)
            {
                MyUpdateCols = MyUpdateCols + $",[{nameof(data.UpdatedBy)}]=#{nameof(data.UpdatedBy)}#" + v;
            }

            v = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            oldv = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (v != oldv)
            {
                MyUpdateCols = MyUpdateCols + $",[{nameof(data.UpdatedOn)}]=#{nameof(data.UpdatedOn)}#" + v;
            }

            v = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldv = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != oldv)
            {
                MyUpdateCols = MyUpdateCols + $",[{nameof(data.IsDeleted)}]=#{nameof(data.IsDeleted)}#" + v;
            }

            if (MyUpdateCols == "")
                return null;
            else
                return DTO.AuditPlan(
                    await Utils.K(
                        $"dbo.{nameof(AuditPlan)}",
                            MyUpdateCols.Substring(1),
                            MyInsertKeys.Substring(5).Replace("=NULL", " IS NULL")
                    ));
        }
		public static async Task<int> Delete(AuditPlan data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
			var MyUpdateCols = "";

            var oldData = await GetEditableAuditPlan(data);
			var v = data.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(v)) v = Utils.ErpNull;
			MyUpdateCols = MyUpdateCols + $" AND [EntryID]={v}";

			return await Utils.M($"dbo.{nameof(AuditPlan)}",
					MyUpdateCols.Substring(5).Replace("=NULL", " IS NULL"));
		}
		private static async Task<AuditPlan> GetEditableAuditPlan(AuditPlan data)
		{
			var oldVersion = await AuditPlan(data.EntryID);
			if (oldVersion == null || oldVersion.Count != 1)
				throw new Exception("Invalid API EntryID!");
			var dataOld = oldVersion[0];

			if (dataOld.SysRowVersion != data.SysRowVersion)
				throw new Exception("OLD Data, refresh & try again!");

			bool isOther = (data.UpdatedBy.HasValue && dataOld.CreatedBy.HasValue)
					? dataOld.CreatedBy.Value != data.UpdatedBy.Value
					: false;
			if (isOther)
			{
				var config = await DTO.Config(" Where Name_EN = " + data.UpdatedBy.Value.ToString() + "");
				if (config != null && config.Count > 0)
					return dataOld;
				var users = await DTO.UserData(" A.MyMenu='/store' OR '/store'" +
						 " IN(select distinct replace(b.link,'~','') from UserAccess b Where b.MyMenu in (select y.Value from dbo.SplitTable(A.MyMenu,',') y)) AND" +
						 " A.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) +
						 " AND A.SysGUID='" + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) +
						 "' AND B.EntryID=" + dataOld.CreatedBy.Value.ToString() +
						 " and b.canview = " + 1.ToString() +
						 " and b.canedit=" + 1.ToString()
					 );
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					var diff = await Utils.GetDTAsync(
							"select dbo.GetLevelAccess(" + data.UpdatedBy.Value.ToString() + ", " + dataOld.CreatedBy.Value.ToString() + ")", false, "", "");
					if (diff == null || diff.Rows.Count == 0 || diff.Rows[0][0].ToString() == "0")
						throw new Exception("Hmm, sorry but you do NOT have access to Update this record. Please contact the Support Team! ");
				}
			}
			return dataOld;
		}
		#endregion

		#region "R"
		public static async Task<List<AuditPlan>> AuditPlan()
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AuditPlan.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
			);
			return DTO.AuditPlan(dr);
		}

		#endregion

		#endregion


		public static async Task<List<AuditPlan>> AuditPlan(int EntryID)
		{
			return DTO.AuditPlan(await Utils.V("SELECT * FROM [dbo].[tbAuditPlan] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
