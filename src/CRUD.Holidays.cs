/*
 * Edits, lists, filters and removes Holidays records. Reads select from Holidays, while U and S
 * pass the name ERP.NationalHolidays to Utils.K and Utils.M. U and S both call
 * BusinessLogic.ValidateBeforePost and then GetValidatedOriginal. GetValidatedOriginal reloads the
 * row by EntryID, rejects a stale SysRowVersion and, when the editor differs from the creator,
 * runs an authorization chain. U compares each editable column, as formatted text, against the
 * stored copy and sends only the changed ones. S sends only the EntryID condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    { 
        /// <summary>
        /// Returns null, without calling Utils.K, when no column differs. Otherwise it returns the
        /// list built from Utils.K's reader.
        /// </summary>
        public async static Task<List<Holidays>> U(Holidays U)
        {
            await BusinessLogic.ValidateBeforePost(U, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string S = "";
            string W = "";
            string L = "";
            string O = "";
            Holidays Original = await GetValidatedOriginal(U);

            // W holds only the key condition. Its leading comma is dropped by Substring(1) before
            // the call.
            L = MyCode.Utils.valNull(U.EntryID.ToString(CultureInfo.InvariantCulture), true);
            W = W + ",EntryID=" + L;

            // Both sides go through the same formatting before the compare, so values that format
            // alike count as unchanged. For example, equal Notes on both sides leave Notes out of
            // S.
            L = MyCode.Utils.valNull(MyCode.Utils.ToDateString(U.Holiday));
            O = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Original.Holiday));
            if (L != O) S = S + ", Holiday=" + L;

            L = MyCode.Utils.valNull(U.Notes);
            O = MyCode.Utils.valNull(Original.Notes);
            if (L != O) S = S + ", Notes=" + L;

            L = MyCode.Utils.valNull(U.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            O = MyCode.Utils.valNull(Original.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            if (L != O) S = S + ", IsRecurring=" + L;

            // UpdatedBy and UpdatedOn come from the caller; nothing here sets them to the current
            // user or time.
            L = MyCode.Utils.valNull(U.UpdatedBy.ToString(), true);
            O = MyCode.Utils.valNull(Original.UpdatedBy.ToString(), true);
            if (L != O) S = S + ", UpdatedBy=" + L;

            L = MyCode.Utils.valNull(MyCode.Utils.ToDateString(U.UpdatedOn));
            O = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Original.UpdatedOn));
            if (L != O) S = S + ", UpdatedOn=" + L;

            // IsDeleted is compared like any other column, so an edit can also change the deleted
            // flag.
            L = MyCode.Utils.valNull(U.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            O = MyCode.Utils.valNull(Original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (L != O) S = S + ", IsDeleted=" + L;

            // Returning null here, not an empty list, tells the caller that no update was sent.
            if (S == "")
                return null;

            // S.Substring(2) drops the leading ", ". W.Substring(1) drops the leading comma,
            // giving for example EntryID=15. The Replace turns any ,'', sequence into ,NULL,.
            SqlDataReader RD = await MyCode.Utils.K("ERP.NationalHolidays", S.Substring(2), W.Substring(1).Replace(",'',", ",NULL,"));

            return DTO.Holidays(RD);
        }


        public async static Task<List<Holidays>> Holidays()
        {
            SqlDataReader RD = await MyCode.Utils.V(ErpWeb.Services.Models.Holidays.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));


            return DTO.Holidays(RD);
        }
        public async static Task<List<Holidays>> Holidays(String Search, int Off,int Lim)
        {
            SqlDataReader RD = await MyCode.Utils.V(ErpWeb.Services.Models.Holidays.ALL(Search,Off,Lim));


            return DTO.Holidays(RD);
        }
        public static async Task<List<Holidays>> Holidays(int EntryID)
        {
            // Selects the columns GetValidatedOriginal needs, including SysRowVersion and
            // CreatedBy.
            SqlDataReader RD = await MyCode.Utils.V("SELECT A.EntryID,A.Holiday,A.Notes,A.IsRecurring,A.CreatedBy,A.CreatedOn,A.UpdatedBy,A.UpdatedOn,A.IsDeleted,A.SysRowVersion FROM Holidays A WHERE A.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.Holidays(RD);
        }
        public static async Task<List<Holidays>> ByWhere(string Where)
        {
            // A Where longer than 50 characters throws. The word null in any case, or an empty
            // string, selects every row through 1=1.
            if (Where.ToLower() != "null" && Where.Length > 50)
            {
               throw new System.Exception("Exceeding where character limit of 50.");
            }

            SqlDataReader RD = await MyCode.Utils.V("SELECT A.EntryID,A.Holiday,A.Notes,A.IsRecurring,A.CreatedBy,A.CreatedOn,A.UpdatedBy,A.UpdatedOn,A.IsDeleted,A.SysRowVersion FROM Holidays A WHERE " + (string.IsNullOrEmpty(Where) || Where.ToLower() == "null" ? "1=1" : Where));

            return DTO.Holidays(RD);
        }
        public static async Task<List<Holidays>> MaxPlusOne(string Search, string Column, int EntryID, int Off, int LIM)
        {
            // Column must pass IsColumnName before it is joined as A.Column. With Column EntryID
            // and value 40, the result keeps rows where A.EntryID <= 40.
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            SqlDataReader RD = await MyCode.Utils.V(ErpWeb.Services.Models.Holidays.ALL(Search,Off, LIM) + " AND A." + Column + " <= " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.Holidays(RD);
        }
        public static async Task<List<Holidays>> Holidays(string Where, int Off, int LIM, string Order)
        {
            // Order is appended unchanged after the text from ALL, so it must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(Order)) throw new Exception("Invalid filter");
            SqlDataReader RD = await MyCode.Utils.V(ErpWeb.Services.Models.Holidays.ALL(Where, Off,  LIM)+ Order);

            return DTO.Holidays(RD);
        }


        /// <summary>
        /// Runs the same GetValidatedOriginal checks as U, so a delete by someone other than the
        /// creator goes through the same authorization chain. It returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> S(Holidays U)
        {
            await BusinessLogic.ValidateBeforePost(U, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string S = "";
            string S1 = "";
            Holidays Original = await GetValidatedOriginal(U);

            S1 = U.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(S1)) S1 = "NULL";
            S = S + ",EntryID=" + S1;

            int X = await ErpWeb.Services.MyCode.Utils.M("ERP.NationalHolidays", S.Substring(1).Replace(",'',", ",NULL,"));

            return X;
        }

        /// <summary>
        /// Returns the stored copy or throws. The checks run in this order: exactly one row exists,
        /// then SysRowVersion matches. Only if UpdatedBy and CreatedBy both have values and differ
        /// does it go on to a config lookup for the editor, which allows the change on any row.
        /// After that come user data for the session and the creator, and then an empprofile query.
        /// </summary>
        private async static Task<Holidays> GetValidatedOriginal(Holidays U)
        {   
            List<Holidays> OriginalPW = await CRUD.Holidays(U.EntryID);   
            if (OriginalPW == null || OriginalPW.Count != 1) throw new System.Exception("Could not find original current item for validation.");

            Holidays Original = OriginalPW[0];
            // An edit based on an older read throws here, so newer server data is not overwritten.
            if (Original.SysRowVersion != U.SysRowVersion) throw new System.Exception("Conflict. You wrote your changes from an older state of server data. Reload the data on client and refill the values.");

            if (U.UpdatedBy.HasValue && Original.CreatedBy.HasValue && Original.CreatedBy.Value != U.UpdatedBy.Value)
            {
                //CHECK WETHER SUPERVISOR IS AUTHORIZED
                List<Config> Config = await DTO.Config(" WHERE A.ConfigID=" + U.UpdatedBy.Value.ToString() + "");
                if (Config != null && Config.Count > 0)
                    return Original; //AUTHORIZATION CHECKED

                List<UserData> UserData = await DTO.UserData(" WHERE A.UserID="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"NULL") + " AND A.SessionID="+ MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND A.ConfigID=" + Original.CreatedBy.Value.ToString() + " AND A.AccessAction=" + (1).ToString() + " AND A.PageAccess=" + (1).ToString());
                // When no user-data row comes back, or the first one is inactive or deleted, the
                // empprofile query is skipped and the original is returned.
                if (UserData != null && UserData.Count>0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    // COUNT(1) = 1 yields OK only when exactly one active empprofile row links the
                    // editor to the creator as supervisor. Zero or two matching rows yield
                    // NOT-AUTHORIZED.
                    DataTable DT = await MyCode.Utils.GetDTAsync("SELECT (CASE WHEN COUNT(1) = 1 THEN 'OK' ELSE 'NOT-AUTHORIZED' END) FROM empprofile A WHERE A.BiometricEntryID=" + U.UpdatedBy.Value.ToString() + " AND A.supervisorBiometricEntryID = " + Original.CreatedBy.Value.ToString() + "  AND A.ACTIVE=1");

                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "NOT-AUTHORIZED")
                    {
                        throw new System.Exception("Unauthorized.You are not the authorized supervisor.");
                    }
                    DT = null;
                }

                //NOT POSSIBLE TO CHECK BT PRIVS AS AD NEUTRAL FUNCTION ON SESSION IS REQUIRED.
            }
          
            return Original;
        }
    }
}
