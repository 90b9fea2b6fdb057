/*
 * Handles edits and deletes of billed-vehicle customer links, plus their read queries, all as SQL
 * text run through Utils. Edit and Delete both call GetOldData first. GetOldData reloads the row
 * by EntryID and rejects a stale SysRowVersion. When the acting user is not the creator, it also
 * checks configuration, user data and a supervisor link before allowing the change. Edit then
 * sends only columns whose formatted value differs to Utils.K, and Delete passes the key to
 * Utils.M. The query overloads wrap generated ALL queries or a view, screening caller-supplied
 * field names and filters first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(BilledVehicleCustomer poParameters)
        {
            // Validation comes before GetOldData, so an invalid item fails before any database
            // lookup.
            await BusinessLogic.ValidateBeforePost(poParameters, Utils.CrudAction.Delete);
            var lsDeleteCmdString = "";
            var lsDeleteKey = "";
            BilledVehicleCustomer loItem;
            // GetOldData is called for its checks. It throws on a missing row, a version mismatch
            // or a refused supervisor link, and any of these cancels the delete.
            loItem = await GetOldData(poParameters);
            lsDeleteKey = poParameters.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(lsDeleteKey)) lsDeleteKey = "NULL";
            lsDeleteCmdString = lsDeleteCmdString + ",ENTRYID," + lsDeleteKey;

            return await Utils.M("BILLEDVEHICLECUSTOMER", lsDeleteCmdString.Substring(5).Replace(",", "¿"));
        }

        public static async Task<List<BilledVehicleCustomer>> Edit(BilledVehicleCustomer poParameters)
        {
            await BusinessLogic.ValidateBeforePost(poParameters, Utils.CrudAction.Edit);
            string lsUpdateCmdString;
            string lsOltValue = "";
            string lsNewValue = "";
            BilledVehicleCustomer loOld;

            lsUpdateCmdString = "";
            // The stored row both authorizes the edit and supplies the old values for comparison.
            loOld = await GetOldData(poParameters);

            // EntryID goes only into the key string, so the key is never updated.
            lsNewValue = Utils.valNull(poParameters.EntryID.ToString(CultureInfo.InvariantCulture), true);
            lsOltValue = lsOltValue + ",ENTRYID," + lsNewValue;
            // Each column is compared as valNull text. If only CustomerFK differs,
            // lsUpdateCmdString ends up as ",CUSTOMERFK=" plus the new value, and Substring(1)
            // later removes the leading comma.
            lsNewValue = Utils.valNull(poParameters.BilledVehicleFK.ToString(CultureInfo.InvariantCulture), true);
            string sOldRecord = Utils.valNull(loOld.BilledVehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (lsNewValue != sOldRecord) lsUpdateCmdString = lsUpdateCmdString + ",BILLEDVEHICLEFK=" + lsNewValue;
            lsNewValue = Utils.valNull(poParameters.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            sOldRecord = Utils.valNull(loOld.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (lsNewValue != sOldRecord) lsUpdateCmdString = lsUpdateCmdString + ",CUSTOMERFK=" + lsNewValue;
            lsNewValue = Utils.valNull(Utils.ToDateString(poParameters.DateStarted));
            sOldRecord = Utils.valNull(Utils.ToDateString(loOld.DateStarted));
            if (lsNewValue != sOldRecord) lsUpdateCmdString = lsUpdateCmdString + ",DATESTARTED=" + lsNewValue;
            lsNewValue = Utils.valNull(Utils.ToDateString(poParameters.DateStopped));
            sOldRecord = Utils.valNull(Utils.ToDateString(loOld.DateStopped));
            if (lsNewValue != sOldRecord) lsUpdateCmdString = lsUpdateCmdString + ",DATESTOPPED=" + lsNewValue;
            lsNewValue = Utils.valNull(poParameters.UpdatedBy.ToString(), true);
            sOldRecord = Utils.valNull(loOld.UpdatedBy.ToString(), true);
            if (lsNewValue != sOldRecord) lsUpdateCmdString = lsUpdateCmdString + ",UPDATEDBY=" + lsNewValue;
            lsNewValue = Utils.valNull(Utils.ToDateString(poParameters.UpdatedOn));
            sOldRecord = Utils.valNull(Utils.ToDateString(loOld.UpdatedOn));
            if (lsNewValue != sOldRecord) lsUpdateCmdString = lsUpdateCmdString + ",UPDATEDON=" + lsNewValue;
            lsNewValue = Utils.valNull(poParameters.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOldRecord = Utils.valNull(loOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (lsNewValue != sOldRecord) lsUpdateCmdString = lsUpdateCmdString + ",ISDELETED=" + lsNewValue;

            // When no column differs, no update is sent and null is returned, so callers must
            // handle null as well as a list.
            if (lsUpdateCmdString == "")
            {
                return null;  //No updates;
            }

            // The reader from Utils.K is mapped into a list by DTO.BilledVehicleCustomer.
            var liItem = await Utils.K("BILLEDVEHICLECUSTOMER", lsUpdateCmdString.Substring(1), lsOltValue.Substring(5).Replace(",", "¿"));

            return DTO.BilledVehicleCustomer(liItem);
        }

        private static async Task<BilledVehicleCustomer> GetOldData(BilledVehicleCustomer poParameters)
        {
            // Anything other than exactly one row, including a missing EntryID, raises "No record
            // found".
            var loQry = await BilledVehicleCustomer(poParameters.EntryID);
            if (loQry == null || loQry.Count != 1) throw new Exception("No record found");
            BilledVehicleCustomer loOld = loQry[0];

            //Verifica que el registro requerido no haya sido cambiado
            if (loOld.SysRowVersion != poParameters.SysRowVersion) throw new Exception("This record has been modified by another transaction. Please retry this query.");

            // Further checks run only when UpdatedBy and CreatedBy are both set and differ.
            if (poParameters.UpdatedBy.HasValue && loOld.CreatedBy.HasValue && loOld.CreatedBy.Value != poParameters.UpdatedBy.Value)
            {
                List<Config> loConfig = await DTO.Config("SELECT * FROM vw_Config WHERE UserFK = " + poParameters.UpdatedBy.Value.ToString() + " AND IsActive = 1");
                // An active Config row for the acting user permits the change at once.
                if (loConfig != null && loConfig.Count > 0) return loOld;

                // The session user and session id fall back to "NULL" when missing, and only the
                // session id is quoted.
                List<UserData> loUsers = await DTO.UserData("EXEC spUserData @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                                                            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                                                            ", @UserID=" + loOld.CreatedBy.Value.ToString() +
                                                            ", @IsActive=" + 1.ToString() +
                                                            ", @Level=" + 1.ToString());
                // The supervisor count is checked only when the creator lookup yields an active,
                // undeleted user. Otherwise the row is returned without that count.
                if (loUsers != null && loUsers.Count > 0 && loUsers[0].IsActive && !loUsers[0].IsDeleted)
                {
                    DataTable loSupervisor = await Utils.GetDTAsync("SELECT COUNT(*) FROM USERSUPERVISORS WHERE SUPERVISORFK = " + poParameters.UpdatedBy.Value.ToString() +
                                                                    " AND USERFK = " + loOld.CreatedBy.Value.ToString() +
                                                                    " AND ISDELETED = 0", false, "", "");
                    // A null table, no rows, or a count of 0 means that no undeleted
                    // USERSUPERVISORS row has SUPERVISORFK equal to the acting user and USERFK
                    // equal to the creator, so the change is refused.
                    if (loSupervisor == null || loSupervisor.Rows.Count == 0 || loSupervisor.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify records created by another user.");
                }
            }

            return loOld;
        }

        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomer()
        {
            SqlDataReader loItem;
            // This overload uses the default page number and page size with an empty filter.
            loItem = await Utils.V(Models.BilledVehicleCustomer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BilledVehicleCustomer(loItem);
        }

        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomer(int psParameters)
        {
            SqlDataReader loItem;
            // The int id is formatted invariantly, so the view lookup gets plain digits.
            loItem = await Utils.V("SELECT  *" +
                                 " FROM    vw_BilledVehicleCustomer" +
                                 " WHERE   EntryID = " + psParameters.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledVehicleCustomer(loItem);
        }

        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomer(string psID, string psDate)
        {
            SqlDataReader loItem;
            int lnID;
            DateTime ldDate;
            // "NULL" in any case is accepted for either argument. Otherwise psID must parse as an
            // int and psDate as a DateTime under the current culture.
            if (!string.Equals(psID, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(psID, out lnID))
                throw new Exception("Invalid ID value");
            if (!string.Equals(psDate, "NULL", StringComparison.OrdinalIgnoreCase) && !DateTime.TryParse(psDate, out ldDate))
                throw new Exception("Invalid date value");
            // psID is inserted unquoted, while psDate goes through SingleQuotesExceptNull.
            loItem = await Utils.V("EXEC spBilledVehicleCustomerByDate @ID=" + psID + ", @Date=" + Utils.SingleQuotesExceptNull(psDate));
            return DTO.BilledVehicleCustomer(loItem);
        }

        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomer(string psParameters, int pnPage, int RecordsPerPage)
        {
            SqlDataReader loItem;
            // psParameters goes to ALL as its filter, along with the given page and page size.
            loItem = await Utils.V(Models.BilledVehicleCustomer.ALL(psParameters, pnPage, RecordsPerPage));
            return DTO.BilledVehicleCustomer(loItem);
        }

        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomer(string psParameters, string psField, int pnValue, int pnPage, int RecordsPerPage)
        {
            SqlDataReader loItem;
            // IsColumnName must accept psField before it is joined as " AND field = value".
            if (!IsColumnName(psField)) throw new ArgumentException("Invalid column name.", nameof(psField));
            loItem = await Utils.V(Models.BilledVehicleCustomer.ALL(psParameters, pnPage, RecordsPerPage) + " AND " + psField + " = " + pnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledVehicleCustomer(loItem);
        }

        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomer(string psParameters, int pnPage, int RecordsPerPage, string psSortExpression)
        {
            // The sort expression is appended as it is, so it goes through IsFilterCondition
            // first.
            if (!IsFilterCondition(psSortExpression)) throw new Exception("Invalid filter");
            SqlDataReader loItem;
            loItem = await Utils.V(Models.BilledVehicleCustomer.ALL(psParameters, pnPage, RecordsPerPage) + psSortExpression);
            return DTO.BilledVehicleCustomer(loItem);
        }
    }
}
