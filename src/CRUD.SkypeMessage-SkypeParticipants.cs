/*
 * Reads SkypeMessage rows and writes SkypeParticipants rows by building SQL text, passing it to
 * the Utils helpers and mapping the returned reader through DTO. Each read first checks that its
 * string ID arguments are either the literal "null" (any case) or parse as an int. Create, Update
 * and Delete each start with BusinessLogic.ValidateBeforePost for the matching CrudAction. Update
 * and Delete then call Retrieve, which loads the stored row and applies the row-version and
 * permission checks before any SQL is sent. Caller sort text is reduced to a fixed character set
 * by SafeSortOrder before it is appended.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The arguments are checked in the order CLIENT, COMPANY, REGISTERED_BY, and the first bad
        /// one throws. For example "NULL" passes because of ToLower, "12" passes and "abc" throws.
        /// A null argument fails at ToLower with a NullReferenceException.
        /// </summary>
        public static async Task<List<SkypeMessage>> GetAll(string CLIENT, string COMPANY, string REGISTERED_BY)
        {
            int tempint;
            if (CLIENT.ToLower() != "null" && !int.TryParse(CLIENT, out tempint))
            {
                throw new Exception("Client is not a valid ID");
            }
            else if (COMPANY.ToLower() != "null" && !int.TryParse(COMPANY, out tempint))
            {
                throw new Exception("Company is not a valid ID");
            }
            else if (REGISTERED_BY.ToLower() != "null" && !int.TryParse(REGISTERED_BY, out tempint))
            {
                throw new Exception("Registered By is not a valid ID");
            }

            // The using block disposes the reader, so DTO.SkypeMessage must finish consuming it
            // inside the block.
            using (SqlDataReader rdr = await Utils.V(Models.SkypeMessage.ALL(CLIENT, COMPANY, REGISTERED_BY)))
            {
                return DTO.SkypeMessage(rdr);
            }
        }
        public static async Task<List<SkypeMessage>> SkypeMessage(string CLIENT, int PAGECURRENT, int PAGINATE)
        {
            int tempint;
            if (CLIENT.ToLower() != "null" && !int.TryParse(CLIENT, out tempint))
            {
                throw new Exception("Client is not a valid ID");
            }

            using (SqlDataReader rdr = await Utils.V(Models.SkypeMessage.ALL(CLIENT, PAGECURRENT, PAGINATE)))
            {
                return DTO.SkypeMessage(rdr);
            }
        }
        /// <summary>
        /// Builds the query as ALL's text plus an ORDER BY / OFFSET / FETCH tail. For example,
        /// sortOrder "Name desc", OFFSET 50 and PAGINATE 25 append " ORDER BY Name desc OFFSET 50
        /// ROWS FETCH NEXT 25 ROWS ONLY". The invariant culture keeps the numbers as plain digits.
        /// </summary>
        public static async Task<List<SkypeMessage>> SkypeMessage(string CLIENT, string sortOrder, int OFFSET, int PAGECURRENT, int PAGINATE)
        {
            int tempint;
            if (CLIENT.ToLower() != "null" && !int.TryParse(CLIENT, out tempint))
            {
                throw new Exception("Client is not a valid ID");
            }
            using (SqlDataReader rdr = await Utils.V(Models.SkypeMessage.ALL(CLIENT, PAGECURRENT, PAGINATE) + " ORDER BY " + SafeSortOrder(sortOrder) + " OFFSET " + OFFSET.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PAGINATE.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY"))
            {
                return DTO.SkypeMessage(rdr);
            }
        }
        public static async Task<List<SkypeMessage>> SkypeMessage(string CLIENT, int PAGECURRENT, int PAGINATE, string sortOrder)
        {
            int tempint;
            if (CLIENT.ToLower() != "null" && !int.TryParse(CLIENT, out tempint))
            {
                throw new Exception("Client is not a valid ID");
            }
            // The filtered sort text is appended straight after ALL's output, with no ORDER BY
            // keyword or space added here.
            using (SqlDataReader rdr = await Utils.V(Models.SkypeMessage.ALL(CLIENT, PAGECURRENT, PAGINATE) + SafeSortOrder(sortOrder)))
            {
                return DTO.SkypeMessage(rdr);
            }
        }
        /// <summary>
        /// One pass builds four parallel fragments: column names, values, a SET list and a WHERE
        /// list. Only SkypeTopicFK, SkypeUserFK and ParticipantsID go into the WHERE list.
        /// UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, whatever DATA
        /// holds.
        /// </summary>
        public static async Task<List<SkypeParticipants>> Create(SkypeParticipants DATA)
        {
            await BusinessLogic.ValidateBeforePost(DATA, Utils.CrudAction.Create);

            //INSERT INTO SQL QUERY BUILDER
            string colNamesInsert = "", whereStr = "", val = "", strValsInsert = "", setStr = "";

            // The same val string feeds the WHERE, VALUES and SET fragments, so all three always
            // agree for a column.
            val = Utils.valNull(DATA.SkypeTopicFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereStr += " AND SkypeTopicFK = " + val;
            strValsInsert += ", " + val;
            colNamesInsert += ", SkypeTopicFK";
            setStr += ", SkypeTopicFK=" + val;
            val = Utils.valNull(DATA.SkypeUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereStr += " AND SkypeUserFK = " + val;
            strValsInsert += ", " + val;
            colNamesInsert += ", SkypeUserFK";
            setStr += ", SkypeUserFK=" + val;
            // DateAdded is inserted and set but is not part of the match condition.
            val = Utils.valNull(Utils.ToDateString(DATA.DateAdded));
            strValsInsert += ", " + val;
            colNamesInsert += ", DateAdded";
            setStr += ", DateAdded=" + val;
            val = Utils.valNull(DATA.ParticipantsID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereStr += " AND ParticipantsID = " + val;
            strValsInsert += ", " + val;
            colNamesInsert += ", ParticipantsID";
            setStr += ", ParticipantsID=" + val;
            val = Utils.valNull(DATA.CreatedBy.ToString(), true);
            strValsInsert += ", " + val;
            colNamesInsert += ", CreatedBy";
            setStr += ", CreatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(DATA.CreatedOn));
            strValsInsert += ", " + val;
            colNamesInsert += ", CreatedOn";
            setStr += ", CreatedOn=" + val;
            // These audit columns use fixed literals instead of values from DATA.
            val = "null";
            strValsInsert += ", " + val;
            colNamesInsert += ", UpdatedBy";
            setStr += ", UpdatedBy=" + val;
            val = "null";
            strValsInsert += ", " + val;
            colNamesInsert += ", UpdatedOn";
            setStr += ", UpdatedOn=" + val;
            val = "0";
            strValsInsert += ", " + val;
            colNamesInsert += ", IsDeleted";
            setStr += ", IsDeleted=" + val;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND SkypeTopicFK = 3 AND ..." becomes "SkypeTopicFK = 3 AND ...". Every
            // fragment gets at least one entry above, so none is empty when it is cut.
            using (SqlDataReader rdr = await Utils.I("In_SkypeParticipants", colNamesInsert.Substring(2), strValsInsert.Substring(2), setStr.Substring(2), whereStr.Substring(5).Replace("EntryID = NULL", "UpdatedBy IS NULL")))
            {
                return DTO.SkypeParticipants(rdr);
            }
        }
        /// <summary>
        /// The update writes only the columns whose formatted SQL text differs from the stored row.
        /// Retrieve throws first if the row is missing, stale or not editable by this user.
        /// </summary>
        public static async Task<List<SkypeParticipants>> Update(SkypeParticipants DATA)
        {
            await BusinessLogic.ValidateBeforePost(DATA, Utils.CrudAction.Edit);

            string setStr = "", whereStr = "", val;
            SkypeParticipants oldData = await Retrieve(DATA);
            // newData holds the row Retrieve loaded, so it carries the stored values that DATA is
            // compared against.
            SkypeParticipants newData = oldData;
            oldData = null;

            val = Utils.valNull(DATA.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The update targets a single row by EntryID.
            whereStr = whereStr + " AND EntryID = " + val;

            val = Utils.valNull(DATA.SkypeTopicFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string oldVal = Utils.valNull(newData.SkypeTopicFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Values are compared as formatted strings. For example, a stored SkypeTopicFK of 7
            // against 9 in DATA adds ", SkypeTopicFK=9"; equal values add nothing.
            if (val != oldVal) setStr = setStr + ", SkypeTopicFK=" + val;
            val = Utils.valNull(DATA.SkypeUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(newData.SkypeUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != oldVal) setStr = setStr + ", SkypeUserFK=" + val;
            val = Utils.valNull(Utils.ToDateString(DATA.DateAdded));
            oldVal = Utils.valNull(Utils.ToDateString(newData.DateAdded));
            if (val != oldVal) setStr = setStr + ", DateAdded=" + val;
            val = Utils.valNull(DATA.ParticipantsID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(newData.ParticipantsID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != oldVal) setStr = setStr + ", ParticipantsID=" + val;
            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            val = Utils.valNull(DATA.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(newData.UpdatedBy.ToString(), true);
            if (val != oldVal) setStr = setStr + ", UpdatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(DATA.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(newData.UpdatedOn));
            if (val != oldVal) setStr = setStr + ", UpdatedOn=" + val;
            val = Utils.valNull(DATA.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(newData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != oldVal) setStr = setStr + ", IsDeleted=" + val;

            // When nothing changed, the method returns null instead of an empty list and sends no
            // SQL.
            if (setStr == "") return null;

            // setStr is non-empty here, so Substring(2) is safe; whereStr always holds the EntryID
            // term.
            using (SqlDataReader rdr = await Utils.K("In_SkypeParticipants", setStr.Substring(2), whereStr.Substring(5).Replace("EntryID = NULL", "UpdatedBy IS NULL")))
            {
                return DTO.SkypeParticipants(rdr);
            }
        }
        public static async Task<int> Delete(SkypeParticipants DATA)
        {
            // Validation runs before Retrieve, and Retrieve's exceptions stop the delete before
            // Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(DATA, Utils.CrudAction.Delete);

            string whereStr = "", whereVal = "";
            // Retrieve is awaited for its checks: it throws on a missing row, a SysRowVersion
            // mismatch or a denied permission.
            SkypeParticipants oldData = await Retrieve(DATA);
            SkypeParticipants delData = oldData;
            oldData = null;

            whereVal = DATA.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(whereVal)) whereVal = "null";
            whereStr = whereStr + " AND EntryID = " + whereVal;

            // Strips the leading " AND " and returns the integer result of Utils.M.
            return await Utils.M("In_SkypeParticipants", whereStr.Substring(5).Replace("EntryID = NULL", "UpdatedBy IS NULL"));
        }
        /// <summary>
        /// Keeps only letters, digits, underscore, space, comma, period and square brackets. For
        /// example, "Name desc; --" becomes "Name desc ". Null or empty input returns an empty
        /// string.
        /// </summary>
        private static string SafeSortOrder(string sortOrder)
        {
            if (string.IsNullOrEmpty(sortOrder)) return "";
            return new string(sortOrder.Where(c => char.IsLetterOrDigit(c) || c == '_' || c == ' ' || c == ',' || c == '.' || c == '[' || c == ']').ToArray());
        }
    }
}
