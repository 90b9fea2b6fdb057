/*
 * Edits, deletes and reads prepaid parking recharge records, building every piece of command text
 * from SqlCommandTexts constants and passing it to the Utils helpers. Edit and Delete both call
 * ValidateBeforePost first, then the one-argument PrepaidParkingRecharge(C) check. That check
 * throws unless exactly one stored row exists with the same SysRowVersion, and unless the updater
 * passes the ownership rules. Edit sends only the columns whose text differs from the stored row
 * and returns null when none differ. The list methods pass paging and filter text to the model's
 * ALL and append fixed clauses.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PrepaidParkingRecharge>> Edit(PrepaidParkingRecharge C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string FullString = "", WhereString = "", NewValue = "", OldValue = "";
            // Loading through the checked lookup makes a missing, stale or foreign record throw
            // before any text is built.
            PrepaidParkingRecharge DBRecord = await PrepaidParkingRecharge(C);

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID goes only into WhereString, so it is never part of the changed-column list.
            WhereString += SqlCommandTexts.UI.Update_Record_Header_UI + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(C.PrepaidParkingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBRecord.PrepaidParkingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FullString += SqlCommandTexts.UI.Set_PrepaidParkingFK + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(C.RechargeAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBRecord.RechargeAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FullString += SqlCommandTexts.UI.Set_RechargeAmount + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(C.BillDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBRecord.BillDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FullString += SqlCommandTexts.UI.Set_BillDetailsFK + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(C.UpdatedBy.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBRecord.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) FullString += SqlCommandTexts.UI.Set_UpdatedBy + NewValue;

            // Dates are compared as the text ToDateString produces, so two values that give the
            // same text count as unchanged.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.UpdatedOn));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBRecord.UpdatedOn));
            if (NewValue != OldValue) FullString += SqlCommandTexts.UI.Set_UpdatedOn + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FullString += SqlCommandTexts.UI.Set_IsDeleted + NewValue;

            // nothing has changed
            if (FullString == "") return null;

            // FullString.Substring(2) drops the first two characters of whichever Set_ fragment
            // was appended first, so every Set_ fragment has to begin with a two-character
            // separator. WhereString loses its first five characters, and each Commas_String in it
            // is replaced by Values_String. The first argument passed to K is
            // Update_Record_Footer_UI.
            SqlDataReader SQR = await ErpWeb.Services.MyCode.Utils.K(SqlCommandTexts.UI.Update_Record_Footer_UI, FullString.Substring(2), WhereString.Substring(1 + 4).Replace(SqlCommandTexts.Common.Commas_String, SqlCommandTexts.Common.Values_String));
            return DTO.PrepaidParkingRecharge(SQR);
        }
        public static async Task<int> Delete(PrepaidParkingRecharge C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string FullString = "", EntryID_Str = "";
            PrepaidParkingRecharge DBRecord = await PrepaidParkingRecharge(C);
            EntryID_Str = (C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Falls back to "0" when the id text is empty, so the header always has an id after
            // it.
            if (String.IsNullOrEmpty(EntryID_Str)) EntryID_Str = "0";

            FullString += SqlCommandTexts.UI.Update_Record_Header_UI + EntryID_Str;

            // Uses the same five-character trim and Commas_String replacement as Edit, and returns
            // M's integer result to the caller.
            int EntryID = await ErpWeb.Services.MyCode.Utils.M(SqlCommandTexts.UI.Update_Record_Footer_UI, FullString.Substring(1 + 4).Replace(SqlCommandTexts.Common.Commas_String, SqlCommandTexts.Common.Values_String));
            return EntryID;
        }
        public static async Task<PrepaidParkingRecharge> PrepaidParkingRecharge(PrepaidParkingRecharge C)
        {
            List<PrepaidParkingRecharge> lst1 = await CRUD.PrepaidParkingRecharge(C.EntryID);

            if (lst1 == null || lst1.Count != 1) throw new Exception(SqlCommandTexts.Common.No_Record);

            PrepaidParkingRecharge DBRecord = lst1[0];

            // there are concurrent access to this record
            if (DBRecord.SysRowVersion != C.SysRowVersion) throw new Exception(SqlCommandTexts.Common.Stale_Record);

            // Both ids are cast to long before comparing. The extra checks run only when both are
            // set and differ.
            if (C.UpdatedBy != null && DBRecord.CreatedBy != null && ((long)DBRecord.CreatedBy) != ((long)C.UpdatedBy))
            {
                //  if owner is different from current user, then current user must be allowed to edit others' records from this project
                List<Config> LST2 = await DTO.Config(SqlCommandTexts.Custom.Allowed_Project + C.UpdatedBy.Value.ToString() + SqlCommandTexts.Custom.Allowed_Project2);

                if (LST2 == null || LST2.Count == 0)
                {
                    // Unset session values fall back to an empty string here. Both flag values are
                    // passed as "1".
                    List<UserData> UserList = await DTO.UserData(SqlCommandTexts.Custom.Is_Admin + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + SqlCommandTexts.Custom.SessionID + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + SqlCommandTexts.Custom.Is_Admin2 + DBRecord.CreatedBy.Value.ToString() + SqlCommandTexts.Custom.Is_Admin3 + "1" + SqlCommandTexts.Custom.Is_Admin4 + "1");

                    if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                    {
                        DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(SqlCommandTexts.Custom.Is_Consulting + C.UpdatedBy.Value.ToString() + SqlCommandTexts.Custom.Is_Consulting2 + DBRecord.CreatedBy.Value.ToString() + SqlCommandTexts.Custom.Is_Consulting3, false);
                        // Refuses the edit when the group query returns no rows or its first cell
                        // is "0". Any other first value lets the record through.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception(SqlCommandTexts.Common.Common_No_Access_Granted);
                        DT = null;
                    }

                    UserList = null;
                }
                LST2 = null;
            }

            return DBRecord;
        }
        public static async Task<List<PrepaidParkingRecharge>> PrepaidParkingRecharge()
        {
            SqlDataReader SQR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingRecharge.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PrepaidParkingRecharge(SQR);
        }
        public static async Task<List<PrepaidParkingRecharge>> PrepaidParkingRecharge(int EntryID)
        {
            SqlDataReader SQR = await ErpWeb.Services.MyCode.Utils.V(SqlCommandTexts.Common.WHERE_ENTRYID + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PrepaidParkingRecharge(SQR);
        }
        public static async Task<List<PrepaidParkingRecharge>> PrepaidParkingRechargeBy(string EntryID, string prepaidparking)
        {
            int tempInt;
            // Each argument must be the literal "null", in any letter case, or parse as an int.
            // For example "42" and "null" pass, while "4x" throws before the text is built.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out tempInt)) throw new Exception(SqlCommandTexts.Common.Invalid_EntryID);


            if (prepaidparking.ToLower() != "null" && !int.TryParse(prepaidparking, out tempInt)) throw new Exception(SqlCommandTexts.Common.Invalid_PrepaidParking);


            SqlDataReader SQR = await ErpWeb.Services.MyCode.Utils.V(SqlCommandTexts.Common.WHERE_PrepaidParking + EntryID + SqlCommandTexts.Common.AND_PrepaidParking_EQUAL + prepaidparking);
            return DTO.PrepaidParkingRecharge(SQR);
        }

        public static async Task<List<PrepaidParkingRecharge>> ALLPrepaidParkingRecharge(int startRow, int endRow, string strFilterCondition, bool IsAdmin)
        {
            SqlDataReader SQR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingRecharge.ALL(strFilterCondition, startRow, endRow));
            return DTO.PrepaidParkingRecharge(SQR);
        }
        public static async Task<List<PrepaidParkingRecharge>> ALLPrepaidParkingRecharge(int startRow, int endRow, string projectFK, int SessionID, string strFilterCondition)
        {
            int projectFKValue;
            // A null projectFK throws ArgumentOutOfRangeException. "null" or an invariant-culture
            // integer such as "-3" is accepted and concatenated as given, followed by the session
            // id.
            if (projectFK == null || (projectFK.ToLower() != "null" && !int.TryParse(projectFK, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out projectFKValue))) throw new ArgumentOutOfRangeException(nameof(projectFK));

            SqlDataReader SQR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingRecharge.ALL(strFilterCondition, startRow, endRow) + SqlCommandTexts.Common.WHERE_ProjectFK_Equal + projectFK + SqlCommandTexts.Common.WHERE_MyProjectFK + SessionID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PrepaidParkingRecharge(SQR);
        }
        public static async Task<List<PrepaidParkingRecharge>> ALLPrepaidParkingRecharge(int startRow, int endRow, string strFilterCondition, string strExtraCondition)
        {
            // strExtraCondition must pass IsFilterCondition because it is appended directly after
            // ALL's text.
            if (!IsFilterCondition(strExtraCondition)) throw new Exception("Invalid filter");
            SqlDataReader SQR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingRecharge.ALL(strFilterCondition, startRow, endRow) + strExtraCondition);
            return DTO.PrepaidParkingRecharge(SQR);
        }
    }
}
