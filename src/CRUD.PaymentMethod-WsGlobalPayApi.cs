/*
 * Reads payment methods through paged, filtered queries and creates, changes, deletes and reads
 * WsGlobalPayApi entries. Each entity is turned into text fragments that MyCode.Utils passes to
 * the stored procedure usp_WsGlobalPayApi_iOne. The insert, update and delete methods first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction, so a validation failure stops
 * them before any write. Update and delete then call GetServerRecord, which reloads the stored row
 * by EntryID and throws on a missing row, a SysRowVersion mismatch or a failed manager check.
 * Update compares against that row and sends only the changed fields, and results are mapped back
 * to lists through DTO.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PaymentMethod>> PaymentMethodQ(string whereFilter, int pageNo, int pageSize, string queryFilter)
        {
            // The caller's suffix is appended verbatim to the generated query, so it is checked
            // with IsFilterCondition first; when that returns false an exception is thrown and
            // nothing is queried.
            if (!IsFilterCondition(queryFilter)) throw new Exception("Invalid filter");
            // ALL builds the paged base query from the where filter, page number and page size,
            // and queryFilter goes straight after it.
            var dr = await MyCode.Utils.V(Models.PaymentMethod.ALL(whereFilter, pageNo, pageSize) + queryFilter);
            return DTO.PaymentMethod(dr);
        }

        public static async Task<List<PaymentMethod>> PaymentMethodQR(string whereFilter, string queryFilter, int recordFilter, int pageNo, int pageSize)
        {
            // Appends queryFilter and then the digits of recordFilter to the paged base query,
            // with no separator between them; invariant culture keeps a number such as -25 as
            // plain ASCII text whatever the server culture.
            var dr = await MyCode.Utils.V(Models.PaymentMethod.ALL(whereFilter, pageNo, pageSize) + "" + queryFilter + "" + recordFilter.ToString(CultureInfo.InvariantCulture));
            return DTO.PaymentMethod(dr);
        }

        public static async Task<List<WsGlobalPayApi>> WsGlobalPayApiInsert(WsGlobalPayApi p)
        {
            // Validation runs before any string is built; if it throws, no insert is attempted.
            await BusinessLogic.ValidateBeforePost(p, MyCode.Utils.CrudAction.Create);

            // These are four parallel builders, each entry starting with a separator that is
            // stripped before the call. dtJson holds quoted key prefixes ending in a colon,
            // astJson the bare values joined by ", ", AstJson key-and-value pairs, and ftJson only
            // the FunctionName entry.
            var dtJson = "";
            var ftJson = "";
            var astJson = "";
            var AstJson = "";
            var value = "";
            // Every value goes through valNull once, so astJson and AstJson receive the same
            // normalized text for a field.
            value = MyCode.Utils.valNull(p.FunctionName);
            ftJson = ftJson + ",FunctionName" + value;
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""FunctionName"":";
            AstJson = AstJson + @",""FunctionName"":""" + value;
            value = MyCode.Utils.valNull(p.HttpEndPoint);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""HttpEndPoint"":";
            AstJson = AstJson + @",""HttpEndPoint"":""" + value;
            value = MyCode.Utils.valNull(p.HttpMethod);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""HttpMethod"":";
            AstJson = AstJson + @",""HttpMethod"":""" + value;
            value = MyCode.Utils.valNull(p.XmlRoot);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""XmlRoot"":";
            AstJson = AstJson + @",""XmlRoot"":""" + value;
            value = MyCode.Utils.valNull(p.XmlRootUser);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""XmlRootUser"":";
            AstJson = AstJson + @",""XmlRootUser"":""" + value;
            value = MyCode.Utils.valNull(p.XmlRootTrans);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""XmlRootTrans"":";
            AstJson = AstJson + @",""XmlRootTrans"":""" + value;
            value = MyCode.Utils.valNull(p.Notes);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""Notes"":";
            AstJson = AstJson + @",""Notes"":""" + value;
            value = MyCode.Utils.valNull(p.HttpResponseEndPoint);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""HttpResponseEndPoint"":";
            AstJson = AstJson + @",""HttpResponseEndPoint"":""" + value;
            // The second argument true is passed for non-string values here and for EntryID,
            // UpdatedBy and IsDeleted elsewhere in this class; what it changes is decided inside
            // valNull.
            value = MyCode.Utils.valNull(p.CreatedBy.ToString(), true);
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""CreatedBy"":";
            AstJson = AstJson + @",""CreatedBy"":""" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p.CreatedOn));
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""CreatedOn"":";
            AstJson = AstJson + @",""CreatedOn"":""" + value;
            // A new row never takes update audit values from the caller: UpdatedBy and UpdatedOn
            // are fixed to null and IsDeleted below to false, whatever the entity holds.
            value = "null";
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""UpdatedBy"":";
            AstJson = AstJson + @",""UpdatedBy"":""" + value;
            value = "null";
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""UpdatedOn"":";
            AstJson = AstJson + @",""UpdatedOn"":""" + value;
            value = "false";
            astJson = astJson + ", " + value;
            dtJson = dtJson + @",""IsDeleted"":";
            AstJson = AstJson + @",""IsDeleted"":""" + value;

            var dr = await MyCode.Utils.I("usp_WsGlobalPayApi_iOne", dtJson.Substring(1), astJson.Substring(2), AstJson.Substring(1), ftJson.Substring(1).Replace(",", @""","""));
            return DTO.WsGlobalPayApi(dr);
        }

        public static async Task<List<WsGlobalPayApi>> WsGlobalPayApiUpdate(WsGlobalPayApi p)
        {
            // Edit validation runs before the stored row is fetched.
            await BusinessLogic.ValidateBeforePost(p, MyCode.Utils.CrudAction.Edit);

            var dtJson = "";
            var ftJson = "";
            var value = "";
            // GetServerRecord throws when the row is gone, when SysRowVersion differs from the
            // caller's copy, or when the manager check fails, so every comparison below is against
            // the current stored values.
            var server = await GetServerRecord(p);

            // EntryID goes into ftJson unconditionally, because it identifies the row and is never
            // part of the changed-field set.
            value = MyCode.Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ftJson = ftJson + @",""EntryID"":""" + value;

            // Each field is normalized the same way on both sides before comparing, so it is sent
            // only when the texts differ; a Notes value equal to the stored Notes adds nothing to
            // dtJson.
            value = MyCode.Utils.valNull(p.FunctionName);
            if (value != MyCode.Utils.valNull(server.FunctionName))
                dtJson = dtJson + @",""FunctionName"":""" + value;

            value = MyCode.Utils.valNull(p.HttpEndPoint);
            if (value != MyCode.Utils.valNull(server.HttpEndPoint))
                dtJson = dtJson + @",""HttpEndPoint"":""" + value;

            value = MyCode.Utils.valNull(p.HttpMethod);
            if (value != MyCode.Utils.valNull(server.HttpMethod))
                dtJson = dtJson + @",""HttpMethod"":""" + value;

            value = MyCode.Utils.valNull(p.XmlRoot);
            if (value != MyCode.Utils.valNull(server.XmlRoot))
                dtJson = dtJson + @",""XmlRoot"":""" + value;

            value = MyCode.Utils.valNull(p.XmlRootUser);
            if (value != MyCode.Utils.valNull(server.XmlRootUser))
                dtJson = dtJson + @",""XmlRootUser"":""" + value;

            value = MyCode.Utils.valNull(p.XmlRootTrans);
            if (value != MyCode.Utils.valNull(server.XmlRootTrans))
                dtJson = dtJson + @",""XmlRootTrans"":""" + value;

            value = MyCode.Utils.valNull(p.Notes);
            if (value != MyCode.Utils.valNull(server.Notes))
                dtJson = dtJson + @",""Notes"":""" + value;

            value = MyCode.Utils.valNull(p.HttpResponseEndPoint);
            if (value != MyCode.Utils.valNull(server.HttpResponseEndPoint))
                dtJson = dtJson + @",""HttpResponseEndPoint"":""" + value;

            // Among the audit fields only UpdatedBy, UpdatedOn and IsDeleted are compared, so an
            // update never sends CreatedBy or CreatedOn.
            value = MyCode.Utils.valNull(p.UpdatedBy.ToString(), true);
            if (value != MyCode.Utils.valNull(server.UpdatedBy.ToString(), true))
                dtJson = dtJson + @",""UpdatedBy"":""" + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p.UpdatedOn));
            if (value != MyCode.Utils.valNull(MyCode.Utils.ToDateString(server.UpdatedOn)))
                dtJson = dtJson + @",""UpdatedOn"":""" + value;

            value = MyCode.Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != MyCode.Utils.valNull(server.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                dtJson = dtJson + @",""IsDeleted"":""" + value;

            // When no field differs, the method returns null without calling the stored procedure,
            // so callers must accept null as well as a list.
            if (dtJson == "") return null;

            var dr = await MyCode.Utils.K("usp_WsGlobalPayApi_iOne", dtJson.Substring(1), ftJson.Substring(5).Replace(",", @""","""));
            return DTO.WsGlobalPayApi(dr);
        }

        public static async Task<int> WsGlobalPayApiDelete(WsGlobalPayApi p)
        {
            await BusinessLogic.ValidateBeforePost(p, MyCode.Utils.CrudAction.Delete);

            var dtJson = "";
            var value = "";
            // The returned row is not used; the call is made for its checks, which throw on a
            // missing, stale or unauthorized record and so block the delete.
            var server = await GetServerRecord(p);

            value = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            dtJson = dtJson + @",""EntryID"":""" + value;

            // The int from M is passed straight back to the caller.
            return await MyCode.Utils.M("usp_WsGlobalPayApi_iOne", dtJson.Substring(5).Replace(",", @""","""));
        }

        private static async Task<WsGlobalPayApi> GetServerRecord(WsGlobalPayApi p)
        {
            // The lookup is by EntryID through the parameterized reader at the end of this class.
            var server = await WsGlobalPayApi(p.EntryID);
            // Anything other than exactly one row, including none, is treated as a missing record.
            if (server == null || server.Count != 1) throw new Exception("Server record not found.");

            var r = server[0];
            // This is optimistic concurrency: the caller's SysRowVersion must equal the stored
            // one, so an entity loaded before another save is rejected and has to be reloaded.
            if (r.SysRowVersion != p.SysRowVersion)
                throw new Exception("You are working on old copy.\nRe-load entry before run this command.");

            // The rights check runs only when the editor and creator ids are both present and
            // differ; editing one's own row, or a row lacking either id, skips it.
            if (p.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // A Config row found for the editor's id ends the check with no further lookups.
                var User = await DTO.Config(@"SELECT * FROM Config WHERE EntryID=" + p.UpdatedBy.Value.ToString() + @" AND IsDeleted=0");
                if (User == null || User.Count == 0)
                {
                    var mgrs = await DTO.UserData(@"master.dbo.fUserManagerData(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + @",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + @"'," + r.CreatedBy.Value.ToString() + @"," + 1.ToString() + @"," + 1.ToString());
                    // The manager test runs only when the user-data lookup returns an active,
                    // undeleted first row. When it returns nothing, or an inactive or deleted row,
                    // no exception is raised and the row is returned.
                    if (mgrs != null && mgrs.Count > 0 && mgrs[0].IsActive && !mgrs[0].IsDeleted)
                    {
                        var dt = await MyCode.Utils.GetDTAsync(@"master.dbo.fIsUserManager(" + p.UpdatedBy.Value.ToString() + @", " + r.CreatedBy.Value.ToString() + @")", false, "", "");
                        // Access is refused when fIsUserManager yields no row or when its first
                        // cell reads "false".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "false")
                        {
                            throw new Exception("You don't have rights to modify this record.");
                        }
                    }
                }
            }
            return r;
        }

        public static async Task<List<WsGlobalPayApi>> WsGlobalPayApi()
        {
            // Lists entries with an empty where filter and the default page number and size from
            // MyCode.Utils.
            var dr = await MyCode.Utils.V(Models.WsGlobalPayApi.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsGlobalPayApi(dr);
        }


        public static async Task<List<WsGlobalPayApi>> WsGlobalPayApi(int EntryID)
        {
            // EntryID is bound as a SqlParameter rather than spliced into the query text.
            return DTO.WsGlobalPayApi(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsGlobalPayApi] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
