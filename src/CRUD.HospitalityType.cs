/*
 * Creates, updates, deletes and looks up hospitality types. The write methods share one sequence:
 * BusinessLogic.ValidateBeforePost runs first, then HospitalityTypeForUpdate reloads the stored
 * row for update and delete. After that, parallel column and value strings are built and sent to
 * Utils.I, Utils.K or Utils.M with the table name from Resources.TableName.XWB.
 * HospitalityTypeForUpdate holds the shared rules: the row must exist once, the version must
 * match, and editing another user's record needs rights. The read overloads either call stored
 * procedures or run HospitalityType.ALL, and map each reader through DTO.HospitalityType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four strings in step, each item starting with a comma: QRY1 holds column names,
        /// Cols3 values, Cols4 "column=value" pairs, and Cols2 only the name value. Each gets its
        /// leading separator removed by Substring before the call, so a new column must be appended
        /// to every string in the same position.
        /// </summary>
        public static async Task<List<HospitalityType>> HospitalityTypeInsert(HospitalityType HospitalityType)
        {
            string QRY1 = "";
            string Cols = "";
            string Cols2 = "";
            
            string Cols3 = "";
            string Cols4 = "";

            SqlDataReader DR;
            // Validation comes before any SQL text is built; if it throws, nothing is written.
            await BusinessLogic.ValidateBeforePost(HospitalityType, Utils.CrudAction.Create);

            Cols3 = "";
            Cols4 = "";

            Cols = Utils.valNull(HospitalityType.HospitalityTypeName); 
            Cols2 += " ," + Cols;
            Cols3 = Cols3 + "," + Cols;
            QRY1 = QRY1 + ",HospitalityTypeName ";
            Cols4 = Cols4 + ",HospitalityTypeName " + "=" + Cols;
            // CreatedBy, UpdatedBy, UpdatedOn and IsDeleted are joined with ",'" instead of ",",
            // so their value text follows a single quote in Cols3 and Cols4.
            Cols = Utils.valNull(HospitalityType.CreatedBy.ToString(), true);
            Cols3 = Cols3 + ",'" + Cols;
            QRY1 = QRY1 + ",CreatedBy ";
            Cols4 = Cols4 + ",CreatedBy " + "='" + Cols;
            Cols = Utils.valNull(Utils.ToDateString(HospitalityType.CreatedOn));
            Cols3 = Cols3 + "," + Cols;
            QRY1 = QRY1 + ",CreatedOn ";
            Cols4 = Cols4 + ",CreatedOn " + "=" + Cols;
            // UpdatedBy and UpdatedOn are always written empty on create, whatever the incoming
            // object holds.
            Cols = "";
            Cols3 = Cols3 + ",'" + Cols;
            QRY1 = QRY1 + ",UpdatedBy ";
            Cols4 = Cols4 + ",UpdatedBy " + "='" + Cols;
            Cols = "";
            Cols3 = Cols3 + ",'" + Cols;
            QRY1 = QRY1 + ",UpdatedOn ";
            Cols4 = Cols4 + ",UpdatedOn " + "='" + Cols;
            // A new record always starts with IsDeleted set to Resource.False; the incoming
            // IsDeleted is ignored.
            Cols = Resource.False;
            Cols3 = Cols3 + ",'" + Cols;
            QRY1 = QRY1 + ",IsDeleted ";
            Cols4 = Cols4 + ",IsDeleted " + "='" + Cols;

            // Only Cols2, the name value, goes through the SinglequoteWrite to SinglequoteR
            // replacement.
            DR = await Utils.I(Resources.TableName.XWB("Q66UF5QBq9abwdbrB54mvIOqF1VU9AJawykQyHwNq7Q="), QRY1.Substring(1), Cols3.Substring(1), Cols4.Substring(1), Cols2.Substring(5).Replace(Resource.SinglequoteWrite, Resource.SinglequoteR));
            return DTO.HospitalityType(DR);
        }

        /// <summary>
        /// Returns null without touching the database when no column differs from the stored row,
        /// so callers must handle a null result. Cols1 carries only the EntryID key; QRY1 gets one
        /// entry per changed column.
        /// </summary>
        public  static async Task<List<HospitalityType>> HospitalityTypeUpdate(HospitalityType HospitalityType)
        {
            string QRY1 = "";
            string Cols = "";
            string Cols1 = "";
            SqlDataReader DR;
            HospitalityType HospitalityTypeOld;
            await BusinessLogic.ValidateBeforePost(HospitalityType, Utils.CrudAction.Edit);
            Cols1 = "";
            // Runs the version and rights checks and supplies the stored values that each new
            // value is compared with.
            HospitalityTypeOld = await CRUD.HospitalityTypeForUpdate(HospitalityType); 
            Cols = Utils.valNull(HospitalityType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Cols1 = Cols1 + ",EntryID " + "='" + Cols; 
            Cols = Utils.valNull(HospitalityType.HospitalityTypeName);
            string str = Utils.valNull(HospitalityTypeOld.HospitalityTypeName);
            // Both sides go through valNull before comparing, so the test is on the text that
            // would be written. For example, if only the name changed, QRY1 becomes
            // ",HospitalityTypeName =<value>" and Substring(1) drops the leading comma.
            if (Cols != str) QRY1 = QRY1 + ",HospitalityTypeName " + "=" + Cols; 
            Cols = Utils.valNull(HospitalityType.UpdatedBy.ToString(), true);
            string str1 = Utils.valNull(HospitalityTypeOld.UpdatedBy.ToString(), true);
            if (Cols != str1) QRY1 = QRY1 + ",UpdatedBy " + "='" + Cols; 
            Cols = Utils.valNull(Utils.ToDateString(HospitalityType.UpdatedOn));
            string str2 = Utils.valNull(Utils.ToDateString(HospitalityTypeOld.UpdatedOn));
            if (Cols != str2) QRY1 = QRY1 + ",UpdatedOn " + "=" + Cols; 
            Cols = Utils.valNull(HospitalityType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string str3 = Utils.valNull(HospitalityTypeOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Cols != str3) QRY1 = QRY1 + ",IsDeleted " + "='" + Cols;
            // Nothing changed, so no update is sent and the version stays as it is.
            if (QRY1 == "") return (null);
            DR = await Utils.K(Resources.TableName.XWB("Q66UF5QBq9abwdbrB54mvIOqF1VU9AJawykQyHwNq7Q="), QRY1.Substring(1), Cols1.Substring(1).Replace(Resource.SinglequoteWrite, Resource.SinglequoteR));
            return DTO.HospitalityType(DR);
        }

        /// <summary>
        /// Returns the integer Utils.M gives back for the delete, keyed only on EntryID.
        /// </summary>
        public static async Task<int> HospitalityTypeDelete(HospitalityType HospitalityType)
        {
            string QRY1 = "";
            string QRY2 = "";
            HospitalityType HospitalityTypeOld;
            int ReturnID;

            await BusinessLogic.ValidateBeforePost(HospitalityType, Utils.CrudAction.Delete);
            QRY1 = ""; 
            QRY2 = ""; 
            // Called so that a stale version or a missing right stops the delete before Utils.M
            // runs.
            HospitalityTypeOld = await CRUD.HospitalityTypeForUpdate(HospitalityType); 

            QRY2 = HospitalityType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(QRY2)) QRY2 = ""; 
            QRY1 = QRY1 + ",EntryID " + "='" + QRY2; 
            ReturnID = await Utils.M(Resources.TableName.XWB("Q66UF5QBq9abwdbrB54mvIOqF1VU9AJawykQyHwNq7Q="), QRY1.Substring(1).Replace(Resource.SinglequoteWrite, Resource.SinglequoteR)); 
            return ReturnID;
        }

        /// <summary>
        /// Loads the stored row by EntryID and refuses a missing or duplicated row or a changed
        /// SysRowVersion. When the updater differs from the creator, a Zreg_User row for the
        /// updater lets the call return at once. Otherwise the UPU_UserRights_TypeWise result
        /// decides whether UPU_UserCustomConfig must grant the right.
        /// </summary>
        public static async Task<HospitalityType> HospitalityTypeForUpdate(HospitalityType HospitalityType)
        {
            List<HospitalityType> List;

            List = await CRUD.HospitalityType(HospitalityType.EntryID);
            if (List == null || List.Count != 1) throw new Exception("No Records found");
            HospitalityType HospitalityTypeOld = List[0];

            if (HospitalityTypeOld.SysRowVersion != HospitalityType.SysRowVersion) throw new Exception("Sorry, this record has been changed in the Server. Please refresh your Browser to get updated data.!!");
            /* Extra check */
            if (HospitalityType.UpdatedBy.HasValue && HospitalityTypeOld.CreatedBy.HasValue && HospitalityTypeOld.CreatedBy.Value != HospitalityType.UpdatedBy.Value)
            {
                List<Config> C = await DTO.Config("SELECT Username FROM Zreg_User WITH (NOLOCK) WHERE EntryID=" + HospitalityType.UpdatedBy.Value.ToString() + "");

                if (C == null || C.Count == 0)
                {
                    // Passes the session user and session ID, taking Resource.Zero when absent,
                    // then the creator's ID and fixed flags, all as one comma-joined EXEC argument
                    // list.
                    List<UserData> Up = await DTO.UserData("EXEC UPU_UserRights_TypeWise " + Utils.GetSessionValue(Sessions.UserEntryID, Resource.Zero) + Resource.ListSep + Utils.GetSessionValue(Sessions.SessionID, Resource.Zero) + ",1060277," + HospitalityTypeOld.CreatedBy.Value.ToString() + ",0," + 1.ToString() + "," + 1.ToString());
                    // An empty, inactive or deleted result skips the custom-config check, so the
                    // record is returned as editable.
                    if (Up != null && Up.Count > 0 && Up[0].IsActive && !Up[0].IsDeleted)
                    {
                        DataTable D = await Utils.GetDTAsync("SELECT Value FROM UPU_UserCustomConfig WITH (NOLOCK) WHERE EntryID=" + HospitalityType.UpdatedBy.Value.ToString() + " AND UserEntryID=" + HospitalityTypeOld.CreatedBy.Value.ToString() + " AND Config_Group_ID=1", false, "", "");
                        // A missing row or a value equal to Resource.Zero means no right was
                        // granted.
                        if (D == null || D.Rows.Count == 0 || D.Rows[0][0].ToString() == Resource.Zero)
                        {
                            throw new Exception("You do not have rights to modify others users Sales");
                        }
                        D = null;
                    }
                    Up = null;
                }
                else
                {
                    // A row for the updater in Zreg_User ends the checks early with the stored
                    // row.
                    return HospitalityTypeOld;
                }
            } /* End Extra check */

            return (HospitalityTypeOld);
        }

        public static async Task<List<HospitalityType>> HospitalityTypeTop(int Count)
        {
            SqlDataReader DR;
            // Count is written into the EXEC text with invariant culture, e.g. 10 gives "EXEC
            // SPM_Get_Top_HospitalityType 10".
            DR = await Utils.V("EXEC SPM_Get_Top_HospitalityType " + Count.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.HospitalityType(DR);
        }

        public static async Task<List<HospitalityType>> HospitalityTypePart(string SearchString)
        {
            SqlDataReader DR;
            // Any search string longer than 250 characters is refused before the procedure runs.
            if (SearchString.ToLower() != "Z" && SearchString.Length > 250 )
            {
                throw new Exception("SearchString should not be more than 250 Characters");
            }

            DR = await Utils.V("EXEC SPM_Get_Part_HospitalityType " + Utils.SingleQuotesExceptNull(SearchString));

            return DTO.HospitalityType(DR);
        }

        /// <summary>
        /// Defaults ask for the first 25 rows with no search text.
        /// </summary>
        public static async Task<List<HospitalityType>> HospitalityType(string SearchString = "", int Start = 1, int Length = 25)
        {
            SqlDataReader DR;
            DR = await Utils.V(ErpWeb.Services.Models.HospitalityType.ALL(SearchString, Start, Length));

            return DTO.HospitalityType(DR);
        }

        public static async Task<List<HospitalityType>> HospitalityType(int EntryID)
        {
            SqlDataReader DR;
            // EntryID goes in as an SQL parameter, and the table is read directly without ALL's
            // paging; HospitalityTypeForUpdate relies on this lookup.
            DR = await Utils.V("SELECT * FROM tbHospitalityType WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));

            return DTO.HospitalityType(DR);
        }

        public static async Task<List<HospitalityType>> HospitalityType()
        {
            SqlDataReader DR;
            DR = await Utils.V(ErpWeb.Services.Models.HospitalityType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.HospitalityType(DR);
        }
    }
}
