/*
 * Supplies read, paging and ordering overloads for client-project-framework links, and create,
 * edit and delete methods for client-project settings. Each method builds SQL text and passes it
 * to Utils.V, I, K or M; every method except D maps the returned reader through DTO. Most literal
 * fragments come from global::A.OTWB.B lookups by number, so the same number yields the same
 * fragment wherever it appears; C and R, for example, share the fragment for each settings column.
 * R and D both run GalriniaClientProjectSettingsCheck first, which throws on a missing or stale
 * record.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // RECORD - R
        public static async Task<List<GalriniaClientProjectFramework>> GalriniaClientProjectFramework()
        {
            // Fetches the unfiltered first page: an empty filter with Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            System.Data.SqlClient.SqlDataReader r = await Utils.V(Models.GalriniaClientProjectFramework.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<GalriniaClientProjectFramework> lst = DTO.GalriniaClientProjectFramework(r);
            return lst;
        }

        public static async Task<List<GalriniaClientProjectFramework>> GalriniaClientProjectFramework(int recordId)
        {
            // Appends the id, in the invariant culture, to a fixed lookup prefix. The edit check
            // GalriniaClientProjectFramework(posted) relies on this overload returning exactly one
            // row for an existing EntryID.
            System.Data.SqlClient.SqlDataReader r = await Utils.V(global::A.OTWB.B(2332168) + recordId.ToString(CultureInfo.InvariantCulture));
            List<GalriniaClientProjectFramework> lst = DTO.GalriniaClientProjectFramework(r);
            return lst;
        }

        public static async Task<List<GalriniaClientProjectFramework>> GalriniaClientProjectFramework(string entryId, string clientId)
        {
            // Each argument must either equal the lookup string from global::A.OTWB.B(1525) after
            // lowercasing or parse as an Int32, otherwise that argument's error is thrown. The raw
            // string, not the parsed value, is spliced into the query. A null argument fails at
            // ToLower with NullReferenceException.
            if (entryId.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(entryId, out int v)) { throw new Exception(global::A.OTWB.B(2332259)); }
            if (clientId.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(clientId, out v)) { throw new Exception(global::A.OTWB.B(2332356)); }
            System.Data.SqlClient.SqlDataReader r = await Utils.V(global::A.OTWB.B(2332445) + entryId + global::A.OTWB.B(2331868) + clientId);
            List<GalriniaClientProjectFramework> lst = DTO.GalriniaClientProjectFramework(r);
            return lst;
        }

        // NEXT - N

        public static async Task<List<GalriniaClientProjectFramework>> N(string sqlFilter, int pageStartIndex, int pageSize)
        {
            // Passes sqlFilter and the paging values straight to the ALL builder with nothing
            // appended.
            System.Data.SqlClient.SqlDataReader r = await Utils.V(Models.GalriniaClientProjectFramework.ALL(sqlFilter, pageStartIndex, pageSize));
            List<GalriniaClientProjectFramework> lst = DTO.GalriniaClientProjectFramework(r);
            return lst;
        }

        // ORDER - O
        public async static Task<List<GalriniaClientProjectFramework>> GalriniaClientProjectFramework(string sqlFilter, string sortColumn, int sortOrder, int pageStartIndex, int pageSize)
        {
            // Removes every character other than letters, digits, underscore, dot and square
            // brackets from the sort column, so "[Created On]" becomes "[CreatedOn]" and "Name;--"
            // becomes "Name". A null column stays null and concatenates as empty.
            string safeSortColumn = sortColumn == null ? null : Regex.Replace(sortColumn, @"[^\w\.\[\]]", "");
            // The cleaned column and sortOrder, in the invariant culture, are appended after the
            // ALL text between two lookup fragments.
            System.Data.SqlClient.SqlDataReader r = await Utils.V(Models.GalriniaClientProjectFramework.ALL(sqlFilter, pageStartIndex, pageSize)
                                   + global::A.OTWB.B(1493668) + safeSortColumn + global::A.OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture));
            List<GalriniaClientProjectFramework> lst = DTO.GalriniaClientProjectFramework(r);
            return lst;
        }

        // PAGINATE - P
        public async static Task<List<GalriniaClientProjectFramework>> P(string sqlFilter, int pageStartIndex, int pageSize, string userWhere)
        {
            // Once IsFilterCondition accepts userWhere, it is appended with no separator; rejected
            // text throws before any query runs.
            if (!IsFilterCondition(userWhere)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader r = await Utils.V(Models.GalriniaClientProjectFramework.ALL(sqlFilter, pageStartIndex, pageSize) + userWhere);
            List<GalriniaClientProjectFramework> lst = DTO.GalriniaClientProjectFramework(r);
            return lst;
        }
        #region "Settings"
        // CREATE - C
        public async static Task<List<GalriniaClientProjectSettings>> C(GalriniaClientProjectSettings objGalriniaClientProjectSettings)
        {
            // Validates with CrudAction.Create, then grows four accumulators together: COLS gets
            // column names, VALS the values, sql the column-value fragments, and PRMS a condition.
            await BusinessLogic.ValidateBeforePost(objGalriniaClientProjectSettings, Utils.CrudAction.Create);
            string sql = "";
            string COLS = "";
            string PRMS = "";
            string VALS = "";
            string THISVALUE = "";
            // Each foreign key feeds all four strings. Later fields skip PRMS, so only these three
            // keys make up the condition passed to Utils.I.
            THISVALUE = Utils.valNull(objGalriniaClientProjectSettings.GalriniaClientProjectFK.ToString(CultureInfo.InvariantCulture), true);
            PRMS += global::A.OTWB.B(2331727) + THISVALUE;
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(2331780);
            sql = sql + global::A.OTWB.B(2331821) + THISVALUE;

            THISVALUE = Utils.valNull(objGalriniaClientProjectSettings.GalriniaClientProjectFrameworkFK.ToString(), true);
            PRMS += global::A.OTWB.B(2332605) + THISVALUE;
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(2332676);
            sql = sql + global::A.OTWB.B(2332735) + THISVALUE;

            THISVALUE = Utils.valNull(objGalriniaClientProjectSettings.GalriniaSettingsFK.ToString(CultureInfo.InvariantCulture), true);
            PRMS += global::A.OTWB.B(2332800) + THISVALUE;
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(2332843);
            sql = sql + global::A.OTWB.B(2332874) + THISVALUE;

            THISVALUE = Utils.valNull(objGalriniaClientProjectSettings.SettingsValueOrFilePath);
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(2332911);
            sql = sql + global::A.OTWB.B(2332962) + THISVALUE;

            THISVALUE = Utils.valNull(objGalriniaClientProjectSettings.CreatedBy.ToString(), true);
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(1492285);
            sql = sql + global::A.OTWB.B(1492308) + THISVALUE;

            THISVALUE = Utils.valNull(Utils.ToDateString(objGalriniaClientProjectSettings.CreatedOn));
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(1492337);
            sql = sql + global::A.OTWB.B(1492360) + THISVALUE;

            // The two update audit fields and IsDeleted take fixed lookup values rather than
            // anything posted.
            THISVALUE = global::A.OTWB.B(1525);
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(1492389);
            sql = sql + global::A.OTWB.B(1492412) + THISVALUE;

            THISVALUE = global::A.OTWB.B(1525);
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(1492441);
            sql = sql + global::A.OTWB.B(1492464) + THISVALUE;

            THISVALUE = global::A.OTWB.B(1534);
            VALS = VALS + global::A.OTWB.B(2226) + THISVALUE;
            COLS += global::A.OTWB.B(1492493);
            sql = sql + global::A.OTWB.B(1492516) + THISVALUE;

            // Substring(2) cuts the first two characters from each list and Substring(5) the first
            // five from the condition, where one lookup string is then replaced by another.
            // Utils.I then receives the table fragment and the four strings.
            System.Data.SqlClient.SqlDataReader r = await Utils.I(global::A.OTWB.B(2333019), COLS.Substring(2), VALS.Substring(2),
                                                         sql.Substring(2), PRMS.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<Models.GalriniaClientProjectSettings> lst = DTO.GalriniaClientProjectSettings(r);
            return lst;
        }

        // RECORD - R
        public async static Task<List<GalriniaClientProjectSettings>> R(GalriniaClientProjectSettings objGalriniaClientProjectSettings)
        {
            // Despite the R name, this prepares an edit. After validation with CrudAction.Edit, it
            // loads the stored row through GalriniaClientProjectSettingsCheck, which throws if the
            // row is missing or its SysRowVersion differs, and then collects only the changed
            // fields.
            await BusinessLogic.ValidateBeforePost(objGalriniaClientProjectSettings, Utils.CrudAction.Edit);
            string SET = "";
            string WHERE = "";

            GalriniaClientProjectSettings objOldGalriniaClientProjectSettings = await GalriniaClientProjectSettingsCheck(objGalriniaClientProjectSettings);

            // EntryID only forms the WHERE condition; it is never compared or set.
            string NEWVALUE = Utils.valNull(objGalriniaClientProjectSettings.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHERE = WHERE + global::A.OTWB.B(1492638) + NEWVALUE;

            // Stored (OLDVALUE) and posted (NEWVALUE) values are compared after the same valNull
            // rendering. On a difference, the posted value is appended after the fragment C uses
            // for that column; for example, a changed GalriniaSettingsFK adds the B(2332874)
            // fragment plus the posted key.
            string OLDVALUE = Utils.valNull(objOldGalriniaClientProjectSettings.GalriniaClientProjectFK.ToString(CultureInfo.InvariantCulture), true);
            NEWVALUE = Utils.valNull(objGalriniaClientProjectSettings.GalriniaClientProjectFK.ToString(CultureInfo.InvariantCulture), true);
            if (NEWVALUE != OLDVALUE) SET = SET + global::A.OTWB.B(2331821) + NEWVALUE;

            OLDVALUE = Utils.valNull(objOldGalriniaClientProjectSettings.GalriniaClientProjectFrameworkFK.ToString(), true);
            NEWVALUE = Utils.valNull(objGalriniaClientProjectSettings.GalriniaClientProjectFrameworkFK.ToString(), true);
            if (NEWVALUE != OLDVALUE) SET = SET + global::A.OTWB.B(2332735) + NEWVALUE;

            OLDVALUE = Utils.valNull(objOldGalriniaClientProjectSettings.GalriniaSettingsFK.ToString(CultureInfo.InvariantCulture), true);
            NEWVALUE = Utils.valNull(objGalriniaClientProjectSettings.GalriniaSettingsFK.ToString(CultureInfo.InvariantCulture), true);
            if (NEWVALUE != OLDVALUE) SET = SET + global::A.OTWB.B(2332874) + NEWVALUE;

            OLDVALUE = Utils.valNull(objOldGalriniaClientProjectSettings.SettingsValueOrFilePath);
            NEWVALUE = Utils.valNull(objGalriniaClientProjectSettings.SettingsValueOrFilePath);
            if (NEWVALUE != OLDVALUE) SET = SET + global::A.OTWB.B(2332962) + NEWVALUE;

            OLDVALUE = Utils.valNull(objOldGalriniaClientProjectSettings.UpdatedBy.ToString(), true);
            NEWVALUE = Utils.valNull(objGalriniaClientProjectSettings.UpdatedBy.ToString(), true);
            if (NEWVALUE != OLDVALUE) SET = SET + global::A.OTWB.B(1492412) + NEWVALUE;

            OLDVALUE = Utils.valNull(Utils.ToDateString(objOldGalriniaClientProjectSettings.UpdatedOn));
            NEWVALUE = Utils.valNull(Utils.ToDateString(objGalriniaClientProjectSettings.UpdatedOn));
            if (NEWVALUE != OLDVALUE) SET = SET + global::A.OTWB.B(1492464) + NEWVALUE;

            OLDVALUE = Utils.valNull(objOldGalriniaClientProjectSettings.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NEWVALUE = Utils.valNull(objGalriniaClientProjectSettings.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NEWVALUE != OLDVALUE) SET = SET + global::A.OTWB.B(1492516) + NEWVALUE;

            // If no field differs, nothing is sent and null is returned rather than an empty list.
            if (SET == "")
            {
                return null;
            }

            // The condition gets the same trimming and replacement as in C before Utils.K runs
            // with the SET list.
            System.Data.SqlClient.SqlDataReader r = await Utils.K(global::A.OTWB.B(2333019), SET.Substring(2),
                                                         WHERE.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<GalriniaClientProjectSettings> lst = DTO.GalriniaClientProjectSettings(r);
            return lst;
        }

        // DELETE - D
        public async static Task<int> D(GalriniaClientProjectSettings objGalriniaClientProjectSettings)
        {
            // Validates with CrudAction.Delete. The check call makes a missing or stale record
            // throw before Utils.M runs, and the integer from Utils.M is returned unchanged.
            await BusinessLogic.ValidateBeforePost(objGalriniaClientProjectSettings, Utils.CrudAction.Delete);

            string myWhere = "";
            await GalriniaClientProjectSettingsCheck(objGalriniaClientProjectSettings);
            string thisEntryId = objGalriniaClientProjectSettings.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(thisEntryId))
            {
                thisEntryId = global::A.OTWB.B(1525);
            }
            // The condition starts with the same lookup prefix as the WHERE clause in R, and its
            // first five characters are cut before the call.
            myWhere = myWhere + global::A.OTWB.B(1492638) + thisEntryId;

            int i = await Utils.M(global::A.OTWB.B(2333019), myWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return i;
        }

        #endregion
    }
}
