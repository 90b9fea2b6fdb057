using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Get Info
        public static async Task<List<StockSharesRegistrar>> StockSharesRegistrar()
        {
            SqlDataReader reader = await valCnn(ErpWeb.Services.Models.StockSharesRegistrar.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var objList = DTO.StockSharesRegistrar(reader);
            return objList;
        }

        /// <summary>
        /// StockSharesFK is appended directly to the StockSharesRegistrarChunk text in
        /// invariant-culture form, so that text must end where a number can follow.
        /// </summary>
        public static async Task<List<StockSharesRegistrar>> StockSharesRegistrarChunk(int StockSharesFK)
        {
            SqlDataReader reader = await valCnn(ErpWeb.Services.Models.StockSharesRegistrar.StockSharesRegistrarChunk + StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var objList = DTO.StockSharesRegistrar(reader);
            return objList;
        }

        public static async Task<List<StockSharesRegistrar>> StockSharesRegistrar(int EntryID)
        {
            SqlDataReader reader = await valCnn(new ErpWeb.Services.Models.StockSharesRegistrar()._SelectSQL + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
            var objList = DTO.StockSharesRegistrar(reader);
            return objList;
        }
        /// <summary>
        /// Exactly one stored row must exist and its SysRowVersion must equal obj's; otherwise an
        /// exception is thrown. If the updater differs from the creator, a Config row with IsAdmin
        /// = 1 lets the change through. Otherwise, when the creator is found active and not
        /// deleted, dbo.CanEditUserRecords is called with the updater and creator joined by
        /// SqlComma, and a result of 0, or no row, throws. Returns the stored row, which callers
        /// use as their baseline.
        /// </summary>
        private static async Task<StockSharesRegistrar> StockSharesRegistrar(StockSharesRegistrar obj)
        {
            List<StockSharesRegistrar> objList = await StockSharesRegistrar(obj.EntryID);
            if (objList == null || objList.Count != 1) throw new System.Exception("The record could not be found.");
            StockSharesRegistrar old_obj = objList[0];
            if (old_obj.SysRowVersion != obj.SysRowVersion) throw new System.Exception("The record was changed by another user.");
            if (obj.UpdatedBy.HasValue && old_obj.CreatedBy.HasValue && old_obj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> configList = await DTO.Config(" WHERE UserFK = " + obj.UpdatedBy.Value.ToString() + " AND IsAdmin = 1");
                if (configList != null && configList.Count > 0) return old_obj;
                List<UserData> userList = await DTO.UserData("@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + GetSessionValue(Sessions.SessionID, "null") + ", @EntryID = " + old_obj.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditUserRecords(" + obj.UpdatedBy.Value.ToString() + SqlComma + old_obj.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new System.Exception("You are not allowed to change records of this user.");
                }
            }
            return old_obj;
        }

        //Updated Ondtails
        public static async Task<List<StockSharesRegistrar>> Put(StockSharesRegistrar obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            // Each column gets a pair of strings: the ...Val string from obj and the ..._W string
            // from the stored row. Both are formatted the same way, so a plain string comparison
            // detects a change.
            string strU = "", strExcu = "", StockSharesFKVal = "", StockSharesFKVal_W = "", RegistrarFKVal = "", RegistrarFKVal_W = "", DateAppointedVal = "", DateAppointedVal_W = "", DateTerminatedVal = "", DateTerminatedVal_W = "", NotesVal = "", NotesVal_W = "", UpdatedByVal = "", UpdatedByVal_W = "", UpdatedOnVal = "", UpdatedOnVal_W = "", IsDeletedVal = "", IsDeletedVal_W = "";
            // This call must run before the comparisons. It supplies the stored values and throws
            // on a missing, outdated or forbidden row, so no update is sent in those cases.
            StockSharesRegistrar old_obj = await StockSharesRegistrar(obj);
            // strExcu holds only the key condition; EntryID is never put into the update list.
            strExcu = strExcu + ",EntryID = " + valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            StockSharesFKVal = valNull(obj.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            StockSharesFKVal_W = valNull(old_obj.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (StockSharesFKVal != StockSharesFKVal_W) strU = strU + ",StockSharesFK = " + StockSharesFKVal;
            RegistrarFKVal = valNull(obj.RegistrarFK.ToString(), true);
            RegistrarFKVal_W = valNull(old_obj.RegistrarFK.ToString(), true);
            if (RegistrarFKVal != RegistrarFKVal_W) strU = strU + ",RegistrarFK = " + RegistrarFKVal;
            DateAppointedVal = valNull(ToDateString(obj.DateAppointed));
            DateAppointedVal_W = valNull(ToDateString(old_obj.DateAppointed));
            if (DateAppointedVal != DateAppointedVal_W) strU = strU + ",DateAppointed = " + DateAppointedVal;
            DateTerminatedVal = valNull(ToDateString(obj.DateTerminated));
            DateTerminatedVal_W = valNull(ToDateString(old_obj.DateTerminated));
            if (DateTerminatedVal != DateTerminatedVal_W) strU = strU + ",DateTerminated = " + DateTerminatedVal;
            NotesVal = valNull(obj.Notes);
            NotesVal_W = valNull(old_obj.Notes);
            if (NotesVal != NotesVal_W) strU = strU + ",Notes = " + NotesVal;
            // UpdatedBy and UpdatedOn are compared like data columns, so they are written only
            // when the caller sends values different from the stored ones.
            UpdatedByVal = valNull(obj.UpdatedBy.ToString(), true);
            UpdatedByVal_W = valNull(old_obj.UpdatedBy.ToString(), true);
            if (UpdatedByVal != UpdatedByVal_W) strU = strU + ",UpdatedBy = " + UpdatedByVal;
            UpdatedOnVal = valNull(ToDateString(obj.UpdatedOn));
            UpdatedOnVal_W = valNull(ToDateString(old_obj.UpdatedOn));
            if (UpdatedOnVal != UpdatedOnVal_W) strU = strU + ",UpdatedOn = " + UpdatedOnVal;
            IsDeletedVal = valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            IsDeletedVal_W = valNull(old_obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (IsDeletedVal != IsDeletedVal_W) strU = strU + ",IsDeleted = " + IsDeletedVal;
            // When no column differs, nothing is sent and null is returned. Otherwise Substring(1)
            // drops the leading comma of each list, so ',Notes = x' becomes 'Notes = x', and
            // SingleQuote occurrences are removed from the key condition.
            if (strU != "")
            {
                SqlDataReader reader = await K(ErpWeb.Services.Models.StockSharesRegistrar.StockSharesRegistrarPut, strU.Substring(1), strExcu.Substring(1).Replace(SingleQuote, System.String.Empty));
                var objList = DTO.StockSharesRegistrar(reader);
                return objList;
            }
            else
                return null;
        }

        public static async Task<int> Delete(StockSharesRegistrar obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string strExcu = "", EntryIDVal = "";
            // The returned row is not used; the call is made so that a missing, outdated or
            // forbidden row throws before the delete.
            StockSharesRegistrar old_obj = await StockSharesRegistrar(obj);
            EntryIDVal = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDVal)) EntryIDVal = "null";
            strExcu = strExcu + ",EntryID = " + EntryIDVal;
            // For EntryID 7 the condition becomes 'EntryID = 7' once the leading comma is dropped.
            // The int from M is returned as is.
            int reader = await M(ErpWeb.Services.Models.StockSharesRegistrar.StockSharesRegistrarDelete, strExcu.Substring(1).Replace(SingleQuote, System.String.Empty));
            return reader;
        }

        //Create
        public static async Task<List<StockSharesRegistrar>> Post(StockSharesRegistrar obj)
        {
            // No stored row is read for a create, so the only check here is ValidateBeforePost;
            // there is no row-version or ownership check.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            // Four parallel lists are built for each column. strIVal holds the column names, strI
            // the values separated by SqlComma, and strV the 'name = value' pairs. strExcu takes
            // only StockSharesFK, RegistrarFK and DateAppointed.
            string strI = "", strIVal = "", strV = "", strExcu = "", StockSharesFKVal = "";
            StockSharesFKVal = valNull(obj.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strExcu = strExcu + ",StockSharesFK = " + StockSharesFKVal;
            strI = strI + SqlComma + StockSharesFKVal;
            strIVal = strIVal + ",StockSharesFK";
            strV = strV + ",StockSharesFK = " + StockSharesFKVal;
            var RegistrarFKVal = valNull(obj.RegistrarFK.ToString(), true);
            strExcu = strExcu + ",RegistrarFK = " + RegistrarFKVal;
            strI = strI + SqlComma + RegistrarFKVal;
            strIVal = strIVal + ",RegistrarFK";
            strV = strV + ",RegistrarFK = " + RegistrarFKVal;
            var DateAppointedVal = valNull(ToDateString(obj.DateAppointed));
            strExcu = strExcu + ",DateAppointed = " + DateAppointedVal;
            strI = strI + SqlComma + DateAppointedVal;
            strIVal = strIVal + ",DateAppointed";
            strV = strV + ",DateAppointed = " + DateAppointedVal;
            var DateTerminatedVal = valNull(ToDateString(obj.DateTerminated));
            strI = strI + SqlComma + DateTerminatedVal;
            strIVal = strIVal + ",DateTerminated";
            strV = strV + ",DateTerminated = " + DateTerminatedVal;
            var NotesVal = valNull(obj.Notes);
            strI = strI + SqlComma + NotesVal;
            strIVal = strIVal + ",Notes";
            strV = strV + ",Notes = " + NotesVal;
            // CreatedBy and CreatedOn come from obj. UpdatedBy and UpdatedOn are always null and
            // IsDeleted is always 0, whatever obj holds.
            var CreatedByVal = valNull(obj.CreatedBy.ToString(), true);
            strI = strI + SqlComma + CreatedByVal;
            strIVal = strIVal + ",CreatedBy";
            strV = strV + ",CreatedBy = " + CreatedByVal;
            var CreatedOnVal = valNull(ToDateString(obj.CreatedOn));
            strI = strI + SqlComma + CreatedOnVal;
            strIVal = strIVal + ",CreatedOn";
            strV = strV + ",CreatedOn = " + CreatedOnVal;
            var UpdatedByVal = "null";
            strI = strI + SqlComma + UpdatedByVal;
            strIVal = strIVal + ",UpdatedBy";
            strV = strV + ",UpdatedBy = " + UpdatedByVal;
            var UpdatedOnVal = "null";
            strI = strI + SqlComma + UpdatedOnVal;
            strIVal = strIVal + ",UpdatedOn";
            strV = strV + ",UpdatedOn = " + UpdatedOnVal;
            var IsDeletedVal = "0";
            strI = strI + SqlComma + IsDeletedVal;
            strIVal = strIVal + ",IsDeleted";
            strV = strV + ",IsDeleted = " + IsDeletedVal;
            // strIVal and strV lose their leading comma with Substring(1). strI begins with
            // SqlComma, and Substring(2) drops its first two characters. The resulting reader is
            // mapped the same way as for the reads.
            SqlDataReader reader = await I(ErpWeb.Services.Models.StockSharesRegistrar.StockSharesRegistrarPost, strIVal.Substring(1), strI.Substring(2), strV.Substring(1), strExcu.Substring(5).Replace(SingleQuote, System.String.Empty));
            var objList = DTO.StockSharesRegistrar(reader);
            return objList;
        }
    }
}
