/*
 * Creates, edits, deletes and reads FilingRole rows. Each write first awaits
 * BusinessLogic.ValidateBeforePost. It then builds comma-prefixed fragments of column names,
 * values and "[Col] = value" pairs, removes the leading ", " with Substring(2) and passes them to
 * I, K or M. Returned readers are mapped back through DTO.FilingRole. Edit and Delete call
 * GetOriginal before building any SQL. GetOriginal reloads the row by EntryID and checks
 * SysRowVersion and ownership, so a stale or foreign row stops the write with an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FilingRole>> FilingRole()
        {
            // Uses an empty filter with the default page number and size from Utils.
            SqlDataReader dtr = await V(Models.FilingRole.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<FilingRole> nbr = DTO.FilingRole(dtr);
            return nbr;
        }

        public static async Task<List<FilingRole>> Create(FilingRole FilingRole)
        {
            await BusinessLogic.ValidateBeforePost(FilingRole, CrudAction.Create);
            // qryField and qryValue list columns and values in the same order. tempDiff collects
            // "[Col] = value" pairs, and param holds only the FilingRoleName pair. Every fragment
            // starts with ", ", which the final Substring(2) calls drop.
            string qryField = "";
            string qryValue = "";
            string tempValue = "";
            string tempDiff = "";
            string param = "";
            tempValue = valNull(FilingRole.FilingRoleName);
            param = param + ", [FilingRoleName] = " + tempValue;
            qryValue = qryValue + ", " + tempValue;
            qryField = qryField + ", FilingRoleName";
            tempDiff = tempDiff + ", [FilingRoleName] = " + tempValue;
            tempValue = valNull(FilingRole.CreatedBy.ToString(), true);
            qryValue = qryValue + ", " + tempValue;
            qryField = qryField + ", CreatedBy";
            tempDiff = tempDiff + ", [CreatedBy] = #" + tempValue;
            tempValue = valNull(ToDateString(FilingRole.CreatedOn));
            qryValue = qryValue + ", " + tempValue;
            qryField = qryField + ", CreatedOn";
            tempDiff = tempDiff + ", [CreatedOn] = #" + tempValue;
            // On insert, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0,
            // whatever the incoming object holds.
            tempValue = "NULL";
            qryValue = qryValue + ", " + tempValue;
            qryField = qryField + ", UpdatedBy";
            tempDiff = tempDiff + ", [UpdatedBy] = #" + tempValue;
            tempValue = "NULL";
            qryValue = qryValue + ", " + tempValue;
            qryField = qryField + ", UpdatedOn";
            tempDiff = tempDiff + ", [UpdatedOn] = #" + tempValue;
            tempValue = "0";
            qryValue = qryValue + ", " + tempValue;
            qryField = qryField + ", IsDeleted";
            tempDiff = tempDiff + ", [IsDeleted] = #" + tempValue;
            // For param ", [FilingRoleName] = v", Substring(2) yields "[FilingRoleName] = v"; the
            // Replace only strips brackets from later pairs, and there are none here.
            SqlDataReader dtr = await I("FilingRole", qryField.Substring(2), qryValue.Substring(2), tempDiff.Substring(2), param.Substring(2).Replace(", [", ", "));
            List<FilingRole> nbr = DTO.FilingRole(dtr);
            return nbr;
        }
        public static async Task<List<FilingRole>> Edit(FilingRole FilingRole)
        {
            await BusinessLogic.ValidateBeforePost(FilingRole, CrudAction.Edit);

            string qryField = "";
            string tempValue = "";
            string tempDiff = "";
            string val1 = "";
            // GetOriginal throws on a missing row, a version mismatch or a foreign owner, so
            // nothing below runs in those cases.
            FilingRole originalCopy = await GetOriginal(FilingRole);
            FilingRole tempFilingRole = originalCopy;
            originalCopy = null;
            // This fragment holds the row key, not a changed column.
            tempValue = valNull(FilingRole.EntryID.ToString(CultureInfo.InvariantCulture), true);
            qryField = qryField + ", [EntryID] = " + tempValue;
            // Each column compares the formatted new value with the stored one, and only
            // differences enter tempDiff. CreatedBy and CreatedOn are never compared, so Edit
            // never changes them.
            tempValue = valNull(FilingRole.FilingRoleName);
            val1 = valNull(tempFilingRole.FilingRoleName);
            if (tempValue != val1)
                tempDiff = tempDiff + ", [FilingRoleName] = " + tempValue;
            tempValue = valNull(FilingRole.UpdatedBy.ToString(), true);
            val1 = valNull(tempFilingRole.UpdatedBy.ToString(), true);
            if (tempValue != val1)
                tempDiff = tempDiff + ", [UpdatedBy] = #" + tempValue;
            tempValue = valNull(ToDateString(FilingRole.UpdatedOn));
            val1 = valNull(ToDateString(tempFilingRole.UpdatedOn));
            if (tempValue != val1)
                tempDiff = tempDiff + ", [UpdatedOn] = #" + tempValue;
            tempValue = valNull(FilingRole.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(tempFilingRole.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tempValue != val1)
                tempDiff = tempDiff + ", [IsDeleted] = #" + tempValue;
            // When nothing differs, K is not called and the method returns null, not an empty
            // list.
            if (tempDiff == "")
                return null;
            SqlDataReader dtr = await K("FilingRole", tempDiff.Substring(2), qryField.Substring(2).Replace(", [", ", "));
            List<FilingRole> nbr = DTO.FilingRole(dtr);
            return nbr;
        }
        public static async Task<int> Delete(FilingRole FilingRole)
        {
            await BusinessLogic.ValidateBeforePost(FilingRole, CrudAction.Delete);

            string qryValue = "";
            string tempValue = "";
            FilingRole originalCopy = await GetOriginal(FilingRole);
            FilingRole tempFilingRole = originalCopy;
            originalCopy = null;
            tempValue = FilingRole.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tempValue))
                tempValue = "NULL";
            // For EntryID 5, the key sent to M is "[EntryID] = 5", and Delete returns M's integer
            // result.
            qryValue = qryValue + ", [EntryID] = " + tempValue;
            int nbr = await M("FilingRole", qryValue.Substring(2).Replace(", [", ", "));
            return nbr;
        }

        private static async Task<FilingRole> GetOriginal(FilingRole FilingRole)
        {
            // Calls the int overload below, which selects by EntryID.
            List<FilingRole> MyList = await CRUD.FilingRole(FilingRole.EntryID);
            // Both zero rows and more than one row are rejected.
            if (MyList == null || MyList.Count != 1)
                throw new Exception("Incorrect Number of Data");
            FilingRole MyData = MyList[0];
            // The caller's SysRowVersion must equal the stored one, so an edit based on an older
            // read fails.
            if (!(MyData.SysRowVersion == FilingRole.SysRowVersion))
                throw new Exception("Data has been changed by another user");
            // The ownership check runs only when UpdatedBy and the stored CreatedBy both have
            // values and they differ.
            if (FilingRole.UpdatedBy.HasValue && MyData.CreatedBy.HasValue && MyData.CreatedBy.Value != FilingRole.UpdatedBy.Value)
            {
                // If UpdatedBy matches a Config EntryID, the check ends here and the row is
                // returned.
                List<Config> CC = await DTO.Config(" WHERE Config.EntryID = " + FilingRole.UpdatedBy.Value.ToString() + " ");
                if (CC != null && CC.Count > 0)
                    return MyData;
                // Filters on session values, using UserEntryID as CompanyID along with SessionID
                // (each falling back to "NULL"), plus the creator's EntryID and menu ids 1 and 1.
                List<UserData> UU = await DTO.UserData(" WHERE UserData.CompanyID = " + GetSessionValue(Sessions.UserEntryID, "NULL") + " AND UserData.SessionID = '" + GetSessionValue(Sessions.SessionID, "NULL") + "' AND UserData.EntryID = " + MyData.CreatedBy.Value.ToString() + " AND UserData.MainMenuID = " + 1.ToString() + " AND UserData.SubMenuID = " + 1.ToString());
                // Without an active, non-deleted match, the row is returned with no Login check.
                if (UU != null && UU.Count > 0 && UU[0].IsActive && !UU[0].IsDeleted)
                {
                    DataTable CR = await GetDTAsync("select count(*) as CNT from Login where Type='No' and LogID = " + FilingRole.UpdatedBy.Value.ToString() + " and LoginID = " + MyData.CreatedBy.Value.ToString() + "", false, "", "");
                    // Counts Login rows of Type 'No' that link the updater's LogID to the
                    // creator's LoginID. A null table, no rows or a count of "0" rejects the
                    // change.
                    if (CR == null || CR.Rows.Count == 0 || CR.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("It's not allowed to Change/Delete someone else data");
                    }
                    CR = null;
                }
                CC = null;
                UU = null;
            }
            return MyData;
        }

        public static async Task<List<FilingRole>> FilingRole(int EntryID)
        {
            // EntryID is passed as the @EntryID parameter, and every matching row is mapped.
            return DTO.FilingRole(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbFilingRole] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
