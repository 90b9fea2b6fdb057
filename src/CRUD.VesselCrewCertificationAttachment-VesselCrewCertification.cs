/*
 * Fetches vessel crew certification rows by several filters, and creates, edits and deletes rows
 * in dbo.[VesselCrewCertificationAttachment]. The fetch overloads either parse integer filters
 * before embedding them, or screen caller text with IsColumnName or IsFilterCondition before
 * appending it to the ALL query. Each attachment writer first runs
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Put and Delete then reload the
 * stored row through GetVesselCrewCertificationAttachment, whose existence and SysRowVersion
 * checks throw before Utils.K or Utils.M is called.
 */
using System;
using System.Collections.Generic;


using System.Data.SqlClient;
using System.Globalization;
using System.IO;

using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Security.Principal;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of VesselCrewCertificationAttachment with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<VesselCrewCertificationAttachment> GetVesselCrewCertificationAttachment(VesselCrewCertificationAttachment row)
        {
            // Reads by EntryID through a SQL parameter rather than concatenated text. There is no
            // IsDeleted filter, so soft-deleted rows are still found.
            List<VesselCrewCertificationAttachment> rows = DTO.VesselCrewCertificationAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.[VesselCrewCertificationAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // Zero rows or several rows throw Utils.MsgUpdateCheckError.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // A SysRowVersion different from the caller's throws Utils.MsgDBVersionConflict, so
            // work based on a stale copy stops here.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        #region fetch
        /// <summary>
        /// Each filter is either the text "null" in any letter case, which becomes an IS NULL test,
        /// or an integer. Anything else throws, and a null string throws at ToLower.
        /// </summary>
        public static async Task<List<VesselCrewCertification>> GetVesselCrewCertificationByFilter2(string filter1, string filter2)
        {
            int VesselCrewCertificationFK = 0;
            if (filter1.ToLower() != "null" && !int.TryParse(filter1, out VesselCrewCertificationFK))
                throw new Exception("Invalid VesselCrewCertificationFK.");
            int CreatedBy = 0;
            if (filter2.ToLower() != "null" && !int.TryParse(filter2, out CreatedBy))
                throw new Exception("Invalid CreatedBy.");
            SqlDataReader rdr;
            // (0=0) is always true, so both tests can be joined with AND. For example, filter1
            // "12" and filter2 "NULL" give WHERE (0=0) AND VesselCrewCertificationFK=12 AND
            // CreatedBy IS NULL.
            rdr = await Utils.V("SELECT * FROM VesselCrewCertification WHERE (0=0) AND VesselCrewCertificationFK" + (filter1.ToLower() == "null" ? " IS NULL" : "=" + VesselCrewCertificationFK.ToString(CultureInfo.InvariantCulture)) + " AND CreatedBy" + (filter2.ToLower() == "null" ? " IS NULL" : "=" + CreatedBy.ToString(CultureInfo.InvariantCulture)));
            return DTO.VesselCrewCertification(rdr);
        }
        public static async Task<List<VesselCrewCertification>> GetVesselCrewCertificationByFilter(string filter1, int filter2, int filter3)
        {
            SqlDataReader rdr;
            // Passes filter1 as the criteria and filter2 and filter3 as the paging values to
            // VesselCrewCertification.ALL, with no further checks.
            rdr = await Utils.V(Models.VesselCrewCertification.ALL(filter1, filter2, filter3));
            return DTO.VesselCrewCertification(rdr);
        }

        public static async Task<List<VesselCrewCertification>> GetVesselCrewCertificationByFilter(string filter, string condition, int conditionValue, int filter2, int filter3)
        {
            SqlDataReader rdr;
            // The column name is appended unquoted, so it must pass IsColumnName or an
            // ArgumentException is thrown. The value is an int written in invariant culture; for
            // example, "CreatedBy" with 5 adds " AND CreatedBy = 5".
            if (!IsColumnName(condition)) throw new ArgumentException("Invalid column name.", nameof(condition));
            rdr = await Utils.V(Models.VesselCrewCertification.ALL(filter, filter2, filter3) + " AND " + condition + " = " + conditionValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselCrewCertification(rdr);
        }

        public static async Task<List<VesselCrewCertification>> GetVesselCrewCertificationByFilter(string filter1, int filter2, int filter3, string filter)
        {
            // The trailing filter text is appended directly after the ALL query, so it must pass
            // IsFilterCondition or "Invalid filter" is thrown.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader rdr;
            rdr = await Utils.V(Models.VesselCrewCertification.ALL(filter1, filter2, filter3) + filter);
            return DTO.VesselCrewCertification(rdr);
        }
        #endregion
        #region Attachments

        #region Post

        public static async Task<List<VesselCrewCertificationAttachment>> PostVesselCrewCertificationAttachment(VesselCrewCertificationAttachment data)
        {
            // Create validation runs before any SQL text is built, so a failure there stops the
            // insert.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            string InsertCols = "";
            string Conditions = "";
            string InsertValues = "";
            string Updates = "";
            string KeyValue = Utils.valNull(data.VesselCrewCertificationFK.ToString(CultureInfo.InvariantCulture), true);

            // VesselCrewCertificationFK and Filename are the only values added to Conditions, so
            // together they form the match condition passed to Utils.I. Every value also goes into
            // the column, value and assignment lists in the same order.
            Conditions = Conditions + " AND VesselCrewCertificationFK = " + KeyValue;

            InsertCols = InsertCols + ", VesselCrewCertificationFK";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", VesselCrewCertificationFK = " + KeyValue;


            KeyValue = Utils.valNull(data.Filename);

            Conditions = Conditions + " AND Filename = " + KeyValue;

            InsertCols = InsertCols + ", Filename";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", Filename = " + KeyValue;

            // FileSize, AttachmentType and CreatedBy go to valNull with the second argument.
            // Filename, MimeType, Notes and the formatted CreatedOn go without it.
            KeyValue = Utils.valNull(data.FileSize.ToString(), true);

            InsertCols = InsertCols + ", FileSize";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", FileSize = " + KeyValue;

            KeyValue = Utils.valNull(data.MimeType);

            InsertCols = InsertCols + ", MimeType";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", MimeType = " + KeyValue;

            KeyValue = Utils.valNull(data.Notes);

            InsertCols = InsertCols + ", Notes";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", Notes = " + KeyValue;

            KeyValue = Utils.valNull(data.AttachmentType.ToString(), true);

            InsertCols = InsertCols + ", AttachmentType";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", AttachmentType = " + KeyValue;

            KeyValue = Utils.valNull(data.CreatedBy.ToString(), true);

            InsertCols = InsertCols + ", CreatedBy";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", CreatedBy = " + KeyValue;

            KeyValue = Utils.valNull(Utils.ToDateString(data.CreatedOn));

            InsertCols = InsertCols + ", CreatedOn";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", CreatedOn = " + KeyValue;

            // UpdatedBy, UpdatedOn and IsDeleted take the fixed literals "null", "null" and "0"
            // rather than the caller's values.
            KeyValue = "null";

            InsertCols = InsertCols + ", UpdatedBy";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", UpdatedBy = " + KeyValue;

            KeyValue = "null";

            InsertCols = InsertCols + ", UpdatedOn";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", UpdatedOn = " + KeyValue;

            KeyValue = "0";

            InsertCols = InsertCols + ", IsDeleted";

            InsertValues = InsertValues + ", " + KeyValue;

            Updates = Updates + ", IsDeleted = " + KeyValue;

            // Substring(2) strips the leading ", " from the three lists and Substring(5) the
            // leading " AND " from Conditions. The returned reader is mapped into the result list.
            SqlDataReader rdr = await Utils.I("dbo.[VesselCrewCertificationAttachment]", InsertCols.Substring(2), InsertValues.Substring(2), Updates.Substring(2), Conditions.Substring(5).Replace("),(", "),("));
            return DTO.VesselCrewCertificationAttachment(rdr);
        }

        #endregion

        #region Put

        public static async Task<List<VesselCrewCertificationAttachment>> PutVesselCrewCertificationAttachment(VesselCrewCertificationAttachment data)
        {
            // Edit validation runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string Updates = "";
            string Conditions = "";

            string KeyValue = "";

            string oKeyValue = "";
            
            // Reloads the stored row, so a missing row or a version mismatch throws here, before
            // any update text is built. oData keeps the stored values for comparison.
            VesselCrewCertificationAttachment original = await GetVesselCrewCertificationAttachment(data);
            VesselCrewCertificationAttachment oData = original;

            original = null;

            KeyValue =  Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // The update condition is the caller's EntryID alone.
            Conditions = Conditions + " AND EntryID = " + KeyValue;

            KeyValue =  Utils.valNull(data.VesselCrewCertificationFK.ToString(CultureInfo.InvariantCulture), true);

            oKeyValue =  Utils.valNull(oData.VesselCrewCertificationFK.ToString(CultureInfo.InvariantCulture), true);

            // Each field compares the caller's formatted value with the stored one and adds an
            // assignment only when they differ. For example, a new Notes value with everything
            // else unchanged leaves Updates holding just the Notes assignment.
            if(KeyValue != oKeyValue) Updates = Updates + ", VesselCrewCertificationFK = " + KeyValue;

            KeyValue =  Utils.valNull(data.Filename);

            oKeyValue =  Utils.valNull(oData.Filename);

            if(KeyValue != oKeyValue) Updates = Updates + ", Filename = " + KeyValue;

            KeyValue =  Utils.valNull(data.FileSize.ToString(), true);

            oKeyValue =  Utils.valNull(oData.FileSize.ToString(), true);

            if(KeyValue != oKeyValue) Updates = Updates + ", FileSize = " + KeyValue;

            KeyValue =  Utils.valNull(data.MimeType);

            oKeyValue =  Utils.valNull(oData.MimeType);

            if(KeyValue != oKeyValue) Updates = Updates + ", MimeType = " + KeyValue;

            KeyValue =  Utils.valNull(data.Notes);

            oKeyValue =  Utils.valNull(oData.Notes);

            if(KeyValue != oKeyValue) Updates = Updates + ", Notes = " + KeyValue;

            KeyValue =  Utils.valNull(data.AttachmentType.ToString(), true);

            oKeyValue =  Utils.valNull(oData.AttachmentType.ToString(), true);

            if(KeyValue != oKeyValue) Updates = Updates + ", AttachmentType = " + KeyValue;

            // CreatedBy and CreatedOn are not compared, so Put never changes them.
            KeyValue =  Utils.valNull(data.UpdatedBy.ToString(), true);

            oKeyValue =  Utils.valNull(oData.UpdatedBy.ToString(), true);

            if(KeyValue != oKeyValue) Updates = Updates + ", UpdatedBy = " + KeyValue;

            KeyValue =  Utils.valNull(Utils.ToDateString(data.UpdatedOn));

            oKeyValue =  Utils.valNull(Utils.ToDateString(oData.UpdatedOn));

            if(KeyValue != oKeyValue) Updates = Updates + ", UpdatedOn = " + KeyValue;

            KeyValue =  Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            oKeyValue =  Utils.valNull(oData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if(KeyValue != oKeyValue) Updates = Updates + ", IsDeleted = " + KeyValue;


            // When nothing changed, Utils.K is not called and the result is null, not an empty
            // list.
            if(Updates == "") {
                return null;
            }

            // Leading separators are stripped as in Post before the assignments and the EntryID
            // condition go to Utils.K.
            SqlDataReader rdr = await Utils.K("dbo.[VesselCrewCertificationAttachment]", Updates.Substring(2), Conditions.Substring(5).Replace("),(", "),("));
            return DTO.VesselCrewCertificationAttachment(rdr);
        }

        #endregion

        #region Delete
        public static async Task<int> DeleteVesselCrewCertificationAttachment(VesselCrewCertificationAttachment data)
        {

            // Delete validation comes before the stored row is reloaded.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string Conditions = "";

            // The reload throws on a missing row or a SysRowVersion mismatch before Utils.M runs.
            VesselCrewCertificationAttachment oData = await GetVesselCrewCertificationAttachment(data);

            string entryID = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))entryID = "null";
            // The delete condition is the EntryID alone, and the integer from Utils.M is returned.
            Conditions = Conditions + " AND EntryID = " + entryID;
            
            return await Utils.M("dbo.[VesselCrewCertificationAttachment]", Conditions.Substring(5).Replace("),(", "),("));
        }

        #endregion

        #endregion
    }
}
