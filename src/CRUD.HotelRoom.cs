using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		// get one db record by its entry id
		public static async Task<List<HotelRoom>> HotelRoom(int pEntryID)
		{
			SqlDataReader lReader = await Utils.V("Select * From HotelRoom Where EntryID=" + pEntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.HotelRoom(lReader);
		}

		// create db records 
		public static async Task<List<HotelRoom>> Create(HotelRoom pM)
		{
			await BusinessLogic.ValidateBeforePost(pM, Utils.CrudAction.Create); // throw error if unsuccessful

			// prepare filter and field list
			string lIns = "";
			string lFilterInsert = "", lFilter;
			string lFldList = "", lFldValues = "";

			lFilter = Utils.valNull(pM.HotelRoomCategoryFK.ToString(CultureInfo.InvariantCulture), true); lFldList += " And HotelRoomCategoryFK=" + lFilter; lFldValues += ", " + lFilter; lFilterInsert += ", HotelRoomCategoryFK"; lIns += ", HotelRoomCategoryFK=" + lFilter; ;
			lFilter = Utils.valNull(pM.RoomID); lFldList += " And RoomID=" + lFilter; lFldValues += ", " + lFilter; lFilterInsert += ", RoomID"; lIns += ", RoomID=" + lFilter; ;
			lFilter = Utils.valNull(pM.Connected1RoomID); lFldValues += ", " + lFilter; lFilterInsert += ", Connected1RoomID"; lIns += ", Connected1RoomID=" + lFilter; ;
			lFilter = Utils.valNull(pM.Connected2RoomID); lFldValues += ", " + lFilter; lFilterInsert += ", Connected2RoomID"; lIns += ", Connected2RoomID=" + lFilter; ;

			lFilter = Utils.valNull(pM.CreatedBy.ToString(), true); lFldValues += ", " + lFilter; lFilterInsert += ", CreatedBy"; lIns += ", CreatedBy=" + lFilter; ;
			lFilter = Utils.valNull(Utils.ToDateString(pM.CreatedOn)); lFldValues += ", " + lFilter; lFilterInsert += ", CreatedOn"; lIns += ", CreatedOn=" + lFilter; ;
			lFilter = "NULL"; lFldValues += ", " + lFilter; lFilterInsert += ", UpdatedBy"; lIns += ", UpdatedBy=" + lFilter; ;
			lFilter = "NULL"; lFldValues += ", " + lFilter; lFilterInsert += ", UpdatedOn"; lIns += ", UpdatedOn=" + lFilter; ;
			lFilter = "0"; lFldValues += ", " + lFilter; lFilterInsert += ", IsDeleted"; lIns += ", IsDeleted=" + lFilter; ;

			lFilter = Utils.valNull(pM.MaxAdults.ToString(), true); lFldValues += ", " + lFilter; lFilterInsert += ", MaxAdults"; lIns += ", MaxAdults=" + lFilter; ;
			lFilter = Utils.valNull(pM.MaxChildren.ToString(), true); lFldValues += ", " + lFilter; lFilterInsert += ", MaxChildren"; lIns += ", MaxChildren=" + lFilter; ;
			lFilter = Utils.valNull(pM.Notes); lFldValues += ", " + lFilter; lFilterInsert += ", Notes"; lIns += ", Notes=" + lFilter; ;

			// create record and return DTO
			SqlDataReader lReader = await Utils.I("HotelRoom", lFilterInsert.Substring(2), lFldValues.Substring(2), lIns.Substring(2), lFldList.Substring(5));
			return DTO.HotelRoom(lReader);
		}

		// edit db record
		public static async Task<List<HotelRoom>> Edit(HotelRoom pM)
		{
			// server side checks
			await BusinessLogic.ValidateBeforePost(pM, Utils.CrudAction.Edit); // throw error if unsuccessful

			// Fill local vars with posted data
			string lV = "", lFilter;

			// Pull original data from database in order to do a fields comparison e.g.: 
			//                NEW                            ORIG					    
			//			if (pM.ID != entry.ID)			if (id != entry.ID)			|
			//			if (pM.Name != entry.Name)		if (name != entry.Name)		|
			//          ...                             ...                         |
			HotelRoom entry = await CheckOriginal(pM);
			string lU = "", origval;
			lFilter = Utils.valNull(pM.EntryID.ToString(CultureInfo.InvariantCulture), true); lU += " And EntryID=" + lFilter; ;
			lFilter = Utils.valNull(pM.HotelRoomCategoryFK.ToString(CultureInfo.InvariantCulture), true); origval = Utils.valNull(entry.HotelRoomCategoryFK.ToString(CultureInfo.InvariantCulture), true); if (lFilter != origval) lV += ", HotelRoomCategoryFK=" + lFilter; ;
			lFilter = Utils.valNull(pM.RoomID); origval = Utils.valNull(entry.RoomID); if (lFilter != origval) lV += ", RoomID=" + lFilter; ;
			lFilter = Utils.valNull(pM.Connected1RoomID); origval = Utils.valNull(entry.Connected1RoomID); if (lFilter != origval) lV += ", Connected1RoomID=" + lFilter; ;
			lFilter = Utils.valNull(pM.Connected2RoomID); origval = Utils.valNull(entry.Connected2RoomID); if (lFilter != origval) lV += ", Connected2RoomID=" + lFilter; ;

			lFilter = Utils.valNull(pM.UpdatedBy.ToString(), true); origval = Utils.valNull(entry.UpdatedBy.ToString(), true); if (lFilter != origval) lV += ", UpdatedBy=" + lFilter; ;
			lFilter = Utils.valNull(Utils.ToDateString(pM.UpdatedOn)); origval = Utils.valNull(Utils.ToDateString(entry.UpdatedOn)); if (lFilter != origval) lV += ", UpdatedOn=" + lFilter; ;
			lFilter = Utils.valNull(pM.IsDeleted.ToString(CultureInfo.InvariantCulture), true); origval = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (lFilter != origval) lV += ", IsDeleted=" + lFilter; ;

			lFilter = Utils.valNull(pM.MaxAdults.ToString(), true); origval = Utils.valNull(entry.MaxAdults.ToString(), true); if (lFilter != origval) lV += ", MaxAdults=" + lFilter; ;
			lFilter = Utils.valNull(pM.MaxChildren.ToString(), true); origval = Utils.valNull(entry.MaxChildren.ToString(), true); if (lFilter != origval) lV += ", MaxChildren=" + lFilter; ;
			lFilter = Utils.valNull(pM.Notes); origval = Utils.valNull(entry.Notes); if (lFilter != origval) lV += ", Notes=" + lFilter; ;

			// nothing changed, nothing to update
			if (lV == "")
				return null;

			// update record and return DTO
			SqlDataReader lReader = await Utils.K("HotelRoom", lV.Substring(2), lU.Substring(5).Replace("HotelRoomCategoryFK", "EntryID"));
			return DTO.HotelRoom(lReader);
		}

		// delete db record
		public static async Task<int> Delete(HotelRoom pM)
        {
			await BusinessLogic.ValidateBeforePost(pM, Utils.CrudAction.Delete); // throw error if unsuccessful

			// get original data and filter
			HotelRoom entry = await CheckOriginal(pM);
			string lFilter = pM.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(lFilter))
				lFilter = "NULL";

			lFilter = " And EntryID=" + lFilter;

			// delete filtered record and return entry count for error control
			return await Utils.M("HotelRoom", lFilter.Substring(5).Replace("HotelRoomCategoryFK", "EntryID"));
		}

		// check that the record still exists, is unchanged and may be changed by the current user
		private static async Task<HotelRoom> CheckOriginal(HotelRoom pM)
		{
			List<HotelRoom> lList = await HotelRoom(pM.EntryID);
			if (lList == null || lList.Count != 1)
				throw new Exception("The record was not found.");

			HotelRoom entry = lList[0];
			if (entry.SysRowVersion != pM.SysRowVersion)
				throw new Exception("The record was changed by another user in the meantime.");

			if (pM.UpdatedBy.HasValue && entry.CreatedBy.HasValue && entry.CreatedBy.Value != pM.UpdatedBy.Value)
			{
				// users with this config entry may change records of other users
				List<Config> lConfig = await DTO.Config("Where UserFK=" + pM.UpdatedBy.Value.ToString() + " And IsDeleted=0");
				if (lConfig != null && lConfig.Count > 0)
					return entry;

				// the creator must be an active user, otherwise the record may be changed
				List<UserData> lUsers = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", @EntryID=" + entry.CreatedBy.Value.ToString() + ", @PageSize=" + 1.ToString() + ", @PageIndex=" + 1.ToString());
				if (lUsers != null && lUsers.Count > 0 && lUsers[0].IsActive && !lUsers[0].IsDeleted)
				{
					DataTable lDT = await Utils.GetDTAsync("Select dbo.fnMayEditRecordsOf(" + pM.UpdatedBy.Value.ToString() + ", " + entry.CreatedBy.Value.ToString() + ")", false, "", "");
					if (lDT == null || lDT.Rows.Count == 0 || lDT.Rows[0][0].ToString() == "0")
						throw new Exception("You are not allowed to change this record.");
				}
			}

			return entry;
		}

		// get the first page of db records
		public static async Task<List<HotelRoom>> HotelRoom()
		{
			// execute the stored procedure to get only one page of records
			SqlDataReader lReader = await Utils.V(ErpWeb.Services.Models.HotelRoom.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.HotelRoom(lReader);
		}
	}
}
