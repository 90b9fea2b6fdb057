using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "HotelManager"
        public static async Task<List<HotelManager>> Create(HotelManager Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, CrudAction.Create);
            string Columns = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            Value = valNull(Item.HotelFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND HotelFK = " + Value;
            Values = Values + ", " + Value;
            Columns += ", HotelFK";
            Updates = Updates + ", HotelFK = " + Value;

            Value = valNull(Item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND NoncorporateFK = " + Value;
            Values = Values + ", " + Value;
            Columns += ", NoncorporateFK";
            Updates = Updates + ", NoncorporateFK = " + Value;

            Value = valNull(Item.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", CreatedBy";
            Updates = Updates + ", CreatedBy = " + Value;

            Value = valNull(ToDateString(Item.CreatedOn));
            Values = Values + ", " + Value;
            Columns += ", CreatedOn";
            Updates = Updates + ", CreatedOn = " + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy = " + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn = " + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Columns += ", IsDeleted";
            Updates = Updates + ", IsDeleted = " + Value;

            System.Data.SqlClient.SqlDataReader R;
            R = await I("HotelManager", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Where.Substring(5).Replace("= null", "is null"));
            return DTO.HotelManager(R);
        }

        public static async Task<List<HotelManager>> Edit(HotelManager Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, CrudAction.Edit);
            string Updates = "";
            string Where = "";
            string NewValue = "";
            string OldValue = "";

            HotelManager Old = await HotelManagerCheck(Item);

            NewValue = valNull(Item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND EntryID = " + NewValue;

            NewValue = valNull(Item.HotelFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Old.HotelFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Updates = Updates + ", HotelFK = " + NewValue;

            NewValue = valNull(Item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Old.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Updates = Updates + ", NoncorporateFK = " + NewValue;

            NewValue = valNull(Item.UpdatedBy.ToString(), true);
            OldValue = valNull(Old.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Updates = Updates + ", UpdatedBy = " + NewValue;

            NewValue = valNull(ToDateString(Item.UpdatedOn));
            OldValue = valNull(ToDateString(Old.UpdatedOn));
            if (NewValue != OldValue) Updates = Updates + ", UpdatedOn = " + NewValue;

            NewValue = valNull(Item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Updates = Updates + ", IsDeleted = " + NewValue;

            if (Updates == "") return null;

            System.Data.SqlClient.SqlDataReader R;
            R = await K("HotelManager", Updates.Substring(2), Where.Substring(5).Replace("= null", "is null"));
            return DTO.HotelManager(R);
        }

        public static async Task<int> Delete(HotelManager Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, CrudAction.Delete);
            string Where = "";
            string Value = "";

            await HotelManagerCheck(Item);

            Value = Item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value)) Value = "null";
            Where = Where + " AND EntryID = " + Value;

            return await M("HotelManager", Where.Substring(5).Replace("= null", "is null"));
        }

        private static async Task<HotelManager> HotelManagerCheck(HotelManager Item)
        {
            List<HotelManager> Found = await HotelManager(Item.EntryID);
            if (Found == null || Found.Count != 1) throw new Exception("Record not found.");
            HotelManager Current = Found[0];
            if (Current.SysRowVersion != Item.SysRowVersion) throw new Exception("The record has been changed by another user.");

            if (Item.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("UserFK = " + Item.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (Configs != null && Configs.Count > 0) return Current;

                List<UserData> Users = await DTO.UserData("@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + GetSessionValue(Sessions.SessionID, "null") + ", @EntryID = " + Current.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await GetDTAsync("SELECT dbo.IsSuperiorOf(" + Item.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }
            return Current;
        }

        public static async Task<List<HotelManager>> HotelManager()
        {
            System.Data.SqlClient.SqlDataReader R;
            R = await V(ErpWeb.Services.Models.HotelManager.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.HotelManager(R);
        }

        public static async Task<List<HotelManager>> HotelManager(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader R;
            R = await V("SELECT * FROM HotelManager WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelManager(R);
        }

        public static async Task<List<HotelManager>> HotelManager(string HotelFK, string NoncorporateFK)
        {
            int Parsed;
            if (HotelFK.ToLower() != "null" && !int.TryParse(HotelFK, out Parsed)) throw new Exception("Invalid HotelFK.");
            if (NoncorporateFK.ToLower() != "null" && !int.TryParse(NoncorporateFK, out Parsed)) throw new Exception("Invalid NoncorporateFK.");
            System.Data.SqlClient.SqlDataReader R;
            R = await V("SELECT * FROM HotelManager WHERE HotelFK" + (HotelFK.ToLower() == "null" ? " IS NULL" : " = " + HotelFK) + " AND NoncorporateFK" + (NoncorporateFK.ToLower() == "null" ? " IS NULL" : " = " + NoncorporateFK));
            return DTO.HotelManager(R);
        }

        #if REPEAT // built in CRUD.HotelManager-ParkingLocationSplit.cs
        public static async Task<List<HotelManager>> HotelManager(string Filter, int PageNumber, int PageSize)
        {
            System.Data.SqlClient.SqlDataReader R;
            R = await V(ErpWeb.Services.Models.HotelManager.ALL(Filter, PageNumber, PageSize));
            return DTO.HotelManager(R);
        }
        #endif
        #endregion
    }
}
