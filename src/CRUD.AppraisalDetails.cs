namespace ErpWeb.Services.Models {
	using System;
	using System.Data.SqlClient;
	using System.Data;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Threading.Tasks;
	using ErpWeb.Services.MyCode;
	public partial class CRUD {
		#if REPEAT // built in CRUD.AppraisalCriteria-AppraisalDetails.cs
		public static async Task<List<AppraisalDetails>> Update(AppraisalDetails AppraisalDetails) {
			await BusinessLogic.ValidateBeforePost(AppraisalDetails, Utils.CrudAction.Edit);
			
			string Values = "";
			string Fields = "";
			string ValN = "";	//New value/Edited value
			string ValO = "";	//Old value
			AppraisalDetails OldAppraisalDetails = await CRUD.Get(AppraisalDetails);

			ValN = Utils.valNull(AppraisalDetails.EntryID.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			Fields = $"{Fields}, EntryID={ValN}";

			ValN = Utils.valNull(AppraisalDetails.AppraisalFK.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			ValO = Utils.valNull(OldAppraisalDetails.AppraisalFK.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			if (ValN != ValO) Values = $"{Values}, AppraisalFK={ValN}";

			ValN = Utils.valNull(AppraisalDetails.DepartmentAppraisalCriteriaFK.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			ValO = Utils.valNull(OldAppraisalDetails.DepartmentAppraisalCriteriaFK.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			if (ValN != ValO) Values = $"{Values}, DepartmentAppraisalCriteriaFK={ValN}";

			ValN = Utils.valNull(AppraisalDetails.ActualScore.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			ValO = Utils.valNull(OldAppraisalDetails.ActualScore.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			if (ValN != ValO) Values = $"{Values}, ActualScore={ValN}";

			ValN = Utils.valNull(AppraisalDetails.Notes);
			ValO = Utils.valNull(OldAppraisalDetails.Notes);
			if (ValN != ValO) Values = $"{Values}, Notes=N{ValN}";

			ValN = Utils.valNull(AppraisalDetails.UpdatedBy.ToString(), true);
			ValO = Utils.valNull(OldAppraisalDetails.UpdatedBy.ToString(), true);
			if (ValN != ValO) Values = $"{Values}, UpdatedBy={ValN}";

			ValN = Utils.valNull(Utils.ToDateString(AppraisalDetails.UpdatedOn));
			ValO = Utils.valNull(Utils.ToDateString(OldAppraisalDetails.UpdatedOn));
			if (ValN != ValO) Values = $"{Values}, UpdatedOn={ValN}";

			ValN = Utils.valNull(AppraisalDetails.IsDeleted.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			ValO = Utils.valNull(OldAppraisalDetails.IsDeleted.ToString(CultureInfo.InvariantCulture), true);	// false is used to enclosed value in double quotes or not
			if (ValN != ValO) Values = $"{Values}, IsDeleted={ValN}";
			
			if (Values == "") {
				return null;
			}

			SqlDataReader dr = await Utils.K("AppraisalDetails", Values.Substring(2), Fields.Substring(5).Replace("BaseEntityID=1", "BaseEntityID=@BaseEntityID"));
			return DTO.AppraisalDetails(dr);
		}
		#endif


		public static async Task<int> Delete(AppraisalDetails AppraisalDetails) {
			await BusinessLogic.ValidateBeforePost(AppraisalDetails, Utils.CrudAction.Delete);

			string Fields = "";
			string Entry = "";
			AppraisalDetails OldAppraisalDetails = await CRUD.Get(AppraisalDetails);
			Entry = AppraisalDetails.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(Entry))
				Entry = "NULL";
			Fields = Fields + ", EntryID=" + Entry;
			return await Utils.M("AppraisalDetails", Fields.Substring(2).Replace("BaseEntityID=1", "BaseEntityID=@BaseEntityID"));
		}


		public static async Task<AppraisalDetails> Get(AppraisalDetails appraisalDetails) {
			List<AppraisalDetails> l = await AppraisalDetails(appraisalDetails.EntryID);
			if (l == null || l.Count != 1)
				throw new Exception("Unable to find record that you are trying to update.");
			AppraisalDetails OldAppraisalDetails = l[0];
			if (OldAppraisalDetails.SysRowVersion != appraisalDetails.SysRowVersion)
				throw new Exception("This record has been changed by another user. Please reload it and try again.");

			if (appraisalDetails.UpdatedBy.HasValue && OldAppraisalDetails.CreatedBy.HasValue && OldAppraisalDetails.CreatedBy.Value != appraisalDetails.UpdatedBy.Value)
			{
				List<Config> ce = await DTO.Config($"EntityID={appraisalDetails.UpdatedBy.Value.ToString()}|IsDeleted=0");
				if (ce != null && ce.Count > 0)
					return OldAppraisalDetails;
				List<UserData> ce2 = await DTO.UserData($"IsActive=1|CASE WHEN AllowSupervisoryAccess=0 THEN {Utils.GetSessionValue(Sessions.UserEntryID, "NULL")} ELSE '' END|SessionID={Utils.GetSessionValue(Sessions.SessionID, "NULL")}|IsDeleted=0|BaseEntityID=1|EntryID={OldAppraisalDetails.CreatedBy.Value.ToString()}|PageIndex=1|PageSize=1");
				if(ce2 != null && ce2.Count > 0 && ce2[0].IsActive && !ce2[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync($"SELECT Status FROM dbo.AccessibleUsersList({appraisalDetails.UpdatedBy.Value}) WHERE ChID in (SELECT ChID FROM dbo.AccessibleUsersList({OldAppraisalDetails.CreatedBy.Value}))");
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
						throw new Exception("You do not have access to change this record.");
				}
			}
			return OldAppraisalDetails;
		}

	}
}
