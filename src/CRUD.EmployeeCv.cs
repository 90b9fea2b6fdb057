/*
 * Reads EmployeeCv rows and creates, updates and deletes EmployeeCvAttachment rows. Each method
 * builds SQL text, hands it to the Utils helpers V, I, K or M, and maps the returned SqlDataReader
 * through the matching DTO converter. Every write first awaits BusinessLogic.ValidateBeforePost
 * for its CrudAction, so validation always runs before any SQL is built. Update reads the stored
 * row through GetEmployeeCvAttachment and diffs it against the incoming object, so only changed
 * columns reach K. Lists are built with leading ", " or " AND " separators, which Substring trims
 * just before the call.
 */
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Either filter may be the text "null" in any case, which turns that condition into IS
        /// NULL. Any other value must parse as an int or a DateTime, or an Exception is thrown
        /// before any SQL is built. A null argument throws from ToLower. Example: "12" and "NULL"
        /// give "SELECT * FROM EmployeeCv WHERE EmployeeCvFK=12 AND UpdatedOn IS NULL".
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<EmployeeCv>> QRYEmployeeCv(string cEmployeeCvFKFrom, string dUpdatedOnFrom)
        {
            System.Data.SqlClient.SqlDataReader loSqlDataReader;
            if (cEmployeeCvFKFrom.ToLower() != "null" && !int.TryParse(cEmployeeCvFKFrom, out int cEmployeeCvFKFromTemp))
            {
                throw new System.Exception("cEmployeeCvFKFrom is of a wrong format.");
            }

            if (dUpdatedOnFrom.ToLower() != "null" && !System.DateTime.TryParse(dUpdatedOnFrom, out System.DateTime dUpdatedOnFromTemp))
            {
                throw new System.Exception("dUpdatedOnFrom is of a wrong format.");
            }

            // The date goes in as the text the caller passed, not as the parsed DateTime, wrapped
            // in single quotes and compared with >=, so rows updated at or after that moment
            // match.
            loSqlDataReader = await MyCode.Utils.V("SELECT * FROM EmployeeCv WHERE EmployeeCvFK" + (cEmployeeCvFKFrom.ToLower() == "null" ? " IS NULL" : "=" + cEmployeeCvFKFrom) + " AND UpdatedOn" + (dUpdatedOnFrom.ToLower() == "null" ? " IS NULL" : ">='" + dUpdatedOnFrom + "'"));

            return DTO.EmployeeCv(loSqlDataReader);
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<EmployeeCv>> QRYEmployeeCv(string cFilter, int nFilterType, int nTake)
        {
            System.Data.SqlClient.SqlDataReader loSqlDataReader;
            // No validation happens here: all three arguments go straight to EmployeeCv.ALL, which
            // builds the whole statement.
            loSqlDataReader = await MyCode.Utils.V(Models.EmployeeCv.ALL(cFilter, nFilterType, nTake));
            return DTO.EmployeeCv(loSqlDataReader);
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<EmployeeCv>> QRYEmployeeCv(string cFilter, string SortField, int nSortColumn, int nFilterType, int nTake)
        {
            System.Data.SqlClient.SqlDataReader loSqlDataReader;
            // SortField may be null or empty. Otherwise it may hold only letters, digits,
            // underscores, dots and square brackets, so a plain or bracketed dotted name passes
            // and anything with spaces or commas throws.
            if (!string.IsNullOrEmpty(SortField) && !System.Text.RegularExpressions.Regex.IsMatch(SortField, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new System.ArgumentException("SortField is of a wrong format.");
            }
            // The ORDER BY always ends with nSortColumn as a column position, and a valid
            // SortField is placed in front of it. Example: SortField "Filename" with nSortColumn 2
            // appends " ORDER BY Filename, 2", and an empty SortField appends " ORDER BY 2".
            loSqlDataReader = await MyCode.Utils.V(Models.EmployeeCv.ALL(cFilter, nFilterType, nTake) + " ORDER BY " + (string.IsNullOrEmpty(SortField) ? "" : SortField + ", ") + nSortColumn.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.EmployeeCv(loSqlDataReader);
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<EmployeeCv>> QRYEmployeeCv(string cFilter, int nFilterType, int nTake, string cOrderBy)
        {
            System.Data.SqlClient.SqlDataReader loSqlDataReader;
            // Null or whitespace skips the check. Otherwise, ignoring case, the text must be an
            // optional ORDER BY followed by comma-separated column names, each with an optional
            // ASC or DESC, such as " ORDER BY Filename DESC, EntryID".
            if (!string.IsNullOrWhiteSpace(cOrderBy) && !System.Text.RegularExpressions.Regex.IsMatch(cOrderBy, @"^\s*(ORDER\s+BY\s+)?[A-Za-z0-9_\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[A-Za-z0-9_\.\[\]]+(\s+(ASC|DESC))?)*\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                throw new System.ArgumentException("cOrderBy is of a wrong format.");
            }
            // cOrderBy is appended with no space or keyword added, so it must bring its own
            // leading space and ORDER BY. A null value adds nothing.
            loSqlDataReader = await MyCode.Utils.V(Models.EmployeeCv.ALL(cFilter, nFilterType, nTake) + cOrderBy);
            return DTO.EmployeeCv(loSqlDataReader);
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<EmployeeCvAttachment>> CREATEEmployeeCvAttachment(EmployeeCvAttachment loEmployeeCvAttachment)
        {
            System.Data.SqlClient.SqlDataReader loSqlDataReader;
            await BusinessLogic.ValidateBeforePost(loEmployeeCvAttachment, MyCode.Utils.CrudAction.Create);

            string lcFlds, lcWhr, lcVals, lcParams;
            lcFlds = ""; lcWhr = ""; lcVals = ""; lcParams = "";

            string valNullTemp = "";
            valNullTemp = MyCode.Utils.valNull(loEmployeeCvAttachment.EmployeeCvFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            lcWhr = lcWhr + " AND EmployeeCvFK=" + valNullTemp;
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", EmployeeCvFK";

            lcParams = lcParams + ", EmployeeCvFK=" + valNullTemp;

            valNullTemp = MyCode.Utils.valNull(loEmployeeCvAttachment.Filename);
            lcWhr = lcWhr + " AND Filename=" + valNullTemp;
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", Filename";

            lcParams = lcParams + ", Filename=" + valNullTemp;

            valNullTemp = MyCode.Utils.valNull(loEmployeeCvAttachment.FileSize.ToString(), true);
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", FileSize";

            lcParams = lcParams + ", FileSize=" + valNullTemp;

            valNullTemp = MyCode.Utils.valNull(loEmployeeCvAttachment.MimeType);
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", MimeType";

            lcParams = lcParams + ", MimeType=" + valNullTemp;

            valNullTemp = MyCode.Utils.valNull(loEmployeeCvAttachment.Notes);
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", Notes";

            lcParams = lcParams + ", Notes=" + valNullTemp;

            valNullTemp = MyCode.Utils.valNull(loEmployeeCvAttachment.AttachmentType.ToString(), true);
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", AttachmentType";

            lcParams = lcParams + ", AttachmentType=" + valNullTemp;

            valNullTemp = MyCode.Utils.valNull(loEmployeeCvAttachment.CreatedBy.ToString(), true);
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", CreatedBy";

            lcParams = lcParams + ", CreatedBy=" + valNullTemp;

            valNullTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(loEmployeeCvAttachment.CreatedOn));
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", CreatedOn";

            lcParams = lcParams + ", CreatedOn=" + valNullTemp;

            // The caller's UpdatedBy, UpdatedOn and IsDeleted are ignored on create: the first two
            // are always written as null and IsDeleted as 0.
            valNullTemp = "null";
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", UpdatedBy";

            lcParams = lcParams + ", UpdatedBy=" + valNullTemp;

            valNullTemp = "null";
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", UpdatedOn";

            lcParams = lcParams + ", UpdatedOn=" + valNullTemp;

            valNullTemp = "0";
            lcVals = lcVals + ", " + valNullTemp;
            lcFlds += ", IsDeleted";

            lcParams = lcParams + ", IsDeleted=" + valNullTemp;

            // Substring(2) drops each list's leading ", ", and Substring(5) drops the condition's
            // leading " AND ". Any quoted 'null' in the condition becomes a bare null. Each list
            // always gets at least one entry above, so the cuts stay in range.
            loSqlDataReader = await MyCode.Utils.I("EmployeeCvAttachment", lcFlds.Substring(2), lcVals.Substring(2), lcParams.Substring(2), lcWhr.Substring(5).Replace("'null'", "null"));

            return DTO.EmployeeCvAttachment(loSqlDataReader);
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<EmployeeCvAttachment> GetEmployeeCvAttachment(EmployeeCvAttachment item)
        {
            // The query uses a SqlParameter for EntryID. It returns the first row found, or null
            // when none exists.
            System.Collections.Generic.List<EmployeeCvAttachment> rows = DTO.EmployeeCvAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM EmployeeCvAttachment WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Each editable column of the incoming and stored objects is formatted the same way, and
        /// "col=value" is added to lcUpd only when the two strings differ. The row is located by
        /// EntryID alone. CreatedBy and CreatedOn are never compared, so this method never changes
        /// them.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<EmployeeCvAttachment>> UPDATEEmployeeCvAttachment(EmployeeCvAttachment loEmployeeCvAttachment)
        {
            System.Data.SqlClient.SqlDataReader loSqlDataReader;
            await BusinessLogic.ValidateBeforePost(loEmployeeCvAttachment, MyCode.Utils.CrudAction.Edit);

            string lcFlds, lcUpd;
            string lcFVal, lcFldVal;
            lcFlds = ""; lcUpd = ""; lcFVal = ""; lcFldVal = "";

            // If no row has this EntryID, the helper returns null and the first property read on
            // loEmployeeCvAttachment3 below throws a NullReferenceException.
            EmployeeCvAttachment loEmployeeCvAttachment2 = await GetEmployeeCvAttachment(loEmployeeCvAttachment);
            EmployeeCvAttachment loEmployeeCvAttachment3 = loEmployeeCvAttachment2;
            loEmployeeCvAttachment2 = null;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            lcFlds = lcFlds + " AND EntryID=" + lcFVal;
            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.EmployeeCvFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.EmployeeCvFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", EmployeeCvFK=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.Filename);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.Filename);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", Filename=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.FileSize.ToString(), true);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.FileSize.ToString(), true);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", FileSize=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.MimeType);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.MimeType);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", MimeType=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.Notes);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.Notes);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", Notes=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.AttachmentType.ToString(), true);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.AttachmentType.ToString(), true);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", AttachmentType=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.UpdatedBy.ToString(), true);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.UpdatedBy.ToString(), true);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", UpdatedBy=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(loEmployeeCvAttachment.UpdatedOn));
            lcFldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(loEmployeeCvAttachment3.UpdatedOn));
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", UpdatedOn=" + lcFVal;

            lcFVal = MyCode.Utils.valNull(loEmployeeCvAttachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            lcFldVal = MyCode.Utils.valNull(loEmployeeCvAttachment3.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (lcFVal != lcFldVal) lcUpd = lcUpd + ", IsDeleted=" + lcFVal;

            // When no column changed, nothing is sent to K and the method returns null rather than
            // an empty list. Example: changing only Notes gives ", Notes=...", which Substring(2)
            // cuts to "Notes=...".
            if (lcUpd == "") return null;

            loSqlDataReader = await MyCode.Utils.K("EmployeeCvAttachment", lcUpd.Substring(2), lcFlds.Substring(5).Replace("'null'", "null"));

            return DTO.EmployeeCvAttachment(loSqlDataReader);
        }

        public async System.Threading.Tasks.Task<int> DELETEEmployeeCvAttachment(EmployeeCvAttachment loEmployeeCvAttachment)
        {
            await BusinessLogic.ValidateBeforePost(loEmployeeCvAttachment, MyCode.Utils.CrudAction.Delete);

            string lcFlds;
            string lcFVal;
            lcFlds = ""; lcFVal = "";

            EmployeeCvAttachment loEmployeeCvAttachment2 = await GetEmployeeCvAttachment(loEmployeeCvAttachment);
            EmployeeCvAttachment loEmployeeCvAttachment3 = loEmployeeCvAttachment2;
            loEmployeeCvAttachment2 = null;

            lcFVal = loEmployeeCvAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(lcFVal)) lcFVal = "null";
            lcFlds = lcFlds + " AND EntryID=" + lcFVal;

            // Substring(5) turns " AND EntryID=7" into "EntryID=7". The int returned by M is
            // passed back unchanged.
            int lnResult = await MyCode.Utils.M("EmployeeCvAttachment", lcFlds.Substring(5).Replace("'null'", "null"));

            return lnResult;
        }

    }
}
