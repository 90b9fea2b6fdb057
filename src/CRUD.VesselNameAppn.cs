/*
 * Loads VesselNameAppn records and creates VesselNameAppnAttachment rows by building query text
 * and passing it to Utils.V or Utils.I. DTO methods turn the returned SqlDataReader into lists.
 * Get reloads a record by EntryID and enforces row-version and ownership rules before returning
 * the stored copy. The read overloads validate their string arguments or filter text before any
 * query runs. ValidateAndCreateAsync assembles parallel column, value and update lists for the
 * attachment insert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion. Otherwise it throws, which
        /// stops the caller before any write.
        /// </summary>
        public static async Task<VesselNameAppn> Get(VesselNameAppn SCH)
        {
            List<VesselNameAppn> query = await CRUD.VesselNameAppn(SCH.EntryID);
            if (query == null || query.Count != 1) throw new Exception("Record cannot be found.");

            VesselNameAppn record = query[0];

            if (record.SysRowVersion != SCH.SysRowVersion)
                throw new Exception("Data that are now submitted have been changed in the databse. Please refresh and submit again.");

            // Ownership checks run only when the updater and creator are both known and differ. A
            // non-empty Config result for the updater's id skips them.
            if (SCH.UpdatedBy.HasValue && record.CreatedBy.HasValue && record.CreatedBy.Value != SCH.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("SELECT [MyValue] FROM [dbo].[Config] WHERE ConfigID = " + SCH.UpdatedBy.Value.ToString() + "");
                if (config == null || config.Count == 0)
                {
                    // Reads the most recent VesselNameU row for the current session user and the
                    // creator's id. Session values fall back to the text "null" when absent.
                    List<UserData> UserData = await DTO.UserData("SELECT TOP (1) VesselNameU.UserEntryID, VesselNameU.UserGrps, VesselNameU.UserRole, VesselNameU.IsActive, VesselNameU.IsDeleted FROM VesselNameU WHERE VesselNameU.UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND VesselNameU.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND VesselNameU.UserName = N'" + record.CreatedBy.Value.ToString() + "' ORDER BY VesselNameU.SysCreatedDate DESC");
                    // A null list, an empty list, or an inactive or deleted user each end the
                    // checks without error, and the record is returned.
                    if (UserData != null)
                        if (UserData.Count > 0)
                            if (UserData[0].IsActive && !UserData[0].IsDeleted)
                            {
                                DataTable dt = await Utils.GetDTAsync("SELECT TOP (1) UserRole FROM VesselNameU WHERE UserEntryID = " + SCH.UpdatedBy.Value.ToString() + " AND UserName = N'" + record.CreatedBy.Value.ToString() + "' ORDER BY SysCreatedDate DESC", false, "", "");
                                // Access is refused when no role row exists for the updater or
                                // when its role is empty text.
                                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                                    throw new Exception("Access denied.");
                            }
                }
            }

            return record;
        }
        public static async Task<List<VesselNameAppn>> VesselNameAppn()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselNameAppn(reader);
        }
        /// <summary>
        /// Each argument must be the literal "null" in any case, or else parse: the first two as
        /// ints and the third as a date. A failure throws before the query is sent. The parsed
        /// values are discarded, and the original strings are what reach the query text.
        /// </summary>
        public static async Task<List<VesselNameAppn>> VesselNameAppn(string EntryID, string UpdatedByFK, string UpdatedOn)
        {
            int UpdatedBy;
            DateTime dateTime;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out UpdatedBy))
                throw new Exception("UpdatedByFK is corrupted.");
            if (UpdatedByFK.ToLower() != "null" && !int.TryParse(UpdatedByFK, out UpdatedBy))
                throw new Exception("UpdatedByFK is corrupted.");
            if(UpdatedOn.ToLower() != "null" && !DateTime.TryParse(UpdatedOn, out dateTime))
                throw new Exception("UpdatedOn is corrupted.");

            SqlDataReader reader = await Utils.V("" + EntryID + "" + UpdatedByFK + "" + UpdatedOn);
            return DTO.VesselNameAppn(reader);
        }
        public static async Task<List<VesselNameAppn>> VesselNameAppn(int VesselNameAppnID)
        {
            SqlDataReader reader = await Utils.V("" + VesselNameAppnID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselNameAppn(reader);
        }
        public static async Task<List<VesselNameAppn>> VesselNameAppn(string ColumnName, int Page, int RecordsPerPage)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppn.ALL(ColumnName, Page, RecordsPerPage));
            return DTO.VesselNameAppn(reader);
        }
        /// <summary>
        /// FieldValue is written with invariant digits directly after FieldName and the ALL text,
        /// with no separator added.
        /// </summary>
        public static async Task<List<VesselNameAppn>> VesselNameAppn(string ColumnName, string FieldName, int FieldValue, int Page, int RecordsPerPage)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppn.ALL(ColumnName, Page, RecordsPerPage) + "" + FieldName + "" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselNameAppn(reader);
        }
        /// <summary>
        /// Where is appended after the ALL text only once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<VesselNameAppn>> VesselNameAppn(string ColumnName, int Page, int RecordsPerPage, string Where)
        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VesselNameAppn.ALL(ColumnName, Page, RecordsPerPage) + Where);
            return DTO.VesselNameAppn(reader);
        }

        /// <summary>
        /// Validates as a create, then builds SQLCol (columns), SQLVal1 (values), SQLVal2 (update
        /// pairs) and SQLWhere from the foreign key and file name. List entries start with ", ",
        /// which Substring(2) removes. SQLWhere has its first five characters cut and any " FROM
        /// VesselNameAppnAttachment " text removed.
        /// </summary>
        public async static Task<List<VesselNameAppnAttachment>> ValidateAndCreateAsync(VesselNameAppnAttachment CAT)
        {
            await BusinessLogic.ValidateBeforePost(CAT, Utils.CrudAction.Create);

            string SQLCol = "";
            string SQLVal1 = "";
            string SQLVal = "";
            string SQLVal2 = "";
            string SQLWhere = "";

            // Non-text values such as ids, sizes and types are passed to valNull with true.
            // Filename, MimeType and Notes are passed without it.
            SQLVal = Utils.valNull(CAT.VesselNameAppnFK.ToString(CultureInfo.InvariantCulture), true);
            SQLWhere += "" + SQLVal;
            SQLCol += ", VesselNameAppnFK";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", VesselNameAppnFK=" + SQLVal;

            SQLVal = Utils.valNull(CAT.Filename);
            SQLWhere += "" + SQLVal;
            SQLCol += ", Filename";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", Filename=" + SQLVal;

            SQLVal = Utils.valNull(CAT.FileSize.ToString(), true);
            SQLCol += ", FileSize";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", FileSize=" + SQLVal;

            SQLVal = Utils.valNull(CAT.MimeType);
            SQLCol += ", MimeType";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", MimeType=" + SQLVal;

            SQLVal = Utils.valNull(CAT.Notes);
            SQLCol += ", Notes";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", Notes=" + SQLVal;

            SQLVal = Utils.valNull(CAT.AttachmentType.ToString(), true);
            SQLCol += ", AttachmentType";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", AttachmentType=" + SQLVal;

            SQLVal = Utils.valNull(CAT.CreatedBy.ToString(), true);
            SQLCol += ", CreatedBy";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", CreatedBy=" + SQLVal;

            // CreatedOn is converted with ToDateString before valNull, so the insert and update
            // lists get the same formatted date text.
            SQLVal = Utils.valNull(Utils.ToDateString(CAT.CreatedOn)); 
            SQLCol += ", CreatedOn";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += ", CreatedOn=" + SQLVal;

            SQLVal = "null";
            SQLCol += ", ServerFileName";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += "" + SQLVal;

            SQLVal = "null";
            SQLCol += ", FilePath";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += "" + SQLVal;

            SQLVal = "";
            SQLCol += ", EntryID";
            SQLVal1 += ", " + SQLVal;
            SQLVal2 += "" + SQLVal;

            SqlDataReader reader = await Utils.I("VesselNameAppnAttachment", SQLCol.Substring(2), SQLVal1.Substring(2), SQLVal2.Substring(2), SQLWhere.Substring(5).Replace(" FROM VesselNameAppnAttachment ", ""));
            return DTO.VesselNameAppnAttachment(reader);
        }
    }
}
