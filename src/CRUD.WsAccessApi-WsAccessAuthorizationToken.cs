/*
 * Reads WsAccessApi records through several SQL-building overloads, checks that a record may be
 * updated, and inserts WsAccessAuthorizationToken rows. Each read sends text to Utils.V and maps
 * the result with DTO.WsAccessApi. The update check reuses the EntryID overload and expects
 * exactly one row back. The insert runs BusinessLogic.ValidateBeforePost, then builds a column
 * list, a value list, a SET list and a key condition in step. It passes all four to Utils.I with
 * the insert name taken from Constants.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Verifica che il record possa essere aggiornato (concorrenza e autorizzazioni) e restituisce il record presente a database
        /// </summary>
        /// <param name="oWsAccessApi">Record con le chiavi per fare la ricerca</param>
        /// <returns>Record presente a database</returns>
        public async static System.Threading.Tasks.Task<WsAccessApi> WsAccessApiUpdate(WsAccessApi oWsAccessApi)
        {

            // Uses the EntryID overload below; zero rows and several rows end the update with the
            // same error.
            List<WsAccessApi> oWsAccessAuthorizations = await CRUD.WsAccessApi(oWsAccessApi.EntryID);

            //controllo sulla tabella di accesso
            if (oWsAccessAuthorizations == null || oWsAccessAuthorizations!.Count != 1)
                throw new Exception("Errore: non è possibile Aggiornare il record");

            WsAccessApi oWsAccessAuthorizationsDb = oWsAccessAuthorizations[0];

            #region Concorrenza
            // The caller's SysRowVersion must equal the stored one, so a copy read before another
            // user's save is rejected.
            if (oWsAccessAuthorizationsDb.SysRowVersion != oWsAccessApi.SysRowVersion)
                throw new Exception("Errore: il record è stato modificato da un altro utente, non è possibile Aggiornare il record");

            //controllo sull'utente che aggiorna
            if (oWsAccessApi.UpdatedBy != null && oWsAccessAuthorizationsDb.CreatedBy != null && oWsAccessAuthorizationsDb.CreatedBy.Value != oWsAccessApi.UpdatedBy.Value)
            {
                // The block runs only when UpdatedBy and the stored CreatedBy are both set and
                // differ. If a config row exists for the updater, the record is returned without
                // further checks; the authorizer checks below run only when none exists.
                List<Config>? oConfigs = await DTO.Config(Constants.SPConfig.the_one_and_only_configuration+oWsAccessApi.UpdatedBy.Value.ToString() + Constants.SPConfig.the_one_and_only_configuration_COMMENTO);
                if (oConfigs == null || oConfigs.Count == 0)//se non è configurato prosegue
                {
                    // Non ammetto che gli AUTORIZZATORI abbiano updated Diverso da CreatedBy
                    List<UserData>? users = await DTO.UserData("and A.UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Sessions.no_session) + " and A.UserSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Sessions.no_session) + " and A.CustomerID=" + oWsAccessAuthorizationsDb.CreatedBy.Value.ToString() + " And A.TypeUserAbilityID=" + Constants.TypeUserAbility.AUTORIZZATORE + " And A.TypeUserStatusID=" + Constants.TypeUserStatus.ATTIVO);

                    // Only an active, non-deleted first user leads to the link query; with no such
                    // user the record is returned without it.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        //Visto che sono un AUTORIZZATORE attivo, posso visualizzare/emendare (differenze a livello di UI) se lo spapevo nel mio Customer
                        DataTable? dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select case wheN (select 1 from Applink join ARRules on ApplicationLinkEntryid= ARRuleApplicationLinkEntryID join ARTags on ARRuleEntryid= ARTagARRuleEntryID  where ApplicationLinkLocalConnectorID=" + oWsAccessApi.UpdatedBy.Value.ToString() + " And ARRuleApplicationLinkLocalConnectorID = " + oWsAccessAuthorizationsDb.CreatedBy.Value.ToString() + ")>0 then 1 wheN (select 1 from Applink join ARRules on ApplicationLinkEntryid= ARRuleApplicationLinkEntryID join ARTags on ARRuleEntryid= ARTagARRuleEntryID  where ApplicationLinkLocalConnectorID=0 And ARRuleApplicationLinkLocalConnectorID = " + oWsAccessAuthorizationsDb.CreatedBy.Value.ToString() + ")>0 then 1 wheN (select 1 from Applink join ARRules on ApplicationLinkEntryid= ARRuleApplicationLinkEntryID join ARTags on ARRuleEntryid= ARTagARRuleEntryID  where ApplicationLinkLocalConnectorID=0 And ARRuleApplicationLinkLocalConnectorID = " + oWsAccessApi.UpdatedBy.Value.ToString() + ")>0 then 1 wheN (select 1 from Applink join ARRules on ApplicationLinkEntryid= ARRuleApplicationLinkEntryID join ARTags on ARRuleEntryid= ARTagARRuleEntryID  where ApplicationLinkLocalConnectorID=0 And ARRuleApplicationLinkLocalConnectorID = 0)>0 then 1 else 0 end a", false, "", "");
                        // The query above yields 1 when any Applink-ARRules-ARTags join matches
                        // one of four pairs of ApplicationLinkLocalConnectorID and
                        // ARRuleApplicationLinkLocalConnectorID: (updater, creator), (0, creator),
                        // (0, updater) or (0, 0). Otherwise it yields 0. No table, no row or a 0
                        // refuses the change with the resource message.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(ErpWeb.Services.Resources.Common.AuthorizationsEmendingNotPossibleByResource);
                        }
                        dt = null;
                    }
                }
            }
            #endregion Concorrenza

            // Returns the stored copy, not the argument.
            return oWsAccessAuthorizationsDb;
        }

        /// <summary>
        /// Default read: an empty WHERE, Utils.PageNumberDefault and Utils.PageSizeDefault passed
        /// to WsAccessApi.ALL.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<WsAccessApi>> WsAccessApi()
        {
            SqlDataReader? dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsAccessApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsAccessApi(dr);
        }

        /// <summary>
        /// Legge il record con la chiave indicata
        /// </summary>
        /// <param name="EntryID">Chiave del record</param>
        /// <returns>Record trovati</returns>
        public async static System.Threading.Tasks.Task<List<WsAccessApi>> WsAccessApi(int EntryID)
        {
            // The key is appended to Constants.StoreProcedures.WsAccessApi_TAKEOVER_TABLECOUNTERS
            // as invariant-culture digits. WsAccessApiUpdate depends on this returning one row per
            // EntryID.
            SqlDataReader? dr = await ErpWeb.Services.MyCode.Utils.V(Constants.StoreProcedures.WsAccessApi_TAKEOVER_TABLECOUNTERS + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsAccessApi(dr);
        }

        public async static System.Threading.Tasks.Task<List<WsAccessApi>> WsAccessApi(string username)
        {
            // A name longer than 250 characters is refused unless its lowercase form equals
            // Constants.debugUser. A null username throws at ToLower.
            if (username.ToLower() != Constants.debugUser && username.Length > 250)
            {
                throw new Exception(ErpWeb.Services.Resources.Common.the_user_has_exceeded_the_maximum_username_length);
            }

            // The name goes through Utils.SingleQuotesExceptNull before it is appended to
            // Constants.StoreProcedures.WsAccessApi_EXECFORUSER.
            SqlDataReader? dr = await ErpWeb.Services.MyCode.Utils.V(Constants.StoreProcedures.WsAccessApi_EXECFORUSER + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(username));

            return DTO.WsAccessApi(dr);
        }

        public async static System.Threading.Tasks.Task<List<WsAccessApi>> WsAccessApi(string WHERE, int numRows, int customerID)
        {          
            // WHERE, numRows and customerID pass unchanged to WsAccessApi.ALL.
            SqlDataReader? dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsAccessApi.ALL(WHERE, numRows, customerID));
            return DTO.WsAccessApi(dr);
        }

        public async static System.Threading.Tasks.Task<List<WsAccessApi>> WsAccessApi(string WHERE, string WHERENoBLOB, int includeDeleted, int numRows, int customerID)
        {
            // Appends two named arguments in the ",@name=value" form after ALL's text. WHERENoBLOB
            // is inserted as given, so it must already hold any quoting it needs. includeDeleted
            // is written as invariant digits.
            SqlDataReader? dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsAccessApi.ALL(WHERE, numRows, customerID) + ",@par_WHERENoBLOB=" + WHERENoBLOB + ",@par_IncludeDeleted=" + includeDeleted.ToString(CultureInfo.InvariantCulture));

            return DTO.WsAccessApi(dr);
        }

        public async static System.Threading.Tasks.Task<List<WsAccessApi>> WsAccessApi(string WHERE, int numRows, int customerID, string WHERENoBLOB)
        {
            // WHERENoBLOB must pass IsFilterCondition because it is appended directly to ALL's
            // text with no separator.
            if (!IsFilterCondition(WHERENoBLOB)) throw new Exception("Invalid filter");
            SqlDataReader? dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsAccessApi.ALL(WHERE, numRows, customerID) + WHERENoBLOB);

            return DTO.WsAccessApi(dr);
        }

        /// <summary>
        /// Crea la query da passare alla SP di insert 
        /// </summary>
        /// <param name="oWsAccessAuthorizationToken">Oggetto con le colonne da settare</param>
        /// <returns>Record inserito</returns>
        public async static System.Threading.Tasks.Task<List<WsAccessAuthorizationToken>> WsAccessAuthorizationTokenInsert(WsAccessAuthorizationToken oWsAccessAuthorizationToken)
        {
            // Validation runs before any string is built, so an invalid token throws without
            // reaching Utils.I.
            await BusinessLogic.ValidateBeforePost(oWsAccessAuthorizationToken, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            #region Colonne

            // These names look alike but hold different things. COLUMNS_Varchar is the current
            // field's rendered value, Columns_Varchar the column list and Values_Varchar the value
            // list. Set_Varchar holds name=value pairs, and COLUMNS_Yyyymmdd holds an and-joined
            // condition. Every block appends in the same order, so column and value positions stay
            // aligned.
            string 
                Columns_Varchar = "", 
                COLUMNS_Yyyymmdd = "", 
                COLUMNS_Varchar = "", 
                Values_Varchar = "",
                Set_Varchar = "";

            // WsAccessApiFK, like CreatedBy, passes true to Utils.valNull; the other fields omit
            // it.
            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.WsAccessApiFK.ToString(CultureInfo.InvariantCulture), true);
            // Only WsAccessApiFK, CustomerID and UserName enter COLUMNS_Yyyymmdd, so the condition
            // handed to Utils.I covers just those three fields.
            COLUMNS_Yyyymmdd = COLUMNS_Yyyymmdd + " and WsAccessApiFK=" + COLUMNS_Varchar;
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", WsAccessApiFK";
            Set_Varchar = Set_Varchar + ", WsAccessApiFK=" + COLUMNS_Varchar;


            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.CustomerID);
            COLUMNS_Yyyymmdd = COLUMNS_Yyyymmdd + " and CustomerID=" + COLUMNS_Varchar;
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", CustomerID";
            Set_Varchar = Set_Varchar + ", CustomerID=" + COLUMNS_Varchar;


            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.UserName);
            COLUMNS_Yyyymmdd = COLUMNS_Yyyymmdd + " and UserName=" + COLUMNS_Varchar;
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", UserName";
            Set_Varchar = Set_Varchar + ", UserName=" + COLUMNS_Varchar;


            // Password, AppId, ResponseCode and ErrorMessage go into the column, value and SET
            // lists but not into the condition.
            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.Password);
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", Password";
            Set_Varchar = Set_Varchar + ", Password=" + COLUMNS_Varchar;


            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.AppId);
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", AppId";
            Set_Varchar = Set_Varchar + ", AppId=" + COLUMNS_Varchar;


            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.ResponseCode);
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", ResponseCode";
            Set_Varchar = Set_Varchar + ", ResponseCode=" + COLUMNS_Varchar;


            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.ErrorMessage);
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", ErrorMessage";
            Set_Varchar = Set_Varchar + ", ErrorMessage=" + COLUMNS_Varchar;


            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(oWsAccessAuthorizationToken.CreatedBy.ToString(), true);
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", CreatedBy";
            Set_Varchar = Set_Varchar + ", CreatedBy=" + COLUMNS_Varchar;


            COLUMNS_Varchar = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oWsAccessAuthorizationToken.CreatedOn));
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", CreatedOn";
            Set_Varchar = Set_Varchar + ", CreatedOn=" + COLUMNS_Varchar;


            // A new token starts with UpdatedBy and UpdatedOn as null and IsDeleted as 0, whatever
            // the object holds.
            COLUMNS_Varchar = "null";
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", UpdatedBy";
            Set_Varchar = Set_Varchar + ", UpdatedBy=" + COLUMNS_Varchar;


            COLUMNS_Varchar = "null";
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", UpdatedOn";
            Set_Varchar = Set_Varchar + ", UpdatedOn=" + COLUMNS_Varchar;


            COLUMNS_Varchar = "0";
            Values_Varchar = Values_Varchar + ", " + COLUMNS_Varchar;
            Columns_Varchar += ", IsDeleted";
            Set_Varchar = Set_Varchar + ", IsDeleted=" + COLUMNS_Varchar;

            #endregion Colonne

            // Substring(2) strips the leading ", " from each list, and Substring(5) strips the
            // leading " and " from the condition. Replace then turns each "=null" into " is null".
            // For example, " and WsAccessApiFK=3 and CustomerID=null" becomes "WsAccessApiFK=3 and
            // CustomerID is null".
            SqlDataReader? dr = await ErpWeb.Services.MyCode.Utils.I(Constants.StoreProcedures.WsAccessAuthorizationToken_INSERT, Columns_Varchar.Substring(2), Values_Varchar.Substring(2), Set_Varchar.Substring(2), COLUMNS_Yyyymmdd.Substring(5).Replace("=null", " is null"));

            // Returns what DTO.WsAccessAuthorizationToken reads from Utils.I's result.
            return DTO.WsAccessAuthorizationToken(dr);
        }
    }
}
