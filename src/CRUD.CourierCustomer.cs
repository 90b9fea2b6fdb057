/*
 * Updates, deletes and reads courier customers. Update and Delete both start with
 * BusinessLogic.ValidateBeforePost and then CourierCustomerSelect, which reloads the row by
 * EntryID and throws if it is missing, its SysRowVersion differs or the updater/creator checks
 * fail. Update compares each stored field with the incoming one and passes only the changed
 * assignments to Utils.K. Delete passes just the EntryID key to Utils.M. The remaining readers
 * build query texts for Utils.V and map the results through DTO.CourierCustomer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Queries"

        #region "Default Methods"
        #region Update
        /// <summary>
        /// Returns null when no compared field differs, so callers must allow for a null list.
        /// </summary>
        public static async Task<List<CourierCustomer>> Update(CourierCustomer oTempUpdate)
        {
            await BusinessLogic.ValidateBeforePost(oTempUpdate, Utils.CrudAction.Edit);

            //-----------------------Get Data Before
            String Parameters = "";
            String ParametersHistory = "";
            String OldData = "";
            String NewData = "";
            // oTemp is the stored row and the baseline for every comparison, and oTempUpdate is
            // the incoming one.
            var oTemp = await CRUD.CourierCustomerSelect(oTempUpdate);

            // EntryID only feeds the key text ParametersHistory and never enters Parameters, so it
            // cannot be changed here.
            NewData = Utils.valNull(oTempUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ParametersHistory += global::A.OTWB.B(1492638) + NewData;

            OldData = Utils.valNull(oTemp.FullName);
            NewData = Utils.valNull(oTempUpdate.FullName);
            // Both sides pass through valNull the same way, and each differing field adds ',
            // Column = value'. For example, if only Gender and Phone change, Parameters becomes ',
            // Gender = g, Phone = p', where g and p are valNull's output.
            if (OldData != NewData)
            {
                Parameters += ", " + "FullName" + " = " + NewData;
            }
            OldData = Utils.valNull(oTemp.Gender);
            NewData = Utils.valNull(oTempUpdate.Gender);
            if (OldData != NewData) Parameters += ", " + "Gender" + " = " + NewData;
            OldData = Utils.valNull(oTemp.Birthdate.ToDateString());
            NewData = Utils.valNull(oTempUpdate.Birthdate.ToDateString());
            if (OldData != NewData) Parameters += ", " + "Birthdate" + " = " + NewData;
            // The ?. and ?? turn a null Phone into an empty string on either side, so no
            // NullReferenceException is thrown before valNull.
            OldData = Utils.valNull(oTemp.Phone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            NewData = Utils.valNull(oTempUpdate.Phone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (OldData != NewData) Parameters += ", " + "Phone" + " = " + NewData;
            OldData = Utils.valNull(oTemp.EmailAddress);
            NewData = Utils.valNull(oTempUpdate.EmailAddress);
            if (OldData != NewData) Parameters += ", " + "EmailAddress" + " = " + NewData;
            OldData = Utils.valNull(oTemp.CustomerFK.ToString(), true);
            NewData = Utils.valNull(oTempUpdate.CustomerFK.ToString(), true);
            if (OldData != NewData) Parameters += ", " + "CustomerFK" + " = " + NewData;
            OldData = Utils.valNull(oTemp.DeviceID);
            NewData = Utils.valNull(oTempUpdate.DeviceID);
            if (OldData != NewData) Parameters += ", " + "DeviceID" + " = " + NewData;
            OldData = Utils.valNull(oTemp.IpAddress);
            NewData = Utils.valNull(oTempUpdate.IpAddress);
            if (OldData != NewData) Parameters += ", " + "IpAddress" + " = " + NewData;
            // UpdatedBy and UpdatedOn follow the same rule as the other fields and are written
            // only when they differ from the stored values.
            OldData = Utils.valNull(oTemp.UpdatedBy.ToString(), true);
            NewData = Utils.valNull(oTempUpdate.UpdatedBy.ToString(), true);
            if (OldData != NewData)
                Parameters += ", " + "UpdatedBy" + " = " + NewData;
            OldData = Utils.valNull(oTemp.UpdatedOn.ToDateString());
            NewData = Utils.valNull(oTempUpdate.UpdatedOn.ToDateString());
            if (OldData != NewData)
                Parameters += ", " + "UpdatedOn" + " = " + NewData;
            OldData = Utils.valNull(oTemp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewData = Utils.valNull(oTempUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldData != NewData)
                Parameters += ", " + "IsDeleted" + " = " + NewData;
            OldData = Utils.valNull(oTemp.DeviceFcmToken);
            NewData = Utils.valNull(oTempUpdate.DeviceFcmToken);
            if (OldData != NewData) Parameters += ", " + "DeviceFcmToken" + " = " + NewData;
            OldData = Utils.valNull(oTemp.LoginQrCode);
            NewData = Utils.valNull(oTempUpdate.LoginQrCode);
            if (OldData != NewData) Parameters += ", " + "LoginQrCode" + " = " + NewData;
            OldData = Utils.valNull(oTemp.QrCodeDate.ToDateString());
            NewData = Utils.valNull(oTempUpdate.QrCodeDate.ToDateString());
            if (OldData != NewData) Parameters += ", " + "QrCodeDate" + " = " + NewData;
            OldData = Utils.valNull(oTemp.ChatLoginFK.ToString(), true);
            NewData = Utils.valNull(oTempUpdate.ChatLoginFK.ToString(), true);
            if (OldData != NewData) Parameters += ", " + "ChatLoginFK" + " = " + NewData;

            if (Parameters != "")
            {
                // Substring(2) drops the leading ', ', giving 'Gender = g, Phone = p' in the
                // example. The key text loses five leading characters, and any quoted 'GETDATE()'
                // becomes bare GETDATE(), so SQL Server evaluates the function.
                return DTO.CourierCustomer(await Utils.K(global::A.OTWB.B(1523817), Parameters.Substring(2), ParametersHistory.Substring(5).Replace("'GETDATE()'", "GETDATE()")));
            }
            return null;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Returns the int from Utils.M.
        /// </summary>
        public static async Task<int> Delete(CourierCustomer oTemp)
        {
            await BusinessLogic.ValidateBeforePost(oTemp, Utils.CrudAction.Delete);

            //-----------------------Get Data Before
            String OldData = "";
            // Called for its checks, which throw when the record is missing, its version differs
            // or the updater is refused.
            var oTempUpdate = await CRUD.CourierCustomerSelect(oTemp);

            // The key is built from the incoming EntryID, not from the reloaded row.
            OldData = oTemp.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(OldData)) OldData = "NULL";
            String ParametersHistory = "";
            ParametersHistory += global::A.OTWB.B(1492638) + OldData;

            // The key text gets the same five-character trim and GETDATE() replacement as in
            // Update.
            return await Utils.M(global::A.OTWB.B(1523817), ParametersHistory.Substring(5).Replace("'GETDATE()'", "GETDATE()"));
        }
        #endregion

        #region Select
        /// <summary>
        /// Returns the stored row only if exactly one row comes back for EntryID with an equal
        /// SysRowVersion. Otherwise it throws.
        /// </summary>
        public static async Task<CourierCustomer> CourierCustomerSelect(CourierCustomer oTemp)
        {
            List<CourierCustomer> found = await CRUD.CourierCustomer(oTemp.EntryID);
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            CourierCustomer current = found[0];
            if (current.SysRowVersion != oTemp.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Skipped when UpdatedBy or the stored CreatedBy is null, or when they match. Any
            // config row for the updater returns current immediately.
            if (oTemp.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != oTemp.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + oTemp.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0) return current;

                // Both session values, the creator's id and two literal "1" strings are joined
                // into one lookup text.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // A creator that is missing, inactive or deleted skips the pair check, and current
                // is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable rights = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + oTemp.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No table, no rows or a first cell equal to B(1534) throws.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }
        #endregion
        #endregion

        #region "SQL View Methods"

        //-------------------------------------------All
        #region Main Queries
        public static async Task<List<CourierCustomer>> CourierCustomer(int Param0)
        {
            // CourierCustomerSelect passes an EntryID here and requires exactly one row back. The
            // id is written in invariant form.
            return DTO.CourierCustomer(await Utils.V(global::A.OTWB.B(1523860) + Param0.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// KeyNumberic may be "null" in any letter case, or any text of up to 250 characters.
        /// Longer input throws before the query, and a null KeyNumberic throws at ToLower.
        /// KeyNumberic is wrapped by Utils.SingleQuotesExceptNull, while FieldName is joined as
        /// given.
        /// </summary>
        public static async Task<List<CourierCustomer>> UDC_FullName(String FieldName, String KeyNumberic)
        {
            if (KeyNumberic.ToLower() != "null" && KeyNumberic.Length > 250)
            {
                throw new Exception("Key characters search too long.");
            }
            return DTO.CourierCustomer(await Utils.V(global::A.OTWB.B(1524107) + FieldName + global::A.OTWB.B(1524257) + Utils.SingleQuotesExceptNull(KeyNumberic) + global::A.OTWB.B(1504343)));
        }

        //1 to 25
        public static async Task<List<CourierCustomer>> Top100()
        {
            // Uses an empty filter with Utils' default page number and page size.
            return DTO.CourierCustomer(await Utils.V(global::ErpWeb.Services.Models.CourierCustomer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<CourierCustomer>> CourierCustomer(String QueryWhere, int limite_inicial, int limite_final)
        {
            // limite_inicial and limite_final go to ALL as its paging pair.
            return DTO.CourierCustomer(await Utils.V(global::ErpWeb.Services.Models.CourierCustomer.ALL(QueryWhere, limite_inicial, limite_final)));
        }

        public static async Task<List<CourierCustomer>> CourierCustomer(String QueryWhere, String FieldName, int FieldValue, int limite_inicial, int limite_final)
        {
            // FieldName must pass IsColumnName before it is joined into the text, and FieldValue
            // is appended in invariant form.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.CourierCustomer(await Utils.V(global::ErpWeb.Services.Models.CourierCustomer.ALL(QueryWhere, limite_inicial, limite_final) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion
        #endregion
        #endregion

    }
}
