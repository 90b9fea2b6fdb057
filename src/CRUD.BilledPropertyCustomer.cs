/*
 * Reads and writes BilledPropertyCustomer rows through the V_S999Customer source, as members of
 * the partial CRUD class. Each read builds SELECT text, awaits Utils.V with it and passes the
 * SqlDataReader to DTO.BilledPropertyCustomer to build the list. Update and delete share a fixed
 * order: BusinessLogic.ValidateBeforePost runs first, then BilledPropertyCustomerOriginal reloads
 * the stored row and may throw, and only then is an EntryID-keyed WHERE text built. Update
 * compares stored and submitted values field by field and sends only the columns that differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first default page with no condition, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault in BilledPropertyCustomer.ALL.
        /// </summary>
        public static async Task<List<BilledPropertyCustomer>> S999Customer()
        {
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BilledPropertyCustomer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BilledPropertyCustomer(Dr);
        }
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomer(int EntryID)
        {
            // The id is formatted with the invariant culture, so the query text does not depend on
            // the thread's culture. The result is a list; BilledPropertyCustomerOriginal treats
            // anything other than exactly one row as an error.
            SqlDataReader Dr = await Utils.V(@"SELECT " +
                "EntryID " +
                ",BillPropertyFK " +
                ",CustomerFK " +
                ",DateStarted " +
                ",DateStopped " +
                ",AddedOn " +
                ",AddedBy " +
                ",UpdatedOn " +
                ",UpdatedBy " +
                "FROM V_S999Customer WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledPropertyCustomer(Dr);
        }
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomer(string BilledPropertyFK, string CustomerFK, string DateStarted)
        {
            // Each argument must either equal Constants.NULL after lower-casing or parse as an int
            // or a date, otherwise it throws before any query runs. A null argument throws
            // NullReferenceException from ToLower.
            if (!BilledPropertyFK.ToLower().Equals(Constants.NULL) && int.TryParse(BilledPropertyFK, out _) == false) throw new Exception("CRUD: BilledPropertyFK passed is not valid");
            if (!CustomerFK.ToLower().Equals(Constants.NULL) && int.TryParse(CustomerFK, out _) == false) throw new Exception("CRUD: BilledPropertyCustomer() -> Customer key is not valid");
            if (!DateStarted.ToLower().Equals(Constants.NULL) && DateTime.TryParse(DateStarted, out DateTime dateResult) == false) throw new Exception("CRUD: BilledPropertyCustomer() -> Start date is Invalid");
            // The two keys are inserted unquoted and DateStarted inside single quotes, in exactly
            // the text the caller passed.
            SqlDataReader Dr = await Utils.V(@"SELECT " +
                " A.EntryID " +
                ",A.BillPropertyFK " +
                ",A.CustomerFK " +
                ",A.DateStarted " +
                ",A.DateStopped " +
                ",A.AddedOn " +
                ",A.AddedBy " +
                ",A.UpdatedOn " +
                ",A.UpdatedBy " +
                "FROM V_S999Customer AS A WHERE " +
                " A.BillPropertyFK=" + BilledPropertyFK +
                " AND A.CustomerFK=" + CustomerFK +
                " AND A.DateStarted='" + DateStarted + "'");
            return DTO.BilledPropertyCustomer(Dr);
        }
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomer(string Condition, int PageNumber, int PageSize)
        {
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BilledPropertyCustomer.ALL(Condition, PageNumber, PageSize));
            return DTO.BilledPropertyCustomer(Dr);
        }
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomer(string Condition, string Field, int Value, int PageNumber, int PageSize)
        {
            // Two StringTable fragments surround Field, and Value is appended with invariant
            // formatting after the text from ALL.
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BilledPropertyCustomer.ALL(Condition, PageNumber, PageSize) + StringTable.Get(1493668) + Field + StringTable.Get(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledPropertyCustomer(Dr);
        }
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomer(string Condition, int PageNumber, int PageSize, string Suffix)
        {
            // Suffix is appended verbatim after the ALL text, so it must pass IsFilterCondition,
            // otherwise "Invalid filter" is thrown.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BilledPropertyCustomer.ALL(Condition, PageNumber, PageSize) + Suffix);
            return DTO.BilledPropertyCustomer(Dr);
        }
        /// <summary>
        /// Reloads the row by EntryID and throws unless exactly one row comes back, then throws if
        /// SysRowVersion differs from the caller's copy. When UpdatedBy and CreatedBy both have
        /// values and differ, a Config lookup for the updater runs first. Any returned row ends the
        /// check early. Otherwise a UserData lookup runs with the session ids and the creator. If
        /// its first user is active and not deleted, a DataTable query on updater and creator must
        /// return a first cell other than StringTable.Get(1534). An empty or inactive user list
        /// lets the call pass.
        /// </summary>
        private static async Task<BilledPropertyCustomer> BilledPropertyCustomerOriginal(BilledPropertyCustomer BilledPropertyCustomer)
        {
            List<BilledPropertyCustomer> Records = await CRUD.BilledPropertyCustomer(BilledPropertyCustomer.EntryID);
            if (Records == null || Records.Count != 1) throw new Exception(StringTable.Get(1492669));
            BilledPropertyCustomer OrigRec = Records[0];
            if (OrigRec.SysRowVersion != BilledPropertyCustomer.SysRowVersion) throw new Exception(StringTable.Get(1492740));
            if (BilledPropertyCustomer.UpdatedBy.HasValue && OrigRec.CreatedBy.HasValue && OrigRec.CreatedBy.Value != BilledPropertyCustomer.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(StringTable.Get(14533) + BilledPropertyCustomer.UpdatedBy.Value.ToString() + StringTable.Get(14705));
                if (Configs != null && Configs.Count > 0) return OrigRec;
                List<UserData> Users = await DTO.UserData(StringTable.Get(393123) + Utils.GetSessionValue(Sessions.UserEntryID, Constants.NULL) + StringTable.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, Constants.NULL) + StringTable.Get(393186) + OrigRec.CreatedBy.Value.ToString() + StringTable.Get(16452) + 1.ToString() + StringTable.Get(16477) + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Dt = await Utils.GetDTAsync(StringTable.Get(1492892) + BilledPropertyCustomer.UpdatedBy.Value.ToString() + StringTable.Get(2226) + OrigRec.CreatedBy.Value.ToString() + StringTable.Get(1492969), false, "", "");
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == StringTable.Get(1534)) throw new Exception(StringTable.Get(1492988));
                }
            }
            return OrigRec;
        }
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomerUpdate(BilledPropertyCustomer BilledPropertyCustomer)
        {
            ///computation and validation
            await BusinessLogic.ValidateBeforePost(BilledPropertyCustomer, Utils.CrudAction.Edit);
            ///method
            string strChg = "";
            string strWhr = "";
            string original = "";
            string modified = "";
            // This call must stay after validation and before any comparison, because its
            // exceptions are what stop a conflicting write.
            BilledPropertyCustomer OrigRec = await BilledPropertyCustomerOriginal(BilledPropertyCustomer);
            modified = Utils.valNull(BilledPropertyCustomer.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // strWhr starts with Constants.ResponseAppendText, and Substring(5) later removes its
            // first five characters.
            strWhr = strWhr + Constants.ResponseAppendText + "EntryID=" + modified;
            //BilledPropertyFK
            if ((original = Utils.valNull(OrigRec.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true)) != (modified = Utils.valNull(BilledPropertyCustomer.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true))) strChg += StringTable.Get(1564829) + modified;
            //CustomerFK
            if ((original = Utils.valNull(OrigRec.CustomerFK.ToString(CultureInfo.InvariantCulture), true)) != (modified = Utils.valNull(BilledPropertyCustomer.CustomerFK.ToString(CultureInfo.InvariantCulture), true))) strChg += StringTable.Get(1498208) + modified;
            //DateStarted
            if ((original = Utils.valNull(Utils.ToDateString(OrigRec.DateStarted))) != (modified = Utils.valNull(Utils.ToDateString(BilledPropertyCustomer.DateStarted)))) strChg += StringTable.Get(1494610) + modified;
            //DateStopped
            if ((original = Utils.valNull(Utils.ToDateString(OrigRec.DateStopped))) != (modified = Utils.valNull(Utils.ToDateString(BilledPropertyCustomer.DateStopped)))) strChg += StringTable.Get(1494709) + modified;
            //UpdatedBy
            if ((original = Utils.valNull(OrigRec.UpdatedBy.ToString(), true)) != (modified = Utils.valNull(BilledPropertyCustomer.UpdatedBy.ToString(), true))) strChg += StringTable.Get(1492412) + modified;
            //UpdatedOn
            if ((original = Utils.valNull(Utils.ToDateString(OrigRec.UpdatedOn))) != (modified = Utils.valNull(Utils.ToDateString(BilledPropertyCustomer.UpdatedOn)))) strChg += StringTable.Get(1492464) + modified;
            //IsDeleted
            if ((original = Utils.valNull(OrigRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) != (modified = Utils.valNull(BilledPropertyCustomer.IsDeleted.ToString(CultureInfo.InvariantCulture), true))) strChg += StringTable.Get(1492516) + modified;
            // Each field check above assigns original and modified inside the condition and
            // appends a StringTable fragment plus the new value only when the two valNull texts
            // differ. For example, if only CustomerFK goes from 5 to 7, strChg holds just the
            // CustomerFK fragment followed by the formatted 7.
            if (strChg.Equals(""))
            {
                // Returns null rather than an empty list, so callers must handle null when nothing
                // changed.
                return null; //nothing has changed
            }
            // Substring(2) removes the first two characters of the change list, and the remaining
            // ResponseAppendText markers in the WHERE text are swapped for Constants.ApiCallText2.
            SqlDataReader Dr = await Utils.K(DBTables.V_S999Customer, strChg.Substring(2), strWhr.Substring(5).Replace(Constants.ResponseAppendText, Constants.ApiCallText2));
            return DTO.BilledPropertyCustomer(Dr);
        }
        public static async Task<int> BilledPropertyCustomerDelete(BilledPropertyCustomer BilledPropertyCustomer)
        {
            ///computation and validation
            await BusinessLogic.ValidateBeforePost(BilledPropertyCustomer, Utils.CrudAction.Delete);
            ///method
            string strWhr = "";
            // OrigRec is not read afterwards; the call is made for its row-count, row-version and
            // hierarchy checks.
            BilledPropertyCustomer OrigRec = await BilledPropertyCustomerOriginal(BilledPropertyCustomer);
            string modified;
            modified = BilledPropertyCustomer.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(modified)) modified = Constants.NULL;
            strWhr = strWhr + Constants.ResponseAppendText + "EntryID=" + modified;
            // Returns the integer that Utils.M gives for the table name and EntryID condition.
            return await Utils.M(DBTables.V_S999Customer, strWhr.Substring(5).Replace(Constants.ResponseAppendText, Constants.ApiCallText2));
        }
    }
}
