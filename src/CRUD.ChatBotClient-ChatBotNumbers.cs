/*
 * Deletes, looks up, searches and inserts ChatBotClient and ChatBotNumbers rows by building SQL
 * text and mapping results through the DTO helpers. DELETE first validates the model and passes it
 * through CurrentChatBotClient. That method reloads the stored row, enforces its row version and
 * an ownership rule based on Config and UserData, and throws if any check fails; only then is the
 * EntryID condition built. Lookups go by id, by phrase, or by paged name search through
 * ChatBotClient.ALL, where any extra filter text must pass IsFilterCondition. INSERT builds
 * parallel field, value and name=value lists for ChatBotNumbers and hands them to MyCode.Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The awaited validation and the CurrentChatBotClient call both throw on failure, so a
        /// stale version or refused ownership stops the delete before the condition is built. The
        /// condition is then trimmed to the bare EntryID test. For EntryID 42, '  FROM
        /// ChatBotClient WHERE EntryID = 42' loses its two leading spaces through Substring(2) and
        /// its table prefix through Replace, leaving 'EntryID = 42'.
        /// </summary>
        public static async Task<int> DELETE(ChatBotClient pChatBotClient)
        {
            await BusinessLogic.ValidateBeforePost(pChatBotClient, MyCode.Utils.CrudAction.Delete);

            string vExceptionFieldName = "";
            string vWHERE = "";

            ChatBotClient vChatBotClient = await CRUD.CurrentChatBotClient(pChatBotClient);
            vExceptionFieldName = pChatBotClient.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vExceptionFieldName)) vExceptionFieldName = "0";
            vWHERE = vWHERE + "  FROM " + "ChatBotClient"
                    + " WHERE EntryID = " + vExceptionFieldName;

            return await MyCode.Utils.M(global::A.OTWB.B(1841641), vWHERE.Substring(2).Replace("FROM ChatBotClient WHERE ", ""));
        }

        /// <summary>
        /// Returns the stored ChatBotClient row when the caller may change it. The id lookup must
        /// yield exactly one row and its SysRowVersion must equal the incoming one; otherwise an
        /// exception is thrown.
        /// </summary>
        public static async Task<ChatBotClient> CurrentChatBotClient(ChatBotClient pChatBotClient)
        {
            List<ChatBotClient> vList = await CRUD.ChatBotClient(pChatBotClient.EntryID);

            if (vList == null || vList.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            ChatBotClient vChatBotClient = vList[0];
            if (vChatBotClient.SysRowVersion != pChatBotClient.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));


            // Ownership is checked only when both UpdatedBy and the stored CreatedBy are set and
            // differ; otherwise the stored row is returned at once.
            if (pChatBotClient.UpdatedBy.HasValue && vChatBotClient.CreatedBy.HasValue &&
                vChatBotClient.CreatedBy.Value != pChatBotClient.UpdatedBy.Value)
            {
                List<Config> vConfigList = await DTO.Config(global::A.OTWB.B(14533) + pChatBotClient.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updater allows the change without looking at the
                // creator.
                if (vConfigList != null && vConfigList.Count > 0) return vChatBotClient;

                // The creator's UserData entry is fetched with the session's user id and session
                // id, falling back to 0 when the session lacks them, and with a page number and
                // size of 1.
                List<UserData> vUserDataList = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + global::A.OTWB.B(393186) + vChatBotClient.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted creator triggers the check below. A missing, inactive
                // or deleted creator lets the change through.
                if (vUserDataList != null && vUserDataList.Count > 0 && vUserDataList[0].IsActive && !vUserDataList[0].IsDeleted)
                {
                    DataTable vDataTable = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + pChatBotClient.UpdatedBy.Value.ToString() + ", " + vChatBotClient.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The change is refused when the table read for the updater and creator ids is
                    // empty or its first cell reads 0.
                    if (vDataTable == null || vDataTable.Rows.Count == 0 || vDataTable.Rows[0][0].ToString() == "0")
                        throw new Exception("Someone else under your account has not authorize you to modify the record");
                    vDataTable = null;
                }
                vConfigList = null;
                vUserDataList = null;
            }
            return vChatBotClient;
        }

        public static async Task<List<ChatBotClient>> ChatBotClient()
        {
            // Uses an empty phrase with the default page number and page size.
            System.Data.SqlClient.SqlDataReader vSqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.ChatBotClient.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.ChatBotClient(vSqlDataReader);
        }

        public static async Task<List<ChatBotClient>> ChatBotClient(int pCHATBOTCLIENTID)
        {
            // The id is formatted with the invariant culture, so 1234 is appended as 1234 with no
            // group separator.
            System.Data.SqlClient.SqlDataReader vSqlDataReader = await MyCode.Utils.V(global::A.OTWB.B(1841680) + pCHATBOTCLIENTID.ToString(CultureInfo.InvariantCulture));
            return DTO.ChatBotClient(vSqlDataReader);
        }

        public static async Task<List<ChatBotClient>> Find(string phrase)
        {
            // Any phrase longer than 50 characters is rejected, and a null phrase throws from
            // ToLower.
            if (phrase.ToLower() != "0" && phrase.Length > 50)
            {
                throw new Exception(global::A.OTWB.B(1841747));
            }
            // The phrase goes through SingleQuotesExceptNull before it is appended.
            System.Data.SqlClient.SqlDataReader vSqlDataReader = await MyCode.Utils.V(global::A.OTWB.B(1841858) + MyCode.Utils.SingleQuotesExceptNull(phrase));
            return DTO.ChatBotClient(vSqlDataReader);
        }

        public static async Task<List<ChatBotClient>> FindByName(string CHATBOTCLIENTNAMEPHRASE, int pCurrentPage, int pPageSize)
        {
            // ChatBotClient.ALL receives the phrase, current page and page size in that order.
            System.Data.SqlClient.SqlDataReader vSqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.ChatBotClient.ALL(CHATBOTCLIENTNAMEPHRASE, pCurrentPage, pPageSize));
            return DTO.ChatBotClient(vSqlDataReader);
        }

        public static async Task<List<ChatBotClient>> FindByName(string CHATBOTCLIENTNAMEPHRASE, string CHATBOTCLIENTNAMESTART, int CHATBOTCLIENTNAMEEND, int pCurrentPage, int pPageSize)
        {
            // The start text must pass IsFilterCondition before it is placed into the query. The
            // end value is appended as an invariant integer.
            if (!IsFilterCondition(CHATBOTCLIENTNAMESTART)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader vSqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.ChatBotClient.ALL(CHATBOTCLIENTNAMEPHRASE, pCurrentPage, pPageSize) + global::A.OTWB.B(1493668) + CHATBOTCLIENTNAMESTART + global::A.OTWB.B(1493675) + CHATBOTCLIENTNAMEEND.ToString(CultureInfo.InvariantCulture));
            return DTO.ChatBotClient(vSqlDataReader);
        }

        public static async Task<List<ChatBotClient>> FindByName(string CHATBOTCLIENTNAMEPHRASE, int pCurrentPage, int pPageSize, string pCondition)
        {
            // pCondition is appended directly after the ALL text once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(pCondition)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader vSqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.ChatBotClient.ALL(CHATBOTCLIENTNAMEPHRASE, pCurrentPage, pPageSize) + pCondition);
            return DTO.ChatBotClient(vSqlDataReader);
        }

        public static async Task<List<ChatBotNumbers>> INSERT(ChatBotNumbers pChatBotNumbers)
        {
            // Validation for the Create action runs first. Each column then adds its value to
            // vValues, its name to vFields and a 'name = value' pair to vValuesF, each with a
            // leading ', '. Substring(2) later removes that prefix, so ', ChatBotClientFK,
            // ReceivingNumber' becomes 'ChatBotClientFK, ReceivingNumber'. Only ReceivingNumber
            // and DeviceID also feed vValuesNF.
            await BusinessLogic.ValidateBeforePost(pChatBotNumbers, MyCode.Utils.CrudAction.Create);

            string vFields = "";
            string vValues = "";
            string vValuesF = "";
            string vValuesNF = "";

            string vValue;

            vValue = MyCode.Utils.valNull(pChatBotNumbers.ChatBotClientFK.ToString(CultureInfo.InvariantCulture), true);
            vValues = vValues + ", "+ vValue;
            vFields = vFields + ", " + "ChatBotClientFK";
            vValuesF = vValuesF + ", " +"ChatBotClientFK = " + vValue;
            // A null ReceivingNumber becomes an empty string before valNull is applied.
            vValue = MyCode.Utils.valNull(pChatBotNumbers.ReceivingNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vValuesNF = vValuesNF + global::A.OTWB.B(1841977) + vValue;
            vValues = vValues + ", "+ vValue;
            vFields = vFields + ", "+"ReceivingNumber";
            vValuesF = vValuesF + ", "+"ReceivingNumber = " + vValue;
            vValue = MyCode.Utils.valNull(pChatBotNumbers.CreatedBy.ToString(), true);
            vValues = vValues + ", "+ vValue;
            vFields = vFields + ", "+"CreatedBy";
            vValuesF = vValuesF + ", "+"CreatedBy = " + vValue;
            vValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pChatBotNumbers.CreatedOn));
            vValues = vValues + ", "+vValue;
            vFields = vFields + ", "+"CreatedOn";
            vValuesF = vValuesF + ", "+"CreatedOn = " + vValue;
            // DeletedBy and DeletedOn are always inserted as 0 and IsEditable as 1, whatever the
            // model holds.
            vValue = "0";
            vValues = vValues + ", "+vValue;
            vFields = vFields + ", "+"DeletedBy";
            vValuesF = vValuesF + ", "+"DeletedBy = " + vValue;
            vValue = "0";
            vValues = vValues + ", "+vValue;
            vFields = vFields + ", "+"DeletedOn";
            vValuesF = vValuesF + ", "+"DeletedOn = " + vValue;
            vValue = "1";
            vValues = vValues + ", "+vValue;
            vFields = vFields + ", "+"IsEditable";
            vValuesF = vValuesF + ", "+"IsEditable = " + vValue;
            vValue = MyCode.Utils.valNull(pChatBotNumbers.DeviceID);
            vValuesNF = vValuesNF + global::A.OTWB.B(1842100) + vValue;
            vValues = vValues + ", " + vValue;
            vFields = vFields + ", " + "DeviceID";
            vValuesF = vValuesF + ", " + "DeviceID = " + vValue;

            // The table name and the trimmed lists are passed to MyCode.Utils.I, and its reader is
            // mapped by DTO.ChatBotNumbers into the returned list.
            System.Data.SqlClient.SqlDataReader vSqlDataReader = await MyCode.Utils.I("ChatBotNumbers", vFields.Substring(2), vValues.Substring(2), vValuesF.Substring(2), vValuesNF.Substring(5).Replace("FROM ChatBotClient", "ChatBotClient"));
            return DTO.ChatBotNumbers(vSqlDataReader);

        }

    }
}
