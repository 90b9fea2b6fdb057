/*
 * Loads tbPlotOwnerShipAttachment rows by key, page, condition or search filter, creates and
 * updates attachment types, and runs the existence, concurrency and ownership check that
 * attachment edits and deletes rely on. Most SQL text is concatenated from pieces returned by
 * A.OTWB.B calls plus formatted arguments. Only the lookup by EntryID passes its value as a
 * SqlParameter. Each read wraps the SqlDataReader in using, so the reader is disposed once DTO has
 * turned its rows into a list. PlotOwnerShipAttachmentTemp returns the stored row only after it
 * matches the caller's SysRowVersion and the editing user passes the checks against the creator.
 */
using ErpWeb;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.SessionState;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachment(int EID)
        {
            // EntryID is bound as the @EntryID parameter rather than concatenated into the text.
            using(var rdr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbPlotOwnerShipAttachment WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EID)))
            {
                return DTO.PlotOwnerShipAttachment(rdr);
            }
        }//PlotOwnerShipAttachment

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentByPage(int pageIndex)
        {
            // The page index is appended to the fixed text as an invariant-culture number.
            using(var rdr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2803517) + pageIndex.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return DTO.PlotOwnerShipAttachment(rdr);
            }
        }//PlotOwnerShipAttachment

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentCondition(string EID, string Query, string UserEntryID)
        {
            int n;
            // Query must parse as an int unless, lowercased, it equals the text of B(1525).
            // UserEntryID longer than 250 characters throws unless it equals that same text. A
            // null Query or UserEntryID throws from ToLower.
            if (Query.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Query, out n)) throw new Exception(global::A.OTWB.B(1600735));
            if (UserEntryID.ToLower() != global::A.OTWB.B(1525) && UserEntryID.Length > 250) throw new Exception(global::A.OTWB.B(1510688));
            // Query goes in as its own text, and UserEntryID passes through
            // SingleQuotesExceptNull, before both are joined to the fixed fragments.
            using(var rdr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2803651) + Query + global::A.OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(UserEntryID)))
            {
                return DTO.PlotOwnerShipAttachment(rdr);
            }
        }//PlotOwnerShipAttachment

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentAsList(string EID)
        {
            // Uses the default page number and size from Utils.
            using(var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipAttachment.ALL(EID, Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.PlotOwnerShipAttachment(rdr);
            }
        }//PlotOwnerShipAttachment

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentAsList(string EID, int pageIndex, int pageSize)
        {
            using(var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipAttachment.ALL(EID, pageIndex, pageSize)))
            {
                return DTO.PlotOwnerShipAttachment(rdr);
            }
        }//PlotOwnerShipAttachment

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentAsListNameWise(string EID, string Name, int UserEntryID, int pageIndex, int pageSize)
        {
            // Single quotes in Name are doubled before it is appended, and a null Name adds
            // nothing because concatenating null gives empty text. UserEntryID is written as an
            // invariant-culture integer.
            using(var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipAttachment.ALL(EID, pageIndex, pageSize) + global::A.OTWB.B(1493668) + Name?.Replace("'", "''") + global::A.OTWB.B(1493675) + UserEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return DTO.PlotOwnerShipAttachment(rdr);
            }
        }//PlotOwnerShipAttachment

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachment(string EID, int pageIndex, int pageSize, string MetaSearch)
        {
            // MetaSearch is appended only after IsFilterCondition accepts it; otherwise this
            // throws before querying.
            if (!IsFilterCondition(MetaSearch)) throw new Exception("Invalid filter");
            using(var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnerShipAttachment.ALL(EID, pageIndex, pageSize) + MetaSearch))
            {
                return DTO.PlotOwnerShipAttachment(rdr);
            }
        }//Search

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(PlotOwnerShipAttachmentType d)
        {
            // Builds the insert for a new attachment type. sqlCommand, value and update each grow
            // by one piece per column, while leadingComma carries criteria built from the name
            // alone.
            await BusinessLogic.ValidateBeforePost(d, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string sqlCommand = "";
            string leadingComma = "";
            string field = "";
            string value = "";
            string update = "";
            field = ErpWeb.Services.MyCode.Utils.valNull(d.PlotOwnerShipAttachmentTypeName);
            leadingComma += global::A.OTWB.B(2803801) + field;
            update += global::A.OTWB.B(2226) + field;
            sqlCommand += global::A.OTWB.B(2803880);
            value += global::A.OTWB.B(2803947) + field;
            // IsRequired is formatted with the invariant culture and valNull's second argument set
            // to true, as with the other non-text columns.
            field = ErpWeb.Services.MyCode.Utils.valNull(d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            update += global::A.OTWB.B(2226) + field;
            sqlCommand += global::A.OTWB.B(1511118);
            value += global::A.OTWB.B(1511143) + field;
            field = ErpWeb.Services.MyCode.Utils.valNull(d.CreatedBy.ToString(), true);
            update += global::A.OTWB.B(2226) + field;
            sqlCommand += global::A.OTWB.B(1492285);
            value += global::A.OTWB.B(1492308) + field;
            field = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(d.CreatedOn));
            update += global::A.OTWB.B(2226) + field;
            sqlCommand += global::A.OTWB.B(1492337);
            value += global::A.OTWB.B(1492360) + field;
            // The last three columns take fixed B values rather than fields of d, so every new
            // type starts with the same values there.
            field = global::A.OTWB.B(1525);
            update += global::A.OTWB.B(2226) + field;
            sqlCommand += global::A.OTWB.B(1492389);
            value += global::A.OTWB.B(1492412) + field;
            field = global::A.OTWB.B(1525);
            update += global::A.OTWB.B(2226) + field;
            sqlCommand += global::A.OTWB.B(1492441);
            value += global::A.OTWB.B(1492464) + field;
            field = global::A.OTWB.B(1534);
            update += global::A.OTWB.B(2226) + field;
            sqlCommand += global::A.OTWB.B(1492493);
            value += global::A.OTWB.B(1492516) + field;
            using(var rdr = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2804020), sqlCommand.Substring(2), update.Substring(2), value.Substring(2), leadingComma.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.PlotOwnerShipAttachmentType(rdr);
            }
        }//PlotOwnerShipAttachmentType

        public static async System.Threading.Tasks.Task<PlotOwnerShipAttachment> PlotOwnerShipAttachmentTemp(PlotOwnerShipAttachment d)
        {
            // Looks up by EntryID through the parameterized overload; anything other than exactly
            // one row throws.
            List<PlotOwnerShipAttachment> N = await PlotOwnerShipAttachment(d.EntryID);
            if (N == null || N.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            PlotOwnerShipAttachment currentInstance = N[0];
            // If the stored SysRowVersion differs from the caller's, the row changed after the
            // caller read it, and this throws.
            if (currentInstance.SysRowVersion != d.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The extra checks run only when both UpdatedBy and the stored CreatedBy have values
            // and differ. Example: CreatedBy 7 with UpdatedBy 7 skips them, while UpdatedBy 9 runs
            // them.
            if (d.UpdatedBy.HasValue && currentInstance.CreatedBy.HasValue && currentInstance.CreatedBy.Value != d.UpdatedBy.Value)
            {
                List<Config> Cnfgs = await DTO.Config(global::A.OTWB.B(14533) + d.UpdatedBy.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(14705));
                // A Config match for the updating user ends the checks; only when there is none is
                // the creator looked up.
                if (Cnfgs == null || Cnfgs.Count == 0)
                {
                    List<UserData> usr = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + currentInstance.CreatedBy.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16452) + 1.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + 1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // If the creator lookup returns no row, or its first row is inactive or
                    // deleted, nothing is thrown and the row is returned.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        DataTable dtr = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + d.UpdatedBy.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(2226) + currentInstance.CreatedBy.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(1492969), false, "", "");
                        // The GetDTAsync query receives both user ids; an empty result, or a first
                        // cell equal to the text of B(1534), refuses the edit.
                        if (dtr == null || dtr.Rows.Count == 0 || dtr.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new System.Exception(global::A.OTWB.B(1492988));
                        }
                        dtr = null;
                    }
                    usr = null;
                }
                Cnfgs = null;
            }
            return currentInstance;
        }//PlotOwnerShipAttachmentTemp

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(string EID, PlotOwnerShipAttachmentType d)
        {
            await BusinessLogic.ValidateBeforePost(d, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Loads the stored type through PlotOwnerShipAttachmentTypeTemp before any SQL is
            // built.
            PlotOwnerShipAttachmentType existing = await PlotOwnerShipAttachmentTypeTemp(d);
            string sqlCommand = global::A.OTWB.B(1492921);
            string leadingComma = global::A.OTWB.B(1492928);
            // The values written come from existing, while the fields of d only decide whether
            // each piece is appended; the piece built from B(404293) is always appended.
            string field = existing.PlotOwnerShipAttachmentTypeName;
            leadingComma += global::A.OTWB.B(2803801) + field;
            if (d.PlotOwnerShipAttachmentTypeName != null) sqlCommand += global::A.OTWB.B(134284) + field + global::A.OTWB.B(113979);
            field = existing.IsRequired.ToString(CultureInfo.InvariantCulture);
            if (d.IsRequired.ToString(CultureInfo.InvariantCulture) != null) sqlCommand += global::A.OTWB.B(1511109) + field + global::A.OTWB.B(15473);
            field = existing.CreatedOn.ToString(global::A.OTWB.B(42446), CultureInfo.InvariantCulture);
            if (d.CreatedOn.ToString(global::A.OTWB.B(42446), CultureInfo.InvariantCulture) != null) sqlCommand += global::A.OTWB.B(106132) + field + global::A.OTWB.B(15473);
            field = global::A.OTWB.B(1525);
            sqlCommand += global::A.OTWB.B(404293) + field + global::A.OTWB.B(15473);
            field = global::A.OTWB.B(1525);
            if (d.CreatedBy != null) sqlCommand += global::A.OTWB.B(384410) + field + global::A.OTWB.B(15473);
            field = global::A.OTWB.B(1534);
            if (d.SysRowVersion != null) sqlCommand += global::A.OTWB.B(1493154) + field + global::A.OTWB.B(15473);
            using(var rdr = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2804262), sqlCommand.Substring(2), leadingComma.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.PlotOwnerShipAttachmentType(rdr);
            }
        }//PlotOwnerShipAttachmentType
    }
}
