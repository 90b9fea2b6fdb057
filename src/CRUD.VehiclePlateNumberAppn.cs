/*
 * Creates, edits, deletes and reads VehiclePlateNumberAppn rows. Each record is turned into
 * strings of column names, values and "Column::value" pairs, which are handed to Utils helpers,
 * and DTO.VehiclePlateNumberAppn maps every reader back into a list. Each write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call ReadValue, which loads the row
 * through the int overload and throws on a missing row, a changed SysRowVersion or a refused
 * cross-user edit. Edit sends only the fields whose value changed.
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
    /// <summary>
    /// 24/06/2018
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// 24/06/2018
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppn>> Create(VehiclePlateNumberAppn R)
        {
            // Validation runs before any string is built, so a rejected record issues no SQL.
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);

            // FC collects column names, siR the values in the same order, svR "Column::value"
            // pairs, and FV a match condition built only from VehicleFK, ApplicantFK and
            // DateSubmitted. Leading separators are cut when the strings are passed on: ", " from
            // the lists and " AND " from FV, so " AND VehicleFK = 3 AND ApplicantFK = 9 ..."
            // becomes "VehicleFK = 3 AND ...". The Replace on FV inserts ";SELECT @EntryID as
            // N'@EntryID';" before every ")" it contains.
            String FC = "", FV = "", svR = "", siR = "";

            String svF;

            // single primitive or foreign key values
            svF = Utils.valNull(R.VehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FC += ", VehicleFK";FV += " AND VehicleFK = "+ svF;
            svR += ", VehicleFK::"+svF;
            siR += ", " + svF;
            svF = Utils.valNull(R.ApplicantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FC += ", ApplicantFK";FV += " AND ApplicantFK = "+ svF;
            svR += ", ApplicantFK::"+svF;
            siR += ", " + svF;
            svF = Utils.valNull(R.FancyNumber);
            FC += ", FancyNumber";
            svR += ", FancyNumber::"+svF;
            siR += ", " + svF;
            svF = Utils.valNull(Utils.ToDateString(R.DateSubmitted));
            FC += ", DateSubmitted";FV += " AND DateSubmitted = "+ svF;
            svR += ", DateSubmitted::"+svF;
            siR += ", " + svF;
            svF = Utils.valNull(Utils.ToDateString(R.DateCompleted));
            FC += ", DateCompleted";
            svR += ", DateCompleted::"+svF;
            siR += ", " + svF;
            svF = Utils.valNull(R.BillDetailsFK.ToString(), true);
            FC += ", BillDetailsFK";
            svR += ", BillDetailsFK::"+svF;
            siR += ", " + svF;
            svF = Utils.valNull(R.CreatedBy.ToString(), true);
            FC += ", CreatedBy";
            svR += ", CreatedBy::"+svF;
            siR += ", " + svF;
            svF = Utils.valNull(Utils.ToDateString(R.CreatedOn));
            FC += ", CreatedOn";
            svR += ", CreatedOn::"+svF;
            siR += ", " + svF;
            // On create, UpdatedBy, UpdatedOn and IsDeleted are always sent as 0, whatever R
            // holds.
            svF = "0";
            FC += ", UpdatedBy";
            svR += ", UpdatedBy::"+svF;
            siR += ", " + svF;
            svF = "0";
            FC += ", UpdatedOn";
            svR += ", UpdatedOn::"+svF;
            siR += ", " + svF;
            svF = "0";
            FC += ", IsDeleted";
            svR += ", IsDeleted::"+svF;
            siR += ", " + svF;

            // Now execute the SQL instruction for Insert
            SqlDataReader dr = await Utils.I("VehiclePlateNumberAppn", FC.Substring(2), siR.Substring(2), svR.Substring(2), FV.Substring(5).Replace(")", ";SELECT @EntryID as N'@EntryID';)"));

            // Now capture rowentryID from the newly inserted business table

            List<VehiclePlateNumberAppn> RE = DTO.VehiclePlateNumberAppn(dr);

            return RE;
        }
        /// <summary>
        /// 24/06/2018
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppn>> Edit(VehiclePlateNumberAppn R)
        {
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Edit);

            String FC = "", FV = "";
            string sa, sb;


            // The stored row is loaded first, so a stale or refused edit throws before anything is
            // built; RO then supplies the values to compare against.
            VehiclePlateNumberAppn RO = await CRUD.ReadValue(R);


            // for each field, track if value the same, if not add field


            sa = ""; sb = "";

            // EntryID goes only into FV, as the row selector, and never into FC, so the key itself
            // is never updated.
            sa = Utils.valNull(R.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);FV +=", EntryID::||"+ sa;
            // For each field, the new value (sa) and the stored value (sb) pass through
            // Utils.valNull in the same way, and the field joins FC only when the two texts
            // differ. CreatedBy and CreatedOn are not compared, so an edit never changes them.
            sa = Utils.valNull(R.VehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sb = Utils.valNull(RO.VehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sa != sb) FC += ", VehicleFK::" + sa;
            sa = Utils.valNull(R.ApplicantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sb = Utils.valNull(RO.ApplicantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sa != sb) FC += ", ApplicantFK::" + sa;
            sa = Utils.valNull(R.FancyNumber);
            sb = Utils.valNull(RO.FancyNumber);
            if (sa != sb) FC += ", FancyNumber::" + sa;
            sa = Utils.valNull(Utils.ToDateString(R.DateSubmitted));
            sb = Utils.valNull(Utils.ToDateString(RO.DateSubmitted));
            if (sa != sb) FC += ", DateSubmitted::" + sa;
            sa = Utils.valNull(Utils.ToDateString(R.DateCompleted));
            sb = Utils.valNull(Utils.ToDateString(RO.DateCompleted));
            if (sa != sb) FC += ", DateCompleted::" + sa;
            sa = Utils.valNull(R.BillDetailsFK.ToString(), true);
            sb = Utils.valNull(RO.BillDetailsFK.ToString(), true);
            if (sa != sb) FC += ", BillDetailsFK::" + sa;
            sa = Utils.valNull(R.UpdatedBy.ToString(), true);
            sb = Utils.valNull(RO.UpdatedBy.ToString(), true);
            if (sa != sb) FC += ", UpdatedBy::" + sa;
            sa = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
            sb = Utils.valNull(Utils.ToDateString(RO.UpdatedOn));
            if (sa != sb) FC += ", UpdatedOn::" + sa;
            sa = Utils.valNull(R.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sb = Utils.valNull(RO.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sa != sb) FC += ", IsDeleted::" + sa;

            // Returns null, not an empty list, when nothing changed, and no update is issued.
            if (FC == "")
                return null;

            // Now execute the SQL UPDATE instruction

            SqlDataReader dr = await Utils.K("VehiclePlateNumberAppn", FC.Substring(2), FV.Substring(5).Replace(")", ";SELECT @EntryID as N'@EntryID';)"));

            // Now capture rowentryID from the newly inserted application table

            List<VehiclePlateNumberAppn> RE = DTO.VehiclePlateNumberAppn(dr);



            return RE;

        }
        /// <summary>
        /// 24/06/2018
        /// </summary>
        public static async Task<int> Delete(VehiclePlateNumberAppn R)
        {
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Delete);


            String FC = "";
            String EX = "";

            // Called only for its checks: a missing row, a changed SysRowVersion or a refused
            // cross-user edit throws before the delete call.
            VehiclePlateNumberAppn RO = await CRUD.ReadValue(R);


            EX = R.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);if(string.IsNullOrEmpty(EX)) EX="0";FC += ", EntryID::||"+EX;

            // Now execute the SQL instruction for UPDATE from sys.

            int ra = await Utils.M("VehiclePlateNumberAppn", FC.Substring(5).Replace(")", ";SELECT @EntryID as N'@EntryID';)"));
            return ra;
        }
        /// <summary>
        /// 24/06/2018
        /// </summary>
        public static async Task<VehiclePlateNumberAppn> ReadValue(VehiclePlateNumberAppn R)
        {
            // Exactly one row must come back for R.EntryID; no rows and several rows end in the
            // same exception.
            List<VehiclePlateNumberAppn> RE = await VehiclePlateNumberAppn(R.EntryID);
            if (!(RE != null && RE.Count == 1))
                throw new Exception("No validation data. Delete or edit action unsuccessful. Please try again, if problem persists contact technical support. ");
            // The caller's SysRowVersion must equal the stored one, so a record read before
            // someone else saved is refused.
            if (!(RE[0].SysRowVersion == R.SysRowVersion))
                throw new Exception("Your changes to this record are outdated. Please use reload command to view the latest changes. ");
            // userdata

            if (R.UpdatedBy.HasValue && RE[0].CreatedBy.HasValue && RE[0].CreatedBy.Value!=R.UpdatedBy.Value)
            {
                // The extra checks run only when both UpdatedBy and the stored CreatedBy are set
                // and differ. A matching Config row for the updating user ends the checks and
                // returns the stored row at once.
                List<Models.Config> RC = await DTO.Config("1>0&&1>0&&EntryID="+R.UpdatedBy.Value.ToString()+"&& SignatoryRequired=1&& NoSignatoriesRequired>LEN(Signatory)"
);
                if (RC != null && RC.Count > 0) return RE[0];
                // Otherwise the session's user and session ids are looked up together with the
                // creator's id. The table query below is consulted only when an active,
                // not-deleted row comes back.
                List<Models.UserData> UD =
                    await DTO.UserData("1>0&&1>0&&Guid='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                       "'&& SessionIdentity='" +
                                       Utils.GetSessionValue(Sessions.SessionID, "0") +
                                       "'&& user_data_RowEntryID=" + RE[0].CreatedBy.Value + "&& signatory=" + 1 +
                                       "&& IsActive=" + 1);
                if (UD != null && UD.Count>0 && UD[0].IsActive && !UD[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("1>0&& Entity='Vehicle' && EditingUserFk=" + R.UpdatedBy.Value.ToString() + ", " + RE[0].CreatedBy.Value.ToString() + "&& Status='O'", false, "", "");
                    // The edit is refused when that query gives no table, no rows, or a first cell
                    // of "0"; any other first value lets it through.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {

                        throw new Exception("Date Submitted is different from date of ownership to vehicle. Only created user (and associated administrators) can update this field. You are not this user. ");
                    }
                    dt = null;
                }
                RC = null;UD = null;
            }

            // Returns the stored row, not R, so Edit compares against database values.
            return RE[0];
        }
        /// <summary>
        /// 25/06/2018
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppn()
        {
            // Passes an empty filter, with Utils.PageNumberDefault and Utils.PageSizeDefault as
            // the second and third arguments of ALL.
            SqlDataReader dr = await Utils.V(Models.VehiclePlateNumberAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehiclePlateNumberAppn(dr);
        }
        /// <summary>
        /// 24/06/2018
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppn(int EntryID)
        {
            // EntryID is written with InvariantCulture, so the WHERE text holds plain digits.
            // ReadValue treats any result other than one row as an error.
            SqlDataReader dr = await Utils.V("SELECT * FROM VehiclePlateNumberAppn WHERE EntryID="+EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppn(dr);
        }
    }
}
