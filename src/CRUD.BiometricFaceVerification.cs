/*
 * Deletes and reads BiometricFaceVerification rows using SQL text built by concatenation. The
 * delete path validates through BusinessLogic and then calls PreviousBiometricFaceVerification,
 * which reloads the row by key and enforces the row-version match and the rule on editing another
 * user's record. Only after those checks does it pass the delete text to MyCode.Utils.M. Each read
 * overload builds a query, awaits MyCode.Utils.V and converts the reader with
 * DTO.BiometricFaceVerification; the overloads differ in how they check their arguments before
 * concatenating them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using static System.Convert;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the integer that MyCode.Utils.M yields. A failed validation or concurrency check
        /// throws before that call.
        /// </summary>
        public async static System.Threading.Tasks.Task<int> BiometricFaceVerification(BiometricFaceVerification Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Delete);
            string UI1 = "";
            string UI2 = "";
            // Runs the concurrency and ownership checks, which throw on failure, so the lines
            // below are reached only when they pass.
            BiometricFaceVerification PreviousData = await PreviousBiometricFaceVerification(Data);
            UI2 += Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (UI2 == "") UI2 = "";
            UI1 += "1 from BiometricFaceVerification where " + UI2;
            return await MyCode.Utils.M("AllowDBActions", UI1.Substring(5).Replace("delete from Document", "delete Document"));
        }
        /// <summary>
        /// Reloads the record by EntryID and throws MsgUpdateCheckError unless exactly one row
        /// exists, then MsgDBVersionConflict when SysRowVersion differs.
        /// </summary>
        private async static System.Threading.Tasks.Task<BiometricFaceVerification> PreviousBiometricFaceVerification(BiometricFaceVerification Data)
        {
            List<BiometricFaceVerification> UIL1 = await BiometricFaceVerification(Data.EntryID);
            if (UIL1 == null || UIL1.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            BiometricFaceVerification UIV3 = UIL1[0];
            if (UIV3.SysRowVersion != Data.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            // The other-user rule applies only when both ids are present and differ; for example,
            // UpdatedBy 7 on a record with CreatedBy 7 skips it.
            if (Data.UpdatedBy.HasValue && UIV3.CreatedBy.HasValue && UIV3.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // Asks fnConfig for the ALLOW-POST-OTHER-USER-RECORDS setting for the updater. Any
                // returned row lets the edit through without the hierarchy check.
                List<Config> UIL2 = await DTO.Config("Select dbo.fnConfig(" + Data.UpdatedBy.Value.ToString() + " ,'ALLOW-POST-OTHER-USER-RECORDS','')");
                if (UIL2 == null || UIL2.Count == 0)
                {
                    // fnUserData gets the session's user entry and session id, the creator's id
                    // and two literal 1s. Only an active, undeleted first row continues to the
                    // position check.
                    List<UserData> UIL3 = await DTO.UserData("Select * From fnUserData(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " + UIV3.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString() + ")");
                    if (UIL3 != null && UIL3.Count > 0 && UIL3[0].IsActive && !UIL3[0].IsDeleted)
                    {
                        // Looks for an hrmPosition row for the updater whose parent position is
                        // the creator's position in hrpPersonnel.
                        DataTable UIL4 = await MyCode.Utils.GetDTAsync("Select cast(1 as bit) From hrmPosition Where `EntryID` = " + Data.UpdatedBy.Value.ToString() + " and `ParentPositionEntryID` = (Select `PositionEntryID` From hrpPersonnel Where `EntryID` = " + UIV3.CreatedBy.Value.ToString() + ")");
                        // Throws NoRightToEditOthersRecord when nothing comes back or the first
                        // cell equals Constants.TrueString.
                        if (UIL4 == null || UIL4.Rows.Count == 0 || UIL4.Rows[0][0].ToString() == Constants.TrueString) throw new Exception(Msgs.NoRightToEditOthersRecord);
                        UIL4 = null;
                    }
                    UIL3 = null;
                }
                UIL2 = null;
            }
            // Returns the row as loaded from the database, not the caller's data.
            return UIV3;
        }
        /// <summary>
        /// A private lookup by key used by the concurrency check. The invariant culture keeps the
        /// number free of locale formatting.
        /// </summary>
        private async static System.Threading.Tasks.Task<List<BiometricFaceVerification>> BiometricFaceVerification(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader UIR1 = await MyCode.Utils.V("Select * From BiometricFaceVerification Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<BiometricFaceVerification> UIL1 = DTO.BiometricFaceVerification(UIR1);
            return UIL1;
        }
        public async static System.Threading.Tasks.Task<List<BiometricFaceVerification>> BiometricFaceVerification()
        {
            // The default page number and size with an empty first argument give the first page of
            // the listing.
            System.Data.SqlClient.SqlDataReader UIR1 = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceVerification.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<BiometricFaceVerification> UIL1 = DTO.BiometricFaceVerification(UIR1);
            return UIL1;
        }
        public async static System.Threading.Tasks.Task<List<BiometricFaceVerification>> BiometricFaceVerification(string CustomAccessLevel, int CustomAccessingPersonnelEntryID, int ConfidentialityLevel)
        {
            System.Data.SqlClient.SqlDataReader UIR1 = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceVerification.ALL(CustomAccessLevel, CustomAccessingPersonnelEntryID, ConfidentialityLevel));
            List<BiometricFaceVerification> UIL1 = DTO.BiometricFaceVerification(UIR1);
            return UIL1;
        }
        public async static System.Threading.Tasks.Task<List<BiometricFaceVerification>> BiometricFaceVerification(string CustomAccessLevel, string FieldName, int FieldValue, int CustomAccessingPersonnelEntryID, int ConfidentialityLevel)
        {
            // FieldName is inserted unquoted as a BiometricFaceVerification column, so
            // IsColumnName has to accept it first.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            System.Data.SqlClient.SqlDataReader UIR1 = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceVerification.ALL(CustomAccessLevel, CustomAccessingPersonnelEntryID, ConfidentialityLevel) + " and BiometricFaceVerification." + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            List<BiometricFaceVerification> UIL1 = DTO.BiometricFaceVerification(UIR1);
            return UIL1;
        }
        /// <summary>
        /// Each of the four texts may be empty. Otherwise it must parse as an int, or as a DateTime
        /// for CustomStartDateTime, or an exception names the bad argument. For example, "12"
        /// passes and "12a" throws.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<BiometricFaceVerification>> BiometricFaceVerification(string CustomRowCount, string CustomOrderByCode, string CustomStartDateTime, string CustomEndUserEntryID)
        {
            if (CustomRowCount.ToLower() != "")
            {
                if (!int.TryParse(CustomRowCount, out int IntegerValue)) throw new Exception("CustomRowCount is not a valid value for integer number");
            }
            if (CustomOrderByCode.ToLower() != "")
            {
                if (!int.TryParse(CustomOrderByCode, out int IntegerValue)) throw new Exception("CustomOrderByCode is not a valid value for integer number");
            }
            if (CustomStartDateTime.ToLower() != "")
            {
                if (!DateTime.TryParse(CustomStartDateTime, out DateTime DateValue)) throw new Exception("CustomStartDateTime is not a valid date");
            }
            if (CustomEndUserEntryID.ToLower() != "")
            {
                if (!int.TryParse(CustomEndUserEntryID, out int IntegerValue)) throw new Exception("CustomEndUserEntryID is not a valid value for integer number");
            }
            // The stored procedure BiometricFaceVerification_SEL receives the four texts unquoted,
            // comma-separated, in the order given.
            System.Data.SqlClient.SqlDataReader UIR1 = await MyCode.Utils.V("exec BiometricFaceVerification_SEL " + CustomRowCount + ", " + CustomOrderByCode + ", " + CustomStartDateTime + ", " + CustomEndUserEntryID + ";");
            List<BiometricFaceVerification> UIL1 = DTO.BiometricFaceVerification(UIR1);
            return UIL1;
        }
        public async static System.Threading.Tasks.Task<List<BiometricFaceVerification>> BiometricFaceVerification(string CustomAccessLevel, int CustomAccessingPersonnelEntryID, int ConfidentialityLevel, string CustomSpecificDetails)
        {
            // CustomSpecificDetails is appended directly after the query from ALL, so
            // IsFilterCondition has to accept it. A rejected text throws before any query runs.
            if (!IsFilterCondition(CustomSpecificDetails)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader UIR1 = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceVerification.ALL(CustomAccessLevel, CustomAccessingPersonnelEntryID, ConfidentialityLevel) + CustomSpecificDetails);
            List<BiometricFaceVerification> UIL1 = DTO.BiometricFaceVerification(UIR1);
            return UIL1;
        }
    }
}
