/*
 * Static CRUD helpers that build text from their arguments, pass it to Utils.V, Utils.I, Utils.K
 * or Utils.M, and map the returned reader into model lists through DTO. The
 * SearchWarrantProcessingException methods append caller values to Strings entries or to the text
 * from SearchWarrantProcessingException.ALL, after checking the ones that are spliced in raw. The
 * EnumerationArea methods run BusinessLogic.ValidateBeforePost first and then build their
 * fragments field by field. Edit and Delete read the stored row through the private Get before
 * building their condition, and Edit sends only the fields whose formatted text differs from that
 * row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Get

        /// <summary>
        /// The employee ID is formatted with the invariant culture, so the text after Strings._2009
        /// is plain digits with an optional leading minus on any server locale; for example, 57
        /// becomes "57".
        /// </summary>
        public static async Task<List<SearchWarrantProcessingException>> GetByEmployee(int EmpID)
        {
            var sdr = await Utils.V(Strings._2009 + EmpID.ToString(CultureInfo.InvariantCulture));

            return DTO.SearchWarrantProcessingException(sdr);
        }

        public static async Task<List<SearchWarrantProcessingException>> Reject(string TicketID, string ProcessingID, string Remarks)
        {
            // Each argument must either lower-case to Strings._16 or parse: TicketID and
            // ProcessingID as ints, Remarks as a DateTime. Otherwise a distinct message
            // (Strings._106, _210 or _212) is thrown before anything is sent. The raw strings, not
            // the parsed values, are spliced in, so these checks decide what text can appear. A
            // null argument throws at ToLower.
            if (TicketID.ToLower() != Strings._16 && !int.TryParse(TicketID, out int test))
                throw new Exception(Strings._106);

            if (ProcessingID.ToLower() != Strings._16 && !int.TryParse(ProcessingID, out test))
                throw new Exception(Strings._210);

            if (Remarks.ToLower() != Strings._16 && !DateTime.TryParse(Remarks, out DateTime testDT))
                throw new Exception(Strings._212);

            // The inputs are interleaved with Strings._2010, _2011 and _2012 in a fixed order, so
            // each value always follows the same separator.
            var sdr = await Utils.V(Strings._2010 + TicketID + Strings._2011 + ProcessingID + Strings._2012 + Remarks);

            return DTO.SearchWarrantProcessingException(sdr);
        }

        /// <summary>
        /// The text here is exactly what SearchWarrantProcessingException.ALL returns for the three
        /// IDs; the next two overloads append to this same base.
        /// </summary>
        public static async Task<List<SearchWarrantProcessingException>> Post(string TicketID, int ProcessingID, int NextProcessingID)
        {
            var sdr = await Utils.V(Models.SearchWarrantProcessingException.ALL(TicketID,ProcessingID,NextProcessingID));

            return DTO.SearchWarrantProcessingException(sdr);
        }

        public static async Task<List<SearchWarrantProcessingException>> Post(string TicketID, string Notes, int EmpID, int ProcessingID, int NextProcessingID)
        {
            // Notes goes after Strings._1913 and the invariant-formatted employee ID after
            // Strings._1914, both behind the ALL base.
            var sdr = await Utils.V(Models.SearchWarrantProcessingException.ALL(TicketID,ProcessingID,NextProcessingID) + Strings._1913 + Notes + Strings._1914 + EmpID.ToString(CultureInfo.InvariantCulture));

            return DTO.SearchWarrantProcessingException(sdr);
        }


        public static async Task<List<SearchWarrantProcessingException>> Post(string TicketID, int ProcessingID, int NextProcessingID, string Notes)
        {
            // Notes is appended directly after the ALL base, so IsFilterCondition must accept it;
            // otherwise "Invalid filter" is thrown before Utils.V is reached.
            if (!IsFilterCondition(Notes)) throw new Exception("Invalid filter");
            var sdr = await Utils.V(Models.SearchWarrantProcessingException.ALL(TicketID,ProcessingID,NextProcessingID) + Notes);

            return DTO.SearchWarrantProcessingException(sdr);
        }



        #endregion




        #region Deprecations

        /// <summary>
        /// Validation with CrudAction.Create runs first, so a rejected object throws before any
        /// fragment is built. Five strings then grow in step: every field adds to columns,
        /// paramValues and paramNames, and only EnumeratedBy, AddressStreetFK and TargetIndustryFK
        /// also add to values.
        /// </summary>
        public static async Task<List<EnumerationArea>> Post(EnumerationArea oEnumerationArea)
        {
            await BusinessLogic.ValidateBeforePost(oEnumerationArea, Utils.CrudAction.Create);

            string columns = "";
            string values = "";
            string paramStr = "";
            string paramNames = "";
            string paramValues = "";

            // Numeric and ID fields go through valNull with true, while dates and Notes go through
            // it without; Edit uses the same choice for each field, so both methods format a value
            // the same way.
            paramStr = Utils.valNull(oEnumerationArea.EnumeratedBy.ToString(CultureInfo.InvariantCulture), true);
            values += Strings._1915 + paramStr;
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1917;
            paramNames += Strings._1918 + paramStr;

            paramStr = Utils.valNull(oEnumerationArea.AddressStreetFK.ToString(), true);
            values += Strings._1919 + paramStr;
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1920;
            paramNames += Strings._1921 + paramStr;

            paramStr = Utils.valNull(oEnumerationArea.TargetIndustryFK.ToString(), true);
            values += Strings._1922 + paramStr;
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1923;
            paramNames += Strings._1924 + paramStr;

            // From DateStarted onwards nothing is added to values; only columns, paramValues and
            // paramNames keep growing.
            paramStr = Utils.valNull(Utils.ToDateString(oEnumerationArea.DateStarted));
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1925;
            paramNames += Strings._1926 + paramStr;

            paramStr = Utils.valNull(oEnumerationArea.Notes);
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1927;
            paramNames += Strings._1928 + paramStr;

            paramStr = Utils.valNull(oEnumerationArea.CreatedBy.ToString(), true);
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1929;
            paramNames += Strings._1930 + paramStr;

            paramStr = Utils.valNull(Utils.ToDateString(oEnumerationArea.CreatedOn));
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1931;
            paramNames += Strings._1932 + paramStr;

            // The last three columns use the same Strings._1934, _1936 and _1938 fragments that
            // Edit uses for UpdatedBy, UpdatedOn and IsDeleted. Here they get fixed text
            // (Strings._16, Strings._16, Strings._211), so on create whatever the caller set in
            // those properties is ignored.
            paramStr = Strings._16;
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1933;
            paramNames += Strings._1934 + paramStr;


            paramStr = Strings._16;
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1935;
            paramNames += Strings._1936 + paramStr;

            paramStr = Strings._211;
            paramValues += Strings._1916 + paramStr;
            columns += Strings._1937;
            paramNames += Strings._1938 + paramStr;



            // Each Substring strips the separator in front of the first fragment: two characters
            // from columns, paramValues and paramNames, and five from values. These offsets must
            // match the lead of Strings._1917, _1916, _1918 and _1915, and a string shorter than
            // its offset throws. Any Strings._1939 in the trimmed values is then replaced by
            // Strings._1940.
            var sdr = await Utils.I(Strings._2005, columns.Substring(2), paramValues.Substring(2), paramNames.Substring(2), values.Substring(5).Replace(Strings._1939, Strings._1940));

            return DTO.EnumerationArea(sdr);
        }

        public static async Task<List<EnumerationArea>> Edit(EnumerationArea oEnumerationArea)
        {
            // Edit validation runs before the stored row is read, so an invalid object never
            // triggers the lookup.
            await BusinessLogic.ValidateBeforePost(oEnumerationArea, Utils.CrudAction.Edit);

            string query = "";
            string conditions = "";
            string paramStr = "";


            // Get returns a new, empty EnumerationArea when no row comes back. In that case every
            // field that differs from a default object counts as changed.
            EnumerationArea objOld = await Get(oEnumerationArea);


            // EntryID only forms the condition and is never compared, so Edit cannot change the
            // key itself.
            paramStr = Utils.valNull(oEnumerationArea.EntryID.ToString(CultureInfo.InvariantCulture), true);
            conditions += Strings._1593 + paramStr;
            paramStr = Utils.valNull(oEnumerationArea.EnumeratedBy.ToString(CultureInfo.InvariantCulture), true);
            var paramStrOld = Utils.valNull(objOld.EnumeratedBy.ToString(CultureInfo.InvariantCulture), true);
            // Each field is formatted the same way on both sides and added only when the two texts
            // differ. For example, stored Notes "a" and sent Notes "b" add Strings._1928 plus the
            // formatted "b", while equal values add nothing.
            if (paramStr != paramStrOld) query += Strings._1918 + paramStr;
            paramStr = Utils.valNull(oEnumerationArea.AddressStreetFK.ToString(), true);
            paramStrOld = Utils.valNull(objOld.AddressStreetFK.ToString(), true);
            if (paramStr != paramStrOld) query += Strings._1921 + paramStr;
            paramStr = Utils.valNull(oEnumerationArea.TargetIndustryFK.ToString(), true);
            paramStrOld = Utils.valNull(objOld.TargetIndustryFK.ToString(), true);
            if (paramStr != paramStrOld) query += Strings._1924 + paramStr;
            paramStr = Utils.valNull(Utils.ToDateString(oEnumerationArea.DateStarted));
            paramStrOld = Utils.valNull(Utils.ToDateString(objOld.DateStarted));
            if (paramStr != paramStrOld) query += Strings._1926 + paramStr;
            paramStr = Utils.valNull(oEnumerationArea.Notes);
            paramStrOld = Utils.valNull(objOld.Notes);
            if (paramStr != paramStrOld) query += Strings._1928 + paramStr;
            paramStr = Utils.valNull(oEnumerationArea.UpdatedBy.ToString(), true);
            paramStrOld = Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (paramStr != paramStrOld) query += Strings._1934 + paramStr;
            paramStr = Utils.valNull(Utils.ToDateString(oEnumerationArea.UpdatedOn));
            paramStrOld = Utils.valNull(Utils.ToDateString(objOld.UpdatedOn));
            if (paramStr != paramStrOld) query += Strings._1936 + paramStr;
            paramStr = Utils.valNull(oEnumerationArea.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            paramStrOld = Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (paramStr != paramStrOld) query += Strings._1938 + paramStr;

            // When no field changed there is nothing to send, so the method returns null rather
            // than an empty list, and callers must handle null.
            if (query == "")
                return null;

            // query loses a two-character lead and conditions a five-character lead, matching the
            // offsets that Post uses for the same kinds of strings.
            var sdr = await Utils.K(Strings._2005, query.Substring(2), conditions.Substring(5).Replace(Strings._1939, Strings._1940));

            return DTO.EnumerationArea(sdr);
        }

        public static async Task<int> Delete(EnumerationArea oEnumerationArea)
        {
            // Delete validation comes first, and any exception it throws stops the method before
            // the stored row is read.
            await BusinessLogic.ValidateBeforePost(oEnumerationArea, Utils.CrudAction.Delete);

            string conditions = "";
            EnumerationArea objOld = await Get(oEnumerationArea);
            var paramStr = oEnumerationArea.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty ID text falls back to Strings._16, so the condition never ends right after
            // its key fragment.
            if (string.IsNullOrEmpty(paramStr))
            {
                paramStr = Strings._16;
            }
            conditions += Strings._1593 + paramStr;
            // Only the entry ID ends up in the condition passed to Utils.M, whose int result is
            // returned unchanged.
            return await Utils.M(Strings._2005, conditions.Substring(5).Replace(Strings._1939, Strings._1940));
        }

        /// <summary>
        /// Looks up by EntryID through CRUD.EnumerationArea and returns the first entry, or a fresh
        /// EnumerationArea when the list is null or empty. Callers therefore receive an object
        /// rather than null even for a missing row.
        /// </summary>
        private static async Task<EnumerationArea> Get(EnumerationArea oEnumerationArea)
        {
            List<EnumerationArea> lEnumerationArea = new List<EnumerationArea>();
            lEnumerationArea = await CRUD.EnumerationArea(oEnumerationArea.EntryID);
            var obj = lEnumerationArea is null || lEnumerationArea.Count == 0 ? new EnumerationArea() : lEnumerationArea[0];
            return obj;
        }

        #endregion
    }
}
