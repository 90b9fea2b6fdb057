/*
 * Reads, edits and deletes PlotAttachment rows by building SQL text for Utils helpers and mapping
 * each reader with DTO.PlotAttachment. Edit and delete first run BusinessLogic.ValidateBeforePost
 * and then Plot_Select, which reloads the stored row by EntryID and checks its version and
 * ownership. Edit compares the incoming object with that stored row and sends only the changed
 * columns, keyed by EntryID. The paged reads extend the query text from PlotAttachment.ALL with
 * one more condition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD // PlotAttachment
    {
        /// <summary>
        /// Returns null without calling the database when no column differs from the stored row.
        /// </summary>
        public static async Task<List<PlotAttachment>> EditPlotAttachment(PlotAttachment Plot)
        {
            await BusinessLogic.ValidateBeforePost(Plot, MyCode.Utils.CrudAction.Edit);

            // _q collects the key condition, _n the assignments, and _c and _o the formatted new
            // and stored value of each column in turn.
            string _q = "", _c = "", _n = "", _o = "";
            PlotAttachment _r = await Plot_Select(Plot);

            _c = Utils.valNull(Plot.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _q += " AND [EntryID] = " + _c;
            _c = Utils.valNull(Plot.PlotFK.ToString(CultureInfo.InvariantCulture), true);
            _o = Utils.valNull(_r.PlotFK.ToString(CultureInfo.InvariantCulture), true);
            // Columns are compared as formatted text, and a column joins _n only when its text
            // changed; each addition starts with ", ".
            if (_c != _o) _n += ", [PlotFK] = " + _c;
            _c = Utils.valNull(Plot.Filename);
            _o = Utils.valNull(_r.Filename);
            if (_c != _o) _n += ", [Filename] = " + _c;
            _c = Utils.valNull(Plot.FileSize.ToString(), true);
            _o = Utils.valNull(_r.FileSize.ToString(), true);
            if (_c != _o) _n += ", [FileSize] = " + _c;
            _c = Utils.valNull(Plot.MimeType);
            _o = Utils.valNull(_r.MimeType);
            if (_c != _o) _n += ", [MimeType] = " + _c;
            _c = Utils.valNull(Plot.Notes);
            _o = Utils.valNull(_r.Notes);
            if (_c != _o) _n += ", [Notes] = " + _c;
            _c = Utils.valNull(Plot.AttachmentType.ToString(), true);
            _o = Utils.valNull(_r.AttachmentType.ToString(), true);
            if (_c != _o) _n += ", [AttachmentType] = " + _c;
            _c = Utils.valNull(Plot.UpdatedBy.ToString(), true);
            _o = Utils.valNull(_r.UpdatedBy.ToString(), true);
            if (_c != _o) _n += ", [UpdatedBy] = " + _c;
            _c = Utils.valNull(Utils.ToDateString(Plot.UpdatedOn));
            _o = Utils.valNull(Utils.ToDateString(_r.UpdatedOn));
            if (_c != _o) _n += ", [UpdatedOn] = " + _c;
            _c = Utils.valNull(Plot.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _o = Utils.valNull(_r.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_c != _o) _n += ", [IsDeleted] = " + _c;

            if (_n == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ", so a
            // change to Notes alone for entry 42 gives "[Notes] = …" and "[EntryID] = 42". A
            // quoted 'null' in the condition becomes a bare null.
            SqlDataReader _dr = await Utils.K("dbo.[PlotAttachment]", _n.Substring(2), _q.Substring(5).Replace("'null'", "null"));
            return DTO.PlotAttachment(_dr);
        }

        public static async Task<int> DeletePlotAttachment(PlotAttachment Plot)
        {
            await BusinessLogic.ValidateBeforePost(Plot, MyCode.Utils.CrudAction.Delete);

            string _q = "", _c = "";
            // Plot_Select runs first, so a missing row, a version mismatch or a failed ownership
            // check throws before anything is deleted.
            PlotAttachment _r = await Plot_Select(Plot);

            _c = Plot.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_c)) _c = "null";
            _q += " AND [EntryID] = " + _c;

            return await Utils.M("dbo.[PlotAttachment]", _q.Substring(5).Replace("'null'", "null"));
        }

        /// <summary>
        /// Loads the stored row for Plot.EntryID and throws unless exactly one row matches and its
        /// SysRowVersion equals the caller's.
        /// </summary>
        private static async Task<PlotAttachment> Plot_Select(PlotAttachment Plot)
        {
            SqlDataReader _sdr = await Utils.V($"SELECT * FROM PlotAttachment e WHERE 1=1 AND e.[EntryID] = " + Plot.EntryID.ToString(CultureInfo.InvariantCulture));
            List<PlotAttachment> _sr = DTO.PlotAttachment(_sdr);
            if (_sr == null || _sr.Count != 1) throw new Exception("");
            PlotAttachment _r = _sr[0];
            if (_r.SysRowVersion != Plot.SysRowVersion) throw new Exception("");

            // Skipped when either id is missing or the updater is the creator. Otherwise a
            // non-empty Config result for the updater returns the row at once.
            if (Plot.UpdatedBy.HasValue && _r.CreatedBy.HasValue && _r.CreatedBy.Value != Plot.UpdatedBy.Value)
            {
                List<Config> _cf = await DTO.Config("" + Plot.UpdatedBy.Value.ToString() + "");
                if (_cf != null && _cf.Count > 0) return _r;

                List<UserData> _ud = await DTO.UserData(""
                    + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + "" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "" + _r.CreatedBy.Value.ToString()
                    + "" + 1.ToString()
                    + "" + 1.ToString());
                // Only an active, undeleted creator triggers the lookup keyed on both ids; it must
                // return a row whose first cell is non-empty, or an exception is thrown.
                if (_ud != null && _ud.Count > 0 && _ud[0].IsActive && !_ud[0].IsDeleted)
                {
                    DataTable _dt = await Utils.GetDTAsync("" + Plot.UpdatedBy.Value.ToString() + "" + _r.CreatedBy.Value.ToString() + "", false, "", "");
                    if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }
            return _r;
        }

        public static async Task<List<PlotAttachment>> PlotAttachment()
        {
            SqlDataReader _dr = await Utils.V(Models.PlotAttachment.ALL());
            return DTO.PlotAttachment(_dr);
        }

        public static async Task<List<PlotAttachment>> PlotAttachment(int PlotFK)
        {
            SqlDataReader _dr = await Utils.V($"SELECT * FROM PlotAttachment e WHERE 1=1 AND e.[PlotFK] = " + PlotFK.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotAttachment(_dr);
        }

        // Filter returns PagedMode..
        public static async Task<List<PlotAttachment>> PlotAttachment(string Filter, int PageNo, int PageSize)
        {
            SqlDataReader _dr = await Utils.V(Models.PlotAttachment.ALL(Filter, PageNo, PageSize));
            return DTO.PlotAttachment(_dr);
        }

        // Filter returns PagedMode..
        public static async Task<List<PlotAttachment>> PlotAttachment(string Filter, string Column, int Value, int PageNo, int PageSize)
        {
            // Every non-word character is stripped from Column before it is bracketed, so "Plot
            // FK]" becomes "PlotFK"; a null Column gives empty brackets.
            SqlDataReader _dr = await Utils.V(Models.PlotAttachment.ALL(Filter, PageNo, PageSize)
                + $" AND e.[" + Regex.Replace(Column ?? "", @"[^\w]", "") + "] = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotAttachment(_dr);
        }

        // Filter returns PagedMode..
        public static async Task<List<PlotAttachment>> PlotAttachment(string Filter, int PageNo, int PageSize, string Where)
        {
            // Where is appended exactly as given after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader _dr = await Utils.V(Models.PlotAttachment.ALL(Filter, PageNo, PageSize) + Where);
            return DTO.PlotAttachment(_dr);
        }

        /// <summary>
        /// The literal "null", in any letter case, skips the check on its input. Otherwise PlotFK
        /// must parse as an int and Filename may have at most 250 characters.
        /// </summary>
        public static async Task<List<PlotAttachment>> Plot_Validate(string PlotFK, string Filename)
        {
            if (PlotFK.ToLower() != "null" && !int.TryParse(PlotFK, out _))
                throw new System.Exception("Bad param: PlotFK input");
            if (Filename.ToLower() != "null" && Filename.Length > 250)
                throw new System.Exception("Bad param: Filename input");
            // PlotFK is inserted unquoted, while Filename goes through
            // Utils.SingleQuotesExceptNull.
            SqlDataReader _dr = await Utils.V($"exec [PlotAttachament_Plot] {PlotFK}"
                + $", " + Utils.SingleQuotesExceptNull(Filename));
            return DTO.PlotAttachment(_dr);
        }
    }
}
