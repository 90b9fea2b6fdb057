/*
 * Updates, deletes and reads WsJalraviaApi records. PutAsync and PutDeleteAsync first run
 * BusinessLogic.ValidateBeforePost and then ValidateExistingWsJalraviaApi, which reloads the
 * stored row by EntryID. That check throws on a missing row, a SysRowVersion mismatch or a refused
 * ownership check. Only after both pass is text sent to Utils.K or Utils.M with
 * dbo.pWsJalraviaApi. PutAsync compares the caller's values with the stored ones so that only
 * changed columns are sent. The read overloads build select text for Utils.V, map the reader with
 * DTO.WsJalraviaApi, and check caller filter text where it is appended.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// The C R U D.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// The put async.
        /// </summary>
        /// <param name="WsJalraviaApi">The Ws jalravia api.</param>
        /// <returns>The <see cref="Task{List}"/>.</returns>
        public async static Task<List<WsJalraviaApi>> PutAsync(WsJalraviaApi WsJalraviaApi)
        {
            // Edit validation runs before the stored row is loaded, so an invalid object never
            // reaches the database lookups.
            await BusinessLogic.ValidateBeforePost(WsJalraviaApi, Utils.CrudAction.Edit);

            // txt1 gathers the changed columns as ", Column=value" pieces, and txt2 holds the
            // EntryID key. Both lose their leading ", " before use.
            string txt1 = "";
            string txt2 = "";
            string NewVal;
            string ExistingVal;

            // The stored row returned here is the baseline that every field below is compared
            // against.
            var PS_WsJalraviaApi = await ValidateExistingWsJalraviaApi(WsJalraviaApi);

            // The key is always put into txt2, whether or not anything changed.
            NewVal = Utils.valNull(WsJalraviaApi.EntryID.ToString(CultureInfo.InvariantCulture), true);
            txt2 = txt2 + ", EntryID = " + NewVal;

            // Both sides go through valNull before comparing, so values are compared in the same
            // form in which they would be written.
            NewVal = Utils.valNull(WsJalraviaApi.FunctionName);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.FunctionName);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", FunctionName=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.HttpEndPoint);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.HttpEndPoint);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", HttpEndPoint=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.HttpMethod);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.HttpMethod);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", HttpMethod=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.XmlRoot);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.XmlRoot);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", XmlRoot=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.XmlRootHdr);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.XmlRootHdr);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", XmlRootHdr=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.XmlRootIn);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.XmlRootIn);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", XmlRootIn=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.XmlRootOut);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.XmlRootOut);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", XmlRootOut=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.Notes);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.Notes);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", Notes=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.HttpResponseEndPoint);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.HttpResponseEndPoint);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", HttpResponseEndPoint=" + NewVal; }

            // UpdatedBy and IsDeleted pass true to valNull, as EntryID does.
            NewVal = Utils.valNull(WsJalraviaApi.UpdatedBy.ToString(), true);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.UpdatedBy.ToString(), true);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", UpdatedBy=" + NewVal; }

            // Dates go through Utils.ToDateString first, so both sides are compared as date text.
            NewVal = Utils.valNull(Utils.ToDateString(WsJalraviaApi.UpdatedOn));
            ExistingVal = Utils.valNull(Utils.ToDateString(PS_WsJalraviaApi.UpdatedOn));
            if (NewVal != ExistingVal) { txt1 = txt1 + ", UpdatedOn=" + NewVal; }

            NewVal = Utils.valNull(WsJalraviaApi.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ExistingVal = Utils.valNull(PS_WsJalraviaApi.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewVal != ExistingVal) { txt1 = txt1 + ", IsDeleted=" + NewVal; }

            // When nothing changed, the method returns null rather than an empty list and sends no
            // update. CreatedBy and CreatedOn are never compared, so this method does not change
            // them. Example: if only HttpMethod differs, txt1 becomes "HttpMethod=" plus the new
            // value after Substring(2).
            if (txt1 == "") return null;
            // Doubled single quotes in the key text are collapsed to one before the call.
            SqlDataReader reader = await Utils.K("dbo.pWsJalraviaApi", txt1.Substring(2), txt2.Substring(2).Replace("''", "'"));
            return DTO.WsJalraviaApi(reader);
        }

        /// <summary>
        /// The put delete async.
        /// </summary>
        /// <param name="WsJalraviaApi">The Ws jalravia api.</param>
        /// <returns>The <see cref="Task{int}"/>.</returns>
        public async static Task<int> PutDeleteAsync(WsJalraviaApi WsJalraviaApi)
        {
            // Delete validation and the stored-row check must both pass before the call to Utils.M
            // is made.
            await BusinessLogic.ValidateBeforePost(WsJalraviaApi, Utils.CrudAction.Delete);

            string txt1 = "";
            string txt2 = "";
            var PS_WsJalraviaApi = await ValidateExistingWsJalraviaApi(WsJalraviaApi);

            txt2 = WsJalraviaApi.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(txt2))
            {
                txt2 = "NULL";
            }
            txt1 = txt1 + ", EntryID = " + txt2;

            // Passes "EntryID = n", without the leading ", ", and returns the int from Utils.M as
            // it comes.
            return await Utils.M("dbo.pWsJalraviaApi", txt1.Substring(2).Replace("''", "'"));
        }

        /// <summary>
        /// Loads the stored record and checks that it may be changed.
        /// </summary>
        /// <param name="WsJalraviaApi">The Ws jalravia api.</param>
        /// <returns>The <see cref="Task{WsJalraviaApi}"/>.</returns>
        private async static Task<WsJalraviaApi> ValidateExistingWsJalraviaApi(WsJalraviaApi WsJalraviaApi)
        {
            // A null, empty or multi-row result throws the first message. A SysRowVersion
            // different from the caller's throws the second.
            List<WsJalraviaApi> list = await CRUD.WsJalraviaApi(WsJalraviaApi.EntryID);
            if (list == null || list.Count != 1) throw new Exception("ERROR Value500 AL ACTUALIZAR ESTE REGISTRO (DESAPARECIO)");
            WsJalraviaApi PS_WsJalraviaApi = list[0];
            if (PS_WsJalraviaApi.SysRowVersion != WsJalraviaApi.SysRowVersion) throw new Exception("ERROR Value500 REGISTRO MODIFICO. Refresque y vuelva a (INTENTAR|CAPTURAR|VERIFICAR) LOS NUEVOS VALORES");

            // The ownership lookups run only when both ids are set and differ.
            if (WsJalraviaApi.UpdatedBy.HasValue && PS_WsJalraviaApi.CreatedBy.HasValue && PS_WsJalraviaApi.CreatedBy.Value != WsJalraviaApi.UpdatedBy.Value)
            {
                List<Config> res = await DTO.Config(" AND X.ResourceID=" + WsJalraviaApi.UpdatedBy.Value.ToString() + " ");
                // A Config row for the updater allows the change. Only a null or empty result goes
                // on to the user lookup.
                if (res == null || res.Count == 0)
                {
                    // The argument carries the session user entry id and session id, each falling
                    // back to empty text, plus the creator as @ResourceID and two flags set to 1.
                    List<UserData> ListUserData = await DTO.UserData("-" + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + ", @ResourceID=" + PS_WsJalraviaApi.CreatedBy.Value.ToString() + ", @IsFromAPI=" + 1.ToString() + ", @GetAllResources=" + 1.ToString() + "");
                    if (ListUserData != null && ListUserData.Count > 0 && ListUserData[0].IsActive && !ListUserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.fPropietarioPuedeSerConsultado(@ResourceID, " + WsJalraviaApi.UpdatedBy.Value.ToString() + ", " + PS_WsJalraviaApi.CreatedBy.Value.ToString() + ")");
                        // Here the refusal is a missing result or a first cell of "Yes". Any other
                        // value lets the change through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Yes")
                        {
                            throw new Exception("ERROR 500 Modificando registros de otros usuarios no esta permitido");
                        }
                        dt = null;
                    }
                    ListUserData = null;
                }
                res = null;
            }
            // Returns the stored row, which PutAsync uses as its comparison baseline and
            // PutDeleteAsync ignores.
            return PS_WsJalraviaApi;
        }

        /// <summary>
        /// The get ws jalravia api test async.
        /// </summary>
        /// <returns>The <see cref="Task{List}"/>.</returns>
        public async static Task<List<WsJalraviaApi>> WsJalraviaApi()
        {
            // Reads with an empty where argument and the default page number and size from Utils.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsJalraviaApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsJalraviaApi(reader);
        }

        /// <summary>
        /// The get ws jalravia api async.
        /// </summary>
        /// <param name="EntryID">The Entry ID.</param>
        /// <returns>The <see cref="Task{List}"/>.</returns>
        public async static Task<List<WsJalraviaApi>> WsJalraviaApi(int EntryID)
        {
            // TOP 1 limits the read to at most one row for the EntryID.
            SqlDataReader reader = await Utils.V("SELECT TOP 1 * FROM dbo.WsJalraviaApi WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsJalraviaApi(reader);
        }

        /// <summary>
        /// The get ws jalravia api async.
        /// </summary>
        /// <param name="Nombre">The Nombre<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List}"/>.</returns>
        public async static Task<List<WsJalraviaApi>> WsJalraviaApi(string Nombre)
        {
            // Nombre equal to "default" in any letter case skips the 250-character limit, and a
            // null Nombre throws at ToLower. The value then goes through SingleQuotesExceptNull.
            if (Nombre.ToLower() != "default" && Nombre.Length > 250) throw new Exception("(Value999 caracters o mas) OBJETO SILLAMARTS TEXT Value999");
            SqlDataReader reader = await Utils.V("SELECT * FROM dbo.WsJalraviaApi WHERE FunctionName=" + Utils.SingleQuotesExceptNull(Nombre) + "");
            return DTO.WsJalraviaApi(reader);
        }

        /// <summary>
        /// The get ws jalravia api async.
        /// </summary>
        /// <param name="WhereCondition">The where condition<see cref="string"/>.</param>
        /// <param name="Page">The Page<see cref="int"/>.</param>
        /// <param name="PageSize">The page size<see cref="int"/>.</param>
        /// <returns>The <see cref="Task{List}"/>.</returns>
        public async static Task<List<WsJalraviaApi>> WsJalraviaApi(string WhereCondition, int Page, int PageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsJalraviaApi.ALL(WhereCondition, Page, PageSize));
            return DTO.WsJalraviaApi(reader);
        }

        /// <summary>
        /// The get ws jalravia api async.
        /// </summary>
        /// <param name="WhereCondition">The where condition<see cref="string"/>.</param>
        /// <param name="RootName">The root name<see cref="string"/>.</param>
        /// <param name="UserID">The user id<see cref="int"/>.</param>
        /// <param name="Page">The Page<see cref="int"/>.</param>
        /// <param name="PageSize">The page size<see cref="int"/>.</param>
        /// <returns>The <see cref="Task{List}"/>.</returns>
        public async static Task<List<WsJalraviaApi>> WsJalraviaApi(string WhereCondition, string RootName, int UserID, int Page, int PageSize)
        {
            // RootName and the invariant UserID text are appended after the ALL text, each
            // preceded by a comma, with RootName inserted as given.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsJalraviaApi.ALL(WhereCondition, Page, PageSize) + "," + RootName + "," + UserID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsJalraviaApi(reader);
        }

        /// <summary>
        /// The get ws jalravia api async.
        /// </summary>
        /// <param name="WhereCondition">The where condition<see cref="string"/>.</param>
        /// <param name="Page">The Page<see cref="int"/>.</param>
        /// <param name="PageSize">The page size<see cref="int"/>.</param>
        /// <param name="ExtraParameters">The text appended to the query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List}"/>.</returns>
        public async static Task<List<WsJalraviaApi>> WsJalraviaApi(string WhereCondition, int Page, int PageSize, string ExtraParameters)
        {
            // ExtraParameters is appended as given, so a false IsFilterCondition result throws
            // before any reading.
            if (!IsFilterCondition(ExtraParameters)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsJalraviaApi.ALL(WhereCondition, Page, PageSize) + ExtraParameters);
            return DTO.WsJalraviaApi(reader);
        }
    }
}
