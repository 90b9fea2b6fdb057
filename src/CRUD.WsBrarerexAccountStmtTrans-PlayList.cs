/*
 * Reads WsBrarerexAccountStmtTrans rows and writes PlayList rows by building SQL text and handing
 * it to Utils helpers. Each read builds query text, mostly from
 * Models.WsBrarerexAccountStmtTrans.ALL, runs it through Utils.V and maps the reader with
 * DTO.WsBrarerexAccountStmtTrans. Execute first checks the format of its ten string arguments.
 * Create, Update and Delete each start with BusinessLogic.ValidateBeforePost for their CrudAction.
 * Update and Delete then await CRUD.UpdateNoAsync, and the statements go to Utils.I, Utils.K and
 * Utils.M respectively.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Read/Get the first page of records
        /// </summary>
        /// <returns>Multiple Records</returns>
        public async static Task<List<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTrans()
        {
            // Returns the first page with no condition, using the default page number and size
            // from Utils.
            SqlDataReader Dr = await Utils.V(Models.WsBrarerexAccountStmtTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsBrarerexAccountStmtTrans(Dr);
        }

        /// <summary>
        /// Read/Get all records conditionally
        /// </summary>
        /// <param name="pWhereCondition">Filter Condition</param>
        /// <param name="pFrom">Row Numeric Lower Limit</param>
        /// <param name="pTo">Row Numeric Upper Limit</param>
        /// <returns>Multiple Records</returns>
        public async static Task<List<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTrans(string pWhereCondition, int pFrom, int pTo)
        {
            // The condition and the row limits go straight to ALL with no checks here.
            SqlDataReader Dr = await Utils.V(Models.WsBrarerexAccountStmtTrans.ALL(pWhereCondition, pFrom, pTo));
            return DTO.WsBrarerexAccountStmtTrans(Dr);
        }

        /// <summary>
        /// Read/Get all records conditionally, with an additional column and value
        /// </summary>
        /// <param name="pWhereCondition">Filter Condition</param>
        /// <param name="pColumn">Column Name</param>
        /// <param name="pValue">Column Value</param>
        /// <param name="pFrom">Row Numeric Lower Limit</param>
        /// <param name="pTo">Row Numeric Upper Limit</param>
        /// <returns>Multiple Records</returns>
        public async static Task<List<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTrans(string pWhereCondition, string pColumn, int pValue, int pFrom, int pTo)
        {
            // pColumn and pValue are joined with nothing between them, so pColumn must carry its
            // own operator. For example, " AND Kind=" with 7 appends " AND Kind=7".
            SqlDataReader Dr = await Utils.V(Models.WsBrarerexAccountStmtTrans.ALL(pWhereCondition, pFrom, pTo) + "" + pColumn + "" + pValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBrarerexAccountStmtTrans(Dr);
        }

        /// <summary>
        /// Read/Get all records conditionally, with a trailing clause
        /// </summary>
        /// <param name="pWhereCondition">Filter Condition</param>
        /// <param name="pFrom">Row Numeric Lower Limit</param>
        /// <param name="pTo">Row Numeric Upper Limit</param>
        /// <param name="pSuffix">Clause appended to the query</param>
        /// <returns>Multiple Records</returns>
        public async static Task<List<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTrans(string pWhereCondition, int pFrom, int pTo, string pSuffix)
        {
            // pSuffix is appended verbatim, so IsFilterCondition must accept it or the call throws
            // before the query runs.
            if (!IsFilterCondition(pSuffix)) throw new Exception("Invalid filter");
            SqlDataReader Dr = await Utils.V(Models.WsBrarerexAccountStmtTrans.ALL(pWhereCondition, pFrom, pTo) + pSuffix);
            return DTO.WsBrarerexAccountStmtTrans(Dr);
        }

        /// <summary>
        /// Read/Get single record by a specific ID
        /// </summary>
        /// <param name="ID">Unique ID of the record</param>
        /// <returns>Single Record</returns>
        public async static Task<List<WsBrarerexAccountStmtTrans>> SingleRead(int ID)
        {
            // Reads from the view by RecordID instead of from a table by EntryID.
            SqlDataReader Dr = await Utils.V("SELECT A.* FROM jalreren_sky.WsBrarerexAccountStmtTransView A WHERE RecordID = " + ID.ToString());
            return DTO.WsBrarerexAccountStmtTrans(Dr);
        }

        /// <summary>
        /// Run the statement query with validated parameter values
        /// </summary>
        /// <returns>Multiple Records</returns>
        public async static Task<List<WsBrarerexAccountStmtTrans>> Execute(string pParam1, string pParam2, string pParam3, string pParam4, string pParam5, string pParam6, string pParam7, string pParam8, string pParam9, string pParam10)
        {
            // Only the format of the values is checked. The parsed results in IntValue and
            // DateValue are discarded, and the original strings are used. Each checked argument
            // must be non-null, and "null" in any letter case is accepted for it.
            int IntValue;
            DateTime DateValue;

            if (pParam1.ToLower() != "null" && !int.TryParse(pParam1, out IntValue)) throw new Exception("Parameter 1 must be a whole number.");
            // DateTime.TryParse uses the current culture, so which date strings pass depends on
            // the server's culture settings.
            if (pParam2.ToLower() != "null" && !DateTime.TryParse(pParam2, out DateValue)) throw new Exception("Parameter 2 must be a date.");
            if (pParam3.ToLower() != "null" && !DateTime.TryParse(pParam3, out DateValue)) throw new Exception("Parameter 3 must be a date.");
            if (pParam8.ToLower() != "null" && pParam8.Length > 50) throw new Exception("Parameter 8 is too long.");
            if (pParam9.ToLower() != "null" && pParam9.Length > 100) throw new Exception("Parameter 9 is too long.");
            if (pParam10.ToLower() != "null" && !int.TryParse(pParam10, out IntValue)) throw new Exception("Parameter 10 must be a whole number.");

            // The ten arguments are joined in order with no separators. Only pParam8 and pParam9
            // go through Utils.SingleQuotesExceptNull; the others appear exactly as passed.
            SqlDataReader Dr = await Utils.V("" + pParam1 + "" + pParam2 + "" + pParam3 + "" + pParam4 + "" + pParam5 + "" + pParam6 + "" + pParam7
                + "" + Utils.SingleQuotesExceptNull(pParam8) + "" + Utils.SingleQuotesExceptNull(pParam9) + "" + pParam10 + "");
            return DTO.WsBrarerexAccountStmtTrans(Dr);
        }

        /// <summary>
        /// Create a new record
        /// </summary>
        /// <param name="Table">New record object</param>
        /// <returns>Created record.</returns>
        public async static Task<List<PlayList>> Create(PlayList Table)
        {
            // Validation runs first, so a rejected record never reaches the insert.
            await BusinessLogic.ValidateBeforePost(Table, Utils.CrudAction.Create);

            // Four lists grow field by field: Columns and Values for the insert, Updates as a SET
            // list, and NameValuePairs as the match condition. Each piece starts with ", " or "
            // AND ", which Substring(2) or Substring(5) later removes from the front.
            string Columns = "", NameValuePairs = "", Original = "", Values = "", Updates = "";

            Original = Utils.valNull(Table.PlayListName);  // PlayListName
            // Only PlayListName and GarvaliaDeviceFK enter NameValuePairs, so the match condition
            // uses just these two fields.
            NameValuePairs = NameValuePairs + " AND PlayListName=" + Original;
            Values = Values + ", " + Original;
            Columns += ", PlayListName";
            Updates = Updates + ", PlayListName=" + Original;

            Original = Utils.valNull(Table.GarvaliaDeviceFK.ToString(), true);  // GarvaliaDeviceFK
            NameValuePairs = NameValuePairs + " AND GarvaliaDeviceFK=" + Original;
            Values = Values + ", " + Original;
            Columns += ", GarvaliaDeviceFK";
            Updates = Updates + ", GarvaliaDeviceFK=" + Original;

            Original = Utils.valNull(Table.CreatedBy.ToString(), true);  // CreatedBy
            Values = Values + ", " + Original;
            Columns += ", CreatedBy";
            Updates = Updates + ", CreatedBy= " + Original;

            Original = Utils.valNull(Utils.ToDateString(Table.CreatedOn));  // CreatedOn
            Values = Values + ", " + Original;
            Columns += ", CreatedOn";
            Updates = Updates + ", CreatedOn= " + Original;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0, whatever the
            // incoming object holds.
            Original = "NULL";  // UpdatedBy
            Values = Values + ", " + Original;
            Columns += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy= " + Original;

            Original = "NULL";  // UpdatedOn
            Values = Values + ", " + Original;
            Columns += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn= " + Original;

            Original = "0";  // IsDeleted
            Values = Values + ", " + Original;
            Columns += ", IsDeleted";
            Updates = Updates + ", IsDeleted= " + Original;

            // For example, ", PlayListName, GarvaliaDeviceFK, ..." becomes "PlayListName,
            // GarvaliaDeviceFK, ...", and " AND PlayListName=... AND GarvaliaDeviceFK=..." loses
            // its first " AND ".
            SqlDataReader Dr = await Utils.I(Models.PlayList.TableSource, Columns.Substring(2), Values.Substring(2), Updates.Substring(2), NameValuePairs.Substring(5));
            return DTO.PlayList(Dr);
        }

        /// <summary>
        /// Update a record
        /// </summary>
        /// <param name="Table">Record with modified values</param>
        /// <returns>Updated record.</returns>
        public async static Task<List<PlayList>> Update(PlayList Table)
        {
            await BusinessLogic.ValidateBeforePost(Table, Utils.CrudAction.Edit);

            string Updates = "", Original, Modified, NameValuePairs = "";
            Original = Modified = NameValuePairs = "";

            // The stored copy is used to detect which fields have changed.
            PlayList OldTable = (await CRUD.UpdateNoAsync(Table));

            Original = Utils.valNull(Table.EntryID.ToString(), true);
            NameValuePairs = NameValuePairs + " AND EntryID=" + Original;

            // Original holds the incoming value and Modified holds the stored one. Each field is
            // added to the SET list only when the two valNull forms differ. CreatedBy and
            // CreatedOn are never compared, so this method does not change them.
            Original = valNull(Table.PlayListName);
            Modified = valNull(OldTable.PlayListName);  // PlayListName
            if (Original != Modified) Updates = Updates + ", PlayListName=" + Original;

            Original = valNull(Table.GarvaliaDeviceFK.ToString(), true);
            Modified = valNull(OldTable.GarvaliaDeviceFK.ToString(), true);  // GarvaliaDeviceFK
            if (Original != Modified) Updates = Updates + ", GarvaliaDeviceFK=" + Original;

            Original = Utils.valNull(Table.UpdatedBy.ToString(), true);
            Modified = Utils.valNull(OldTable.UpdatedBy.ToString(), true);  // UpdatedBy
            if (Original != Modified) Updates = Updates + ", UpdatedBy= " + Original;

            Original = Utils.valNull(Utils.ToDateString(Table.UpdatedOn));
            Modified = Utils.valNull(Utils.ToDateString(OldTable.UpdatedOn));  // UpdatedOn
            if (Original != Modified) Updates = Updates + ", UpdatedOn= " + Original;

            Original = Utils.valNull(Table.IsDeleted.ToString(), true);
            Modified = Utils.valNull(OldTable.IsDeleted.ToString(), true);  // IsDeleted
            if (Original != Modified) Updates = Updates + ", IsDeleted= " + Original;

            // When nothing has changed, the method returns null without touching the database.
            if (Updates == "") return null;

            // " AND EntryID=5" becomes EntryID=5 after Substring(5). Utils.K then receives the
            // table, the SET list and this key condition.
            SqlDataReader Dr = await Utils.K(Models.PlayList.TableSource, Updates.Substring(2), NameValuePairs.Substring(5).Replace(" AND ", ""));
            return DTO.PlayList(Dr);
        }

        /// <summary>
        /// Delete/Remove a record
        /// </summary>
        /// <param name="Table">Record to remove</param>
        /// <returns>Number of records affected.</returns>
        public async static Task<int> Delete(PlayList Table)
        {
            // Delete validation runs before anything is read.
            await BusinessLogic.ValidateBeforePost(Table, Utils.CrudAction.Delete);

            string PrimaryKeyPairs;

            // Any exception from CRUD.UpdateNoAsync stops the delete before Utils.M runs.
            PlayList Table2 = (await CRUD.UpdateNoAsync(Table));

            PrimaryKeyPairs = Table.EntryID.ToString();
            if (string.IsNullOrEmpty(PrimaryKeyPairs)) PrimaryKeyPairs = "NULL";

            // Deletes by EntryID alone, for example EntryID=5, and returns the integer result of
            // Utils.M.
            return await Utils.M(Models.PlayList.TableSource, ("EntryID=" + PrimaryKeyPairs).Replace(" AND ", ""));
        }
    }
}
