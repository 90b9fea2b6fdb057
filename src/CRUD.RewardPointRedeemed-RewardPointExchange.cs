/*
 * Creates RewardPointRedeemed rows, holds the access check shared by RewardPointExchange edits and
 * updates, and offers several RewardPointExchange reads. Writes validate through
 * BusinessLogic.ValidateBeforePost first. CheckRewardPointExchangeAccess loads the row through
 * LoadByID and enforces SysRowVersion and the creator and reporting rules before anything is sent.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models{
	public partial class CRUD{
		#region Create

		/// <summary>
		/// Fields, Values and Sets are built in step for the same eight columns, each piece
		/// prefixed with ", ", while HeaderFK carries only the RewardPointEarnedFK condition.
		/// UpdatedBy and UpdatedOn start as NULL, and SysRowVersion starts as 1.
		/// </summary>
		public static async Task<List<RewardPointRedeemed>> C(RewardPointRedeemed x){
			await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);

    		string Fields="", HeaderFK="", Value="", Values="", Sets="";
    		Value = Utils.valNull(x.RewardPointEarnedFK.ToString(CultureInfo.InvariantCulture), true);
			HeaderFK+=" AND RewardPointEarnedFK="+Value; Values+=", "+Value; Fields+=", RewardPointEarnedFK"; Sets+=", [RewardPointEarnedFK]="+Value;

    		Value = Utils.valNull(x.IceCheckFK.ToString(CultureInfo.InvariantCulture), true);
			Values+=", "+Value; Fields+=", IceCheckFK"; Sets+=", [IceCheckFK]="+Value;

    		Value = Utils.valNull(x.PointsRedeemed.ToString(CultureInfo.InvariantCulture), true);
			Values+=", "+Value; Fields+=", PointsRedeemed"; Sets+=", [PointsRedeemed]="+Value;

    		Value = Utils.valNull(x.CreatedBy.ToString(), true);
			Values+=", "+Value; Fields+=", CreatedBy"; Sets+=", [CreatedBy]="+Value;

    		Value = Utils.valNull(Utils.ToDateString(x.CreatedOn));
			Values+=", "+Value; Fields+=", CreatedOn"; Sets+=", [CreatedOn]="+Value;

    		Value = "NULL";
			Values+=", "+Value; Fields+=", UpdatedBy"; Sets+=", [UpdatedBy]="+Value;

    		Value = "NULL";
			Values+=", "+Value; Fields+=", UpdatedOn"; Sets+=", [UpdatedOn]="+Value;

    		Value = "1";
			Values+=", "+Value; Fields+=", SysRowVersion"; Sets+=", [SysRowVersion]="+Value;

    	// Substring(2) strips the first ", " and Substring(5) strips the leading " AND ", then
    	// every Utils.cSingleQuote becomes Utils.cDoubleQuote. Example: RewardPointEarnedFK 7, if
    	// valNull leaves it as 7, gives HeaderFK " AND RewardPointEarnedFK=7", which is passed as
    	// "RewardPointEarnedFK=7".
    	SqlDataReader rdr = await Utils.I("RewardPointRedeemed", 
    		                            Fields.Substring(2), Values.Substring(2), Sets.Substring(2), 
    		                            HeaderFK.Substring(5).Replace(Utils.cSingleQuote, Utils.cDoubleQuote));
        return DTO.RewardPointRedeemed(rdr);
    }//Create			
		#endregion

		#region Update + Delete
		/// <summary>
		/// The entity is validated as a Delete, then passed through CheckRewardPointExchangeAccess,
		/// which throws on a missing row, a SysRowVersion mismatch or a failed access check. HTML
		/// becomes "&lt;br/&gt;" plus the EntryID text, and Substring(5) removes exactly those five
		/// characters, so EntryID 42 sends "42" to Utils.M.
		/// </summary>
		public static async Task<int> UpdateRewardPointExchange(RewardPointExchange x){
			await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);
			string HTML="", Msg="";
			var config = await CheckRewardPointExchangeAccess(x);

			Msg = x.EntryID.ToString(CultureInfo.InvariantCulture);
    		if (String.IsNullOrEmpty(Msg)) Msg=Utils.cRowDeleted;
			HTML = HTML + "<br/>" + Msg;
			return await Utils.M("HTML", HTML.Substring(5).Replace(Utils.cSingleQuote, Utils.cDoubleQuote));
		}//UpdateRewardPointExchange

		private static async Task<RewardPointExchange> CheckRewardPointExchangeAccess(RewardPointExchange x){
			var configList = await CRUD.LoadByID(x.EntryID);
			if (configList == null || configList.Count != 1) throw new Exception("Record Not Found!");
			var config = configList[0];
			if (config.SysRowVersion !=  x.SysRowVersion) throw new Exception( Utils.cAlttRecordChanged );
    		// The extra checks apply only when both ids exist and the updater differs from the
    		// stored creator. A config row for the updater ends the check. Otherwise the creator
    		// must be found in vUserData for the current session user and session, active and with
    		// ccrep_user 1, and then dbo.fIsReportingTo(updater, creator) must return 1 or the
    		// call throws. If the creator is not found, no exception is raised.
    		if (x.UpdatedBy.HasValue && config.CreatedBy.HasValue && config.CreatedBy.Value != x.UpdatedBy.Value) {
		        var adminConfigList = await DTO.Config("AdminUserEntryID: '" + x.UpdatedBy.Value.ToString() + "'");
		        if (adminConfigList == null || adminConfigList.Count == 0){
			        string sessionUserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "0");
			        string sessionID = Utils.GetSessionValue(Sessions.SessionID, "0");

			        var s = "SELECT *" +
			                " FROM [vUserData]" +
			                " WHERE (UserEntryID = " + sessionUserEntryID + ") AND (SessionID = '" + (sessionID ?? "").Replace("'", "''") + "')" +
			                " AND (EntryID = " + config.CreatedBy.Value.ToString() + ") AND IsActive = " + 1.ToString() +
			                " AND ccrep_user = " + 1.ToString();
			        var users = await DTO.UserData(s);
			        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
				        var dt = await Utils.GetDTAsync("SELECT dbo.fIsReportingTo(" + x.UpdatedBy.Value.ToString() + ", " + config.CreatedBy.Value.ToString() + ")", false, "", "");
				        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") throw new Exception(Utils.cAlttYouDontHaveAccess);
			        }
		        }
		    }
			return config;
		}//CheckRewardPointExchangeAccess
		#endregion

		#region Load
		public static async Task<List<RewardPointExchange>> LRewardPointExchange(int ID){
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.RewardPointExchange.ALL("",1,25)); return DTO.RewardPointExchange(rdr);
		}//Select

		public static async Task<List<RewardPointExchange>> LoadByID(int EntryID){
			SqlDataReader rdr = await Utils.V("SELECT * FROM RewardPointExchange WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)); return DTO.RewardPointExchange(rdr);				
		}//LoadByID
 		#endregion

		#region Query
		#region Select ALL
		
		#region All - With Paging
		public static async Task<List<RewardPointExchange>> BrowseAsync(string Criteria, int minRow, int maxRow, string Sort){
			// Sort is appended right after the ALL text, but only when IsFilterCondition accepts
			// it.
			if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter");
			SqlDataReader rdrNext = await Utils.V(ErpWeb.Services.Models.RewardPointExchange.ALL(Criteria, minRow, maxRow) + Sort); return DTO.RewardPointExchange(rdrNext);	
		}//BrowseAsync

		public static async Task<List<RewardPointExchange>> ViewAllAsync(string Criteria, int minRow, int maxRow){
			SqlDataReader rdrNext = await Utils.V(ErpWeb.Services.Models.RewardPointExchange.ALL(Criteria, minRow, maxRow)); return DTO.RewardPointExchange(rdrNext);	
		}//ViewAllAsync

		public static async Task<List<RewardPointExchange>> ViewAllAsyncWithoutPaging_EvmerixApprovals(string Criteria, string ActiveUserEntryID, int EntryID, int minRow, int maxRow){
			// The LIKE pattern matches ActiveUsers text that contains the user id wrapped in
			// braces, so "5" matches "{5}" but not "{15}". Quotes in the id are doubled, and
			// EntryID narrows the result to one record.
			SqlDataReader rdrNext = await Utils.V(ErpWeb.Services.Models.RewardPointExchange.ALL(Criteria, minRow, maxRow) + "  AND ActiveUsers Like '%{" + (ActiveUserEntryID ?? "").Replace("'", "''") + "}%' AND EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)); return DTO.RewardPointExchange(rdrNext);	
		}//ViewAllAsyncWithoutPaging_EvmerixApprovals
		#endregion
		#region All - Without Paging
		public static async Task<List<RewardPointExchange>> ViewAllAsyncWithoutPaging(string OrderID){
			int orderID;
			// The word "null" in any letter case selects rows with no OrderID through IS NULL. Any
			// other value must parse as an int, so "12" gives "WHERE OrderID = 12". A null
			// argument throws from ToLower.
			if (OrderID.ToLower() != "null" && !int.TryParse(OrderID, out orderID)) throw new Exception("Invalid OrderID!");
			SqlDataReader rdrNext = await Utils.V("SELECT * FROM RewardPointExchange WHERE OrderID" + (OrderID.ToLower() == "null" ? " IS NULL" : " = " + OrderID)); return DTO.RewardPointExchange(rdrNext);	
		}//ViewAllAsyncWithoutPaging
		#endregion
		#endregion
		#endregion
	}//CRUD
}//typespace
