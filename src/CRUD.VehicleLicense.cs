/*
 * Creates, edits, deletes and reads vehicle license rows by building SQL text fragments from an
 * entity and passing them to the Utils helpers I, K, M and V, whose readers DTO.VehicleLicense
 * turns into lists. Create, Edit and Delete first await BusinessLogic.ValidateBeforePost. Edit and
 * Delete then load the stored row through GetOriginalVehicleLicense, which throws when the row is
 * missing, when its SysRowVersion differs from the caller's, or when the ownership check for a
 * different updater fails. Edit sends only columns whose formatted value differs from the stored
 * one. All values are formatted with Utils.valNull and Utils.ToDateString so that stored and new
 * values compare as equal text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        /// <summary>
        /// Inserts one license and returns the rows read back from the reader that Utils.I gives.
        /// Four strings grow in step, one column at a time: the column list, the value list, a
        /// Column=value list and a key condition built from VehicleFK and LicenseStartDate.
        /// </summary>
        public static async Task<List<VehicleLicense>> Create(VehicleLicense entity)
        {
            // Validation runs before any SQL text is built, so a rejected entity never reaches the
            // database.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);



            // Each list piece starts with ", " and each key piece with " And ". The leading
            // separator is removed once, just before the call.
            string strQueryF = "";
            string strQueryC = "";
            string strQueryV = "";
            string strID = "";
            string strValues = "";

            // Numeric fields pass true as the second argument to valNull, while string and date
            // fields call it without one.
            strValues = Utils.valNull(entity.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            // Only VehicleFK and LicenseStartDate go into strID, so together they form the key
            // condition handed to Utils.I.
            strID = strID + " And VehicleFK=" + strValues;
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", VehicleFK";
            strQueryC = strQueryC + ", VehicleFK=" + strValues;

            // Dates are turned into text by ToDateString first, then passed through valNull like
            // the string fields.
            strValues = Utils.ToDateString(entity.LicenseStartDate);
            strValues = Utils.valNull(strValues);
            strID = strID + " And LicenseStartDate=" + strValues;
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", LicenseStartDate";
            strQueryC = strQueryC + ", LicenseStartDate=" + strValues;

            strValues = Utils.ToDateString(entity.LicenseExpiryDate);
            strValues = Utils.valNull(strValues);
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", LicenseExpiryDate";
            strQueryC = strQueryC + ", LicenseExpiryDate=" + strValues;

            strValues = Utils.valNull(entity.LicenseNumber);
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", LicenseNumber";
            strQueryC = strQueryC + ", LicenseNumber=" + strValues;

            strValues = Utils.valNull(entity.IssuedBy.ToString(), true);
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", IssuedBy";
            strQueryC = strQueryC + ", IssuedBy=" + strValues;

            strValues = Utils.valNull(entity.BillDetailsFK.ToString(), true);
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", BillDetailsFK";
            strQueryC = strQueryC + ", BillDetailsFK=" + strValues;

            // CreatedBy and CreatedOn come from the entity, but UpdatedBy, UpdatedOn and IsDeleted
            // below are fixed at null, null and 0, whatever the entity holds.
            strValues = Utils.valNull(entity.CreatedBy.ToString(), true);
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", CreatedBy";
            strQueryC = strQueryC + ", CreatedBy=" + strValues;

            strValues = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", CreatedOn";
            strQueryC = strQueryC + ", CreatedOn=" + strValues;

            strValues = "null";
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", UpdatedBy";
            strQueryC = strQueryC + ", UpdatedBy=" + strValues;

            strValues = "null";
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", UpdatedOn";
            strQueryC = strQueryC + ", UpdatedOn=" + strValues;

            strValues = "0";
            strQueryV = strQueryV + ", " + strValues;
            strQueryF += ", IsDeleted";
            strQueryC = strQueryC + ", IsDeleted=" + strValues;



            // Substring(2) drops the leading ", " so that, for example, ", VehicleFK,
            // LicenseStartDate" becomes "VehicleFK, LicenseStartDate". Substring(5) drops the
            // leading " And ", and single quotes are removed from the key condition before it is
            // passed.
            SqlDataReader objSDR = await ErpWeb.Services.MyCode.Utils.I(Resources.Query_VehicleLicense, strQueryF.Substring(2), strQueryV.Substring(2), strQueryC.Substring(2), strID.Substring(5).Replace("'", ""));
            return DTO.VehicleLicense(objSDR);
        }

        /// <summary>
        /// Builds an update that holds only the changed columns, keyed by EntryID. It returns null
        /// when nothing differs from the stored row.
        /// </summary>
        public static async Task<List<VehicleLicense>> Edit(VehicleLicense entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);



            string strQuery = "";
            string strID = "";
            string strValue1 = "";
            string strValue2 = "";


            // Must run before any comparison: it supplies the stored values, and it throws on a
            // stale SysRowVersion or a failed ownership check, which stops the update.
            VehicleLicense entityOriginal = await CRUD.GetOriginalVehicleLicense(entity);


            // EntryID only forms the key and is never compared, so it cannot be changed here.
            strValue1 = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strID = strID + " And EntryID=" + strValue1;


            strValue1 = Utils.valNull(entity.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            strValue2 = Utils.valNull(entityOriginal.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same formatting, so a change is detected by plain string
            // comparison. If VehicleFK is 12 in both, the column is left out of the update.
            if (strValue1 != strValue2)
            {
                strQuery = strQuery + ", VehicleFK=" + strValue1;
            }


            strValue1 = Utils.valNull(Utils.ToDateString(entity.LicenseStartDate));
            strValue2 = Utils.valNull(Utils.ToDateString(entityOriginal.LicenseStartDate));
            if (strValue1 != strValue2)
                strQuery = strQuery + ", LicenseStartDate=" + strValue1;


            strValue1 = Utils.valNull(Utils.ToDateString(entity.LicenseExpiryDate));
            strValue2 = Utils.valNull(Utils.ToDateString(entityOriginal.LicenseExpiryDate));
            if (strValue1 != strValue2)
                strQuery = strQuery + ", LicenseExpiryDate=" + strValue1;


            strValue1 = Utils.valNull(entity.LicenseNumber);
            strValue2 = Utils.valNull(entityOriginal.LicenseNumber);
            if (strValue1 != strValue2)
                strQuery = strQuery + ", LicenseNumber=" + strValue1;


            strValue1 = Utils.valNull(entity.IssuedBy.ToString(), true);
            strValue2 = Utils.valNull(entityOriginal.IssuedBy.ToString(), true);
            if (strValue1 != strValue2)
                strQuery = strQuery + ", IssuedBy=" + strValue1;


            strValue1 = Utils.valNull(entity.BillDetailsFK.ToString(), true);
            strValue2 = Utils.valNull(entityOriginal.BillDetailsFK.ToString(), true);
            if (strValue1 != strValue2)
                strQuery = strQuery + ", BillDetailsFK=" + strValue1;


            // CreatedBy and CreatedOn are never compared, so an edit can't change them.
            strValue1 = Utils.valNull(entity.UpdatedBy.ToString(), true);
            strValue2 = Utils.valNull(entityOriginal.UpdatedBy.ToString(), true);
            if (strValue1 != strValue2)
                strQuery = strQuery + ", UpdatedBy=" + strValue1;


            strValue1 = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            strValue2 = Utils.valNull(Utils.ToDateString(entityOriginal.UpdatedOn));
            if (strValue1 != strValue2)
                strQuery = strQuery + ", UpdatedOn=" + strValue1;


            strValue1 = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValue2 = Utils.valNull(entityOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue1 != strValue2)
                strQuery = strQuery + ", IsDeleted=" + strValue1;



            // When no column differs, the database is not called and the caller gets null instead
            // of a list.
            if (strQuery == "")
            {
                return null;
            }

            // Substring(2) removes the first ", " from the assignment list, and Substring(5)
            // removes the first " And " from the key condition.
            SqlDataReader objSDR = await Utils.K(Resources.Query_VehicleLicense, strQuery.Substring(2), strID.Substring(5).Replace("'", ""));
            return DTO.VehicleLicense(objSDR);
        }

        /// <summary>
        /// Deletes the row with the given EntryID and returns the integer result of Utils.M.
        /// </summary>
        public static async Task<int> Delete(VehicleLicense entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);


            string strID;

            string strQuery;
            strQuery = "";

            // The stored row is loaded for its checks: a missing row, a differing SysRowVersion or
            // a failed ownership check throws, and the delete does not run.
            VehicleLicense entityOriginal = await CRUD.GetOriginalVehicleLicense(entity);

            strID = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strID))
            {
                strID = "null";
            }
            strQuery = strQuery + " And EntryID=" + strID;

            // Substring(5) removes the leading " And ", leaving for example "EntryID=42".
            int ret = await Utils.M(Resources.Query_VehicleLicense, strQuery.Substring(5).Replace("'", ""));
            return ret;
        }

        /// <summary>
        /// Loads the stored row for EntryID and returns it after concurrency and ownership checks.
        /// Both Edit and Delete depend on this order: find the row, compare SysRowVersion, then
        /// check ownership only when UpdatedBy and CreatedBy are both set and differ.
        /// </summary>
        private static async Task<VehicleLicense> GetOriginalVehicleLicense(VehicleLicense entityChanged)
        {
            List<VehicleLicense> lstVehicleLicense = await CRUD.VehicleLicense(entityChanged.EntryID);
            // Zero rows or more than one row are both treated as not found.
            if (lstVehicleLicense == null || !(lstVehicleLicense.Count == 1))
            {
                throw new Exception("VehicleLicense not found in database. ref: 77772");
            }

            VehicleLicense entity = lstVehicleLicense[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // call throws before any write.
            if (!(entity.SysRowVersion == entityChanged.SysRowVersion))
            {
                throw new Exception("row version not matching in database. ref: 888801");
            }
            if (entityChanged.UpdatedBy.HasValue && entity.CreatedBy.HasValue && entity.CreatedBy.Value != entityChanged.UpdatedBy.Value)
            {
                // If any Config row matches the updater's EntryID with DependentConfig=1, the
                // stored row is returned at once and the user and permission queries below are
                // skipped.
                List<Config> lstConfig = await DTO.Config("EntryID = " + entityChanged.UpdatedBy.Value.ToString() + " And DependentConfig=1");
                if (lstConfig != null && lstConfig.Count > 0)
                {
                    return entity;
                }

                // Looks up the current session's user, keyed by session UserEntryID and SessionID,
                // with the record's creator assigned and both CanUpdate and CanDelete set to 1.
                // Session values default to the text null when absent.
                List<UserData> lstUserData = await DTO.UserData("uh.UserEntryID = " +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " And uh.SessionID = '" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "' And uh.AssignedFAEntryID = " +
                    entity.CreatedBy.Value.ToString() +
                    " And uh.CanUpdate = " + "1" +
                    " And uh.CanDelete = " + "1");

                // The permission count is checked only when such a user row exists, is active and
                // is not deleted. Otherwise no exception is raised and the stored row is returned.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dtEmailConfigNotOwned = await ErpWeb.Services.MyCode.Utils.GetDTAsync(Sql.QueryEmailConfigNotOwned +
                        entityChanged.UpdatedBy.Value.ToString() + ", " +
                        entity.CreatedBy.Value.ToString() + " And c.FilterName='VehicleLicenseFKVehicleLicense'", false, "", "");

                    // A missing table, zero rows, or a first cell of "0" all count as not owned
                    // and throw.
                    if (dtEmailConfigNotOwned == null || dtEmailConfigNotOwned.Rows.Count == 0 ||
                        dtEmailConfigNotOwned.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Sorry, you don't own this record to perform update or delete.");
                    }
                    dtEmailConfigNotOwned = null;
                }
                lstConfig = null;
                lstUserData = null;
            }
            return entity;
        }

        /// <summary>
        /// Reads the default page of licenses through VehicleLicense.ALL with an empty first
        /// argument and the default page number and size.
        /// </summary>
        public static async Task<List<VehicleLicense>> VehicleLicense()
        {
            List<VehicleLicense> lstVehicleLicense;
            var objSDR = await Utils.V(ErpWeb.Services.Models.VehicleLicense.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            lstVehicleLicense = DTO.VehicleLicense(objSDR);
            return lstVehicleLicense;
        }

        /// <summary>
        /// Reads by EntryID. GetOriginalVehicleLicense expects exactly one row from this call.
        /// </summary>
        public static async Task<List<VehicleLicense>> VehicleLicense(int fKVehicleLicense)
        {
            List<VehicleLicense> lstVehicleLicense;
            var objSDR = await Utils.V("SELECT * FROM dbo.tbVehicleLicense Where EntryID = " + fKVehicleLicense.ToString(CultureInfo.InvariantCulture));
            lstVehicleLicense = DTO.VehicleLicense(objSDR);
            return lstVehicleLicense;
        }

        /// <summary>
        /// Reads by VehicleFK and LicenseStartDate, both given as text.
        /// </summary>
        public static async Task<List<VehicleLicense>> VehicleLicense(string vehicleFK, string licenseStartDate)
        {
            // Either argument may be the word null in any case, such as "NULL". Otherwise it must
            // parse as an int or a DateTime, or the call throws before querying.
            if ((vehicleFK.ToLower() != "null") && !int.TryParse(vehicleFK, out int result))
            {
                throw new Exception("Invalid input(s). ref: 11113663000000");
            }
            if ((licenseStartDate.ToLower() != "null") && !DateTime.TryParse(licenseStartDate, out DateTime result1))
            {
                throw new Exception("Invalid input(s). ref: 11113663000000");
            }

            List<VehicleLicense> lstVehicleLicense;
            // vehicleFK is placed unquoted, and licenseStartDate goes through
            // SingleQuotesExceptNull.
            var objSDR = await Utils.V("SELECT * FROM dbo.tbVehicleLicense Where VehicleFK=" + vehicleFK + " And LicenseStartDate=" + Utils.SingleQuotesExceptNull(licenseStartDate));
            lstVehicleLicense = DTO.VehicleLicense(objSDR);
            return lstVehicleLicense;
        }
    }
}
