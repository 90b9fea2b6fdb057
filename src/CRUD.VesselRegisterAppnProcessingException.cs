/*
 * Data access for VesselRegisterAppnProcessingException rows in the partial CRUD class. Each read
 * builds SELECT text, passes it to Utils.V and maps the returned SqlDataReader through
 * DTO.VesselRegisterAppnProcessingException into a list. The change routine and Delete first run
 * BusinessLogic.ValidateBeforePost. They then reload the stored row with GetDataBeforeUpdate,
 * which rejects a missing row or a SysRowVersion mismatch before the stored procedure
 * usp_VesselRegisterAppnProcessingException is reached. Edit makes the same existence and version
 * checks itself, adds a cross-user permission check, and returns the stored row without writing
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of VesselRegisterAppnProcessingException with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<VesselRegisterAppnProcessingException> GetDataBeforeUpdate(VesselRegisterAppnProcessingException row)
        {
            // EntryID is sent as a SqlParameter here, while the by-id reader further down puts the
            // number into the SQL text.
            List<VesselRegisterAppnProcessingException> rows = DTO.VesselRegisterAppnProcessingException(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM VesselRegisterAppnProcessingException WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // A null list, zero rows and more than one row all count as a failed lookup and throw
            // the same message.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // The caller's SysRowVersion must equal the stored one, so a row that has changed
            // since the caller read it is rejected here.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        /// <summary>
        /// Validated as an Edit, so it only works on an existing row: GetDataBeforeUpdate throws
        /// unless the EntryID exists exactly once with the same SysRowVersion. Returns null when no
        /// field differs from the stored row.
        /// </summary>
        public static async Task<List<VesselRegisterAppnProcessingException>> 
		Create(VesselRegisterAppnProcessingException data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            SqlDataReader Result;
            VesselRegisterAppnProcessingException dataBeforeUpdate = await GetDataBeforeUpdate(data);
            // sqlValuesClause only ever receives EntryID, while details collects ", Field: value"
            // for each field whose incoming value differs from the stored one. Note that strPrev
            // holds the incoming value and strNew the stored one.
            string sqlValuesClause = "", details = "", strPrev = "", strNew = "";

            // EntryID always goes into the key clause. For EntryID 7, the clause is ", EntryID="
            // followed by the text Utils.valNull returns for "7".
            strPrev = Utils.valNull(data.EntryID.ToString(), true);
            sqlValuesClause += ", EntryID=" + strPrev;

            strPrev = Utils.valNull(data.VesselRegisterAppnFK.ToString(), true);
            strNew = Utils.valNull(dataBeforeUpdate.VesselRegisterAppnFK.ToString(), true);
            if (strPrev != strNew) details += ", VesselRegisterAppnFK: " + strPrev;

            strPrev = Utils.valNull(data.ExceptionTypeFK.ToString(), true);
            strNew = Utils.valNull(dataBeforeUpdate.ExceptionTypeFK.ToString(), true);
            if (strPrev != strNew) details += ", ExceptionTypeFK: " + strPrev;

            // Dates are compared as their Utils.ToDateString text, so two values with the same
            // formatted text count as unchanged.
            strPrev = Utils.valNull(Utils.ToDateString(data.DateRaised));
            strNew = Utils.valNull(Utils.ToDateString(dataBeforeUpdate.DateRaised));
            if (strPrev != strNew) details += ", DateRaised: " + strPrev;

            strPrev = Utils.valNull(Utils.ToDateString(data.DateResolved));
            strNew = Utils.valNull(Utils.ToDateString(dataBeforeUpdate.DateResolved));
            if (strPrev != strNew) details += ", DateResolved: " + strPrev;

            strPrev = Utils.valNull(data.ExceptionNotes);
            strNew = Utils.valNull(dataBeforeUpdate.ExceptionNotes);
            if (strPrev != strNew) details += ", ExceptionNotes: " + strPrev;

            strPrev = Utils.valNull(data.ResolutionNotes);
            strNew = Utils.valNull(dataBeforeUpdate.ResolutionNotes);
            if (strPrev != strNew) details += ", ResolutionNotes: " + strPrev;

            strPrev = Utils.valNull(data.UpdatedBy.ToString(), true);
            strNew = Utils.valNull(dataBeforeUpdate.UpdatedBy.ToString(), true);
            if (strPrev != strNew) details += ", UpdatedBy: " + strPrev;

            strPrev = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            strNew = Utils.valNull(Utils.ToDateString(dataBeforeUpdate.UpdatedOn));
            if (strPrev != strNew) details += ", UpdatedOn: " + strPrev;

            strPrev = Utils.valNull(data.IsDeleted.ToString(), true);
            strNew = Utils.valNull(dataBeforeUpdate.IsDeleted.ToString(), true);
            if (strPrev != strNew) details += ", IsDeleted: " + strPrev;

            // When nothing differs from the stored row, no call is made and callers receive null
            // rather than an empty list.
            if (details == "")
            {
                return null;
            }

            // Substring(2) strips the leading ", " from both strings. If only DateResolved
            // changed, details becomes "DateResolved: " plus its value and the key clause becomes
            // "EntryID=" plus the id. The Replace of ", @" finds nothing to match when EntryID is
            // the only entry.
            Result = await Utils.K("usp_VesselRegisterAppnProcessingException", details.Substring(2), sqlValuesClause.Substring(2).Replace(", @", ", "));

            return DTO.VesselRegisterAppnProcessingException(Result);
        }

        /// <summary>
        /// Default listing: an empty where clause with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault, passed to the model's ALL text builder.
        /// </summary>
        public static async Task<List<VesselRegisterAppnProcessingException>> VesselRegisterAppnProcessingException()
        {
            SqlDataReader Result = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselRegisterAppnProcessingException(Result);
        }

        /// <summary>
        /// whereClause is handed to ALL as given, so it must already be valid SQL for the place ALL
        /// puts it.
        /// </summary>
        public static async Task<List<VesselRegisterAppnProcessingException>> 
		VesselRegisterAppnProcessingException(string whereClause, int pageNumber, int pageSize)
        {
            SqlDataReader Result = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessingException.ALL(whereClause, pageNumber, pageSize));
            return DTO.VesselRegisterAppnProcessingException(Result);
        }

        public static async Task<List<VesselRegisterAppnProcessingException>> 
		VesselRegisterAppnProcessingException(string whereClause, string filterName, int filterValue, int pageNumber, int pageSize)
        {
            // filterName ends up in the SQL text, so only letters, digits and the characters _ @ #
            // $ are accepted. An empty or null name, or any other character, throws before a query
            // is built.
            if (string.IsNullOrEmpty(filterName))
                throw new Exception("Filter name must be a valid parameter name.");
            foreach (char c in filterName)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '@' && c != '#' && c != '$')
                    throw new Exception("Filter name must be a valid parameter name.");
            }

            SqlDataReader Result = await Utils.V(
                ErpWeb.Services.Models.VesselRegisterAppnProcessingException.ALL(whereClause, pageNumber, pageSize) +
                ", @" + filterName + "=" + filterValue.ToString());
            return DTO.VesselRegisterAppnProcessingException(Result);
        }

        public static async Task<List<VesselRegisterAppnProcessingException>> 
		VesselRegisterAppnProcessingException(int entryID)
        {
            // entryID is an int, so ToString gives only digits (and possibly a minus sign) for the
            // WHERE clause. The list is empty when no row matches.
            SqlDataReader Result = await Utils.V("SELECT * FROM VesselRegisterAppnProcessingException WHERE EntryID = " + entryID.ToString());
            return DTO.VesselRegisterAppnProcessingException(Result);
        }

        /// <summary>
        /// "-1" means "no filter" for any argument. For example, ("12", "-1", "-1") produces
        /// "SELECT * ... WHERE 1 = 1 AND VesselRegisterAppnFK = 12". A null argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<VesselRegisterAppnProcessingException>> 
		VesselRegisterAppnProcessingException(string vesselRegisterAppnFK, string exceptionTypeFK, string dateRaised)
        {
            int intValue;
            DateTime dateValue;

            // Each value that isn't the wildcard is checked first, so the later concatenation only
            // sees text that parsed as an int or a date.
            if (vesselRegisterAppnFK.ToLower() != "-1" && !int.TryParse(vesselRegisterAppnFK, out intValue))
                throw new Exception("VesselRegisterAppnFK must be a whole number.");
            if (exceptionTypeFK.ToLower() != "-1" && !int.TryParse(exceptionTypeFK, out intValue))
                throw new Exception("ExceptionTypeFK must be a whole number.");
            if (dateRaised.ToLower() != "-1" && !DateTime.TryParse(dateRaised, out dateValue))
                throw new Exception("DateRaised must be a valid date.");

            // "WHERE 1 = 1" lets every optional condition start with " AND ", whether or not an
            // earlier one was added. dateRaised is parsed again with DateTime.Parse, which uses
            // the current culture like the TryParse check, and is then reformatted through
            // Utils.ToDateString.
            SqlDataReader Result = await Utils.V(
                "SELECT * FROM VesselRegisterAppnProcessingException WHERE 1 = 1" + (vesselRegisterAppnFK.ToLower() != "-1" ? " AND VesselRegisterAppnFK = " + vesselRegisterAppnFK : "") +
                (exceptionTypeFK.ToLower() != "-1" ? " AND ExceptionTypeFK = " + exceptionTypeFK : "") +
                (dateRaised.ToLower() != "-1" ? " AND DateRaised = " + Utils.valNull(Utils.ToDateString(DateTime.Parse(dateRaised))) : ""));
            return DTO.VesselRegisterAppnProcessingException(Result);
        }

        /// <summary>
        /// Validated as a Delete. GetDataBeforeUpdate then throws for a missing row or a
        /// SysRowVersion mismatch before Utils.M is called.
        /// </summary>
        public static async Task<int> Delete(VesselRegisterAppnProcessingException data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            string details = "", strEntryID = "";

            VesselRegisterAppnProcessingException dataBeforeUpdate = await GetDataBeforeUpdate(data);
            strEntryID = data.EntryID.ToString();
            // If EntryID's text is empty, "-1" is sent instead. For EntryID 7, details is ",
            // EntryID=7" and Substring(2) passes "EntryID=7".
            if (string.IsNullOrEmpty(strEntryID)) strEntryID = "-1";
            details += ", EntryID=" + strEntryID;

            return await Utils.M("usp_VesselRegisterAppnProcessingException", details.Substring(2).Replace(", @", ", "));
        }

        /// <summary>
        /// Checks whether the caller may edit the row and returns the stored row; nothing is
        /// written here. Throws when the row is missing, when SysRowVersion differs, or when the
        /// cross-user check fails.
        /// </summary>
        public static async Task<VesselRegisterAppnProcessingException> Edit(VesselRegisterAppnProcessingException data)
        {
            //Check whether the Edit is Valid.
            List<VesselRegisterAppnProcessingException> dataBeforeUpdateList = await VesselRegisterAppnProcessingException(data.EntryID);

            if (dataBeforeUpdateList == null || dataBeforeUpdateList.Count != 1)
                throw new Exception("Editing record does not exist.");
            else
            {
                VesselRegisterAppnProcessingException dataBeforeUpdate = dataBeforeUpdateList[0];
                if (dataBeforeUpdate.SysRowVersion != data.SysRowVersion)
                    throw new Exception("You are trying to update a record that has already been updated by another user.");

                // The permission check runs only when UpdatedBy and the stored CreatedBy both have
                // values and differ. Editing one's own row, or a row with either value missing,
                // goes straight to the return.
                if (data.UpdatedBy.HasValue && dataBeforeUpdate.CreatedBy.HasValue && 
                    dataBeforeUpdate.CreatedBy.Value != data.UpdatedBy.Value)
                {
                    // Any active, undeleted Config row matching the updating user ends the check
                    // early and allows the edit.
                    List<Config> _config = await DTO.Config(
                        "MasterEnterpriseFK='ENTRY-10' AND UserEntryID = " + data.UpdatedBy.Value.ToString() +
                        " AND IsActive = 1 AND IsDeleted = 0"
                    );

                    if (_config != null && _config.Count > 0)
                        return dataBeforeUpdate;

                    // Looks up the creator as an active admin user, matched against session
                    // values. "-1" is passed as the second argument to each Utils.GetSessionValue
                    // call.
                    List<UserData> _userData = await DTO.UserData(
                        "SELECT * FROM users WHERE " +
                                    "users.MasterEnterpriseFK='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                                    "' AND users.UserID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                                    "' AND users.UserEntryID = " + dataBeforeUpdate.CreatedBy.Value.ToString() +
                                    " AND users.IsAdminUser=" + 1.ToString() +
                                    " AND users.IsActive=" + 1.ToString()
                    );

                    // Only a creator who is found, active and not deleted leads to the further
                    // check; otherwise the edit is allowed.
                    if (_userData != null && _userData.Count > 0 && _userData[0].IsActive && !_userData[0].IsDeleted)
                    {
                        DataTable _dt = await Utils.GetDTAsync(
                            "SELECT UserID FROM users WHERE MasterEnterpriseFK='ENTRY-10' AND IsAdminUser=0 AND UserEntryID IN (" +
                            data.UpdatedBy.Value.ToString() + "," + dataBeforeUpdate.CreatedBy.Value.ToString() + ")",
                            false, "", ""
                        );

                        // Throws when no non-admin user matches either id, or when the first
                        // returned UserID equals the MasterEnterpriseFK literal used in the query.
                        // The query has no ORDER BY, so which row comes first is not fixed.
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "ENTRY-10")
                        {
                            throw new Exception("You cannot edit another user's record, though you are part of the EMBARK team.");
                        }
                    }
                }

                return dataBeforeUpdate;
            }
        }
    }
}
