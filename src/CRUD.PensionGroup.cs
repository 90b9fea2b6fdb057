/*
 * Reads, updates and deletes pension-group rows by building SQL text, passing it to V, K or M, and
 * mapping each returned reader through DTO.PensionGroup. The read overloads differ only in how the
 * query text is built: the paged PensionGroup.ALL text alone, that text plus an equality or a raw
 * condition, a stored-procedure call, or a lookup by EntryID. Modify and Delete both first call
 * PensionGroup(PensionGroup). That call reloads the row by EntryID, rejects a stale SysRowVersion
 * and applies the cross-user edit check, so those checks always run before any write text is
 * built. Modify then sends only the columns whose values differ from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;






namespace ErpWeb.Services.Models {
    #region "CRUD Public functions."
    public partial class CRUD {

        #region "GetData"

        /// <summary>
        /// Parameterless read that returns the first page of 25 rows with an empty relation string,
        /// the same as calling the three-argument overload with ("", 1, 25).
        /// </summary>
        async public static System.Threading.Tasks.Task<List<PensionGroup>> PensionGroup () {
            SqlDataReader nSDR = await V (Models.PensionGroup.ALL ("", 1, 25));
            return DTO.PensionGroup (nSDR);
        }

        /// <summary>
        /// Relation, pageIndex and pageSize go straight into PensionGroup.ALL, and the resulting
        /// text goes to V. The reader comes back as a list through DTO.PensionGroup.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<PensionGroup>> PensionGroup (string Relation, int pageIndex, int pageSize) {
            SqlDataReader nSDR = await V (Models.PensionGroup.ALL (Relation, pageIndex, pageSize));
            var getData = DTO.PensionGroup (nSDR);
            return getData;
        }

        async public static System.Threading.Tasks.Task<List<PensionGroup>> PensionGroup (string Relation, string FieldName, int FieldValue, int pageIndex, int pageSize) {
            // FieldName is spliced into the SQL text as a bare identifier, so it must pass
            // IsColumnName first. Otherwise an ArgumentException naming FieldName is thrown and no
            // query runs.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // Appends " AND <FieldName> = <value>" after the ALL text. FieldValue is an int
            // formatted with the invariant culture, so FieldName "ParentFK" with 12 gives "... AND
            // ParentFK = 12" regardless of locale.
            SqlDataReader nSDR = await V (Models.PensionGroup.ALL (Relation, pageIndex, pageSize) + " AND " + FieldName + " = " + FieldValue.ToString (System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PensionGroup (nSDR);
        }

        async public static System.Threading.Tasks.Task<List<PensionGroup>> PensionGroup (string Relation, int pageIndex, int pageSize, string Condition) {
            // Condition is concatenated directly after the ALL text with no separator added. The
            // caller must therefore supply its own leading space and connective, such as " AND
            // ...".
            SqlDataReader nSDR = await V (Models.PensionGroup.ALL (Relation, pageIndex, pageSize) + Condition);
            return DTO.PensionGroup (nSDR);
        }

        /// <summary>
        /// Each argument is either the literal text "null" in any case or a checked value. The
        /// three are then placed positionally into an EXEC PensionGroupFilter call. A null argument
        /// reference fails at ToLower with NullReferenceException, before any of the custom
        /// messages.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<PensionGroup>> PensionGroupFilter (string ParentID, string Name, string ReferenceID) {
            int parsedValue;
            // "12" parses and passes, "NULL" passes unchanged, and "abc" throws. parsedValue is
            // only a TryParse target: the original text, not the parsed number, is what goes into
            // the command.
            if (ParentID.ToLower () != "null" && !int.TryParse (ParentID, out parsedValue)) {
                throw new Exception ("The first filter value must be a number or null.");
            }
            // Name is limited to 150 characters unless it is "null". It is the only text argument,
            // and it passes through SingleQuotesExceptNull when it is inserted.
            if (Name.ToLower () != "null" && Name.Length > 150) {
                throw new Exception ("The name filter must not be longer than 150 characters.");
            }
            if (ReferenceID.ToLower () != "null" && !int.TryParse (ReferenceID, out parsedValue)) {
                throw new Exception ("The second filter value must be a number or null.");
            }
            // With ("12", "North", "null") the command becomes EXEC PensionGroupFilter 12, then
            // Name as formatted by SingleQuotesExceptNull, then null.
            SqlDataReader nSDR = await V ("EXEC PensionGroupFilter " + ParentID + ", " + SingleQuotesExceptNull (Name) + ", " + ReferenceID);
            return DTO.PensionGroup (nSDR);
        }
        #endregion

        /// <summary>
        /// Validates for Edit and reloads and checks the stored row. It then compares each column's
        /// valNull form on the incoming object against the stored one, and only changed columns go
        /// into the SET list. Returns null when nothing changed, so callers must read null as "no
        /// update issued" rather than as an error.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<PensionGroup>> Modify (PensionGroup pensiongroup) {
            await BusinessLogic.ValidateBeforePost (pensiongroup, Utils.CrudAction.Edit);
            string sqlCommand = "";
            string whereCommand = "";
            string currentValue = "";
            string previousValue = "";
            // This call must come before the comparisons. It throws on a missing row, a
            // row-version mismatch or a failed cross-user check, and its result is the baseline
            // every column is compared against.
            PensionGroup NPrevData = await CRUD.PensionGroup (pensiongroup);
            currentValue = valNull (pensiongroup.EntryID.ToString (System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID only identifies the row and is never compared or written. The leading " and
            // " is stripped before the text is sent.
            whereCommand = whereCommand + " and EntryID = " + currentValue;
            currentValue = valNull (pensiongroup.ParentFK.ToString (), true);
            previousValue = valNull (NPrevData.ParentFK.ToString (), true);
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", ParentFK = " + currentValue;
            currentValue = valNull (pensiongroup.PensionGroupName);
            previousValue = valNull (NPrevData.PensionGroupName);
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", PensionGroupName = " + currentValue;
            currentValue = valNull (pensiongroup.Email);
            previousValue = valNull (NPrevData.Email);
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", Email = " + currentValue;
            // UpdatedBy and UpdatedOn are compared like ordinary columns. They are written only
            // when the caller supplies values that differ from the stored ones.
            currentValue = valNull (pensiongroup.UpdatedBy.ToString (), true);
            previousValue = valNull (NPrevData.UpdatedBy.ToString (), true);
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", UpdatedBy = " + currentValue;
            currentValue = valNull (Utils.ToDateString (pensiongroup.UpdatedOn));
            previousValue = valNull (Utils.ToDateString (NPrevData.UpdatedOn));
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", UpdatedOn = " + currentValue;
            currentValue = valNull (pensiongroup.IsDeleted.ToString (System.Globalization.CultureInfo.InvariantCulture), true);
            previousValue = valNull (NPrevData.IsDeleted.ToString (System.Globalization.CultureInfo.InvariantCulture), true);
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", IsDeleted = " + currentValue;
            currentValue = valNull (pensiongroup.DepartmentFK.ToString (), true);
            previousValue = valNull (NPrevData.DepartmentFK.ToString (), true);
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", DepartmentFK = " + currentValue;
            currentValue = valNull (pensiongroup.BelongsTo.ToString (), true);
            previousValue = valNull (NPrevData.BelongsTo.ToString (), true);
            if (currentValue != previousValue) sqlCommand = sqlCommand + ", BelongsTo = " + currentValue;
            // No differing column leaves sqlCommand empty. Returning here also keeps Substring(2)
            // from throwing ArgumentOutOfRangeException on an empty string.
            if (sqlCommand == "") {
                return null;
            }
            // Suppose only Email changed and EntryID is 7. Substring(2) turns ", Email = <val>"
            // into "Email = <val>". Substring(5) drops the five characters " and ", turning " and
            // EntryID = 7" into "EntryID = 7". Commas in the where text are then replaced with
            // spaces.
            SqlDataReader nSDR = await K ("organizationalgroup", sqlCommand.Substring (2), whereCommand.Substring (5).Replace (",", " "));
            return DTO.PensionGroup (nSDR);
        }
        /// <summary>
        /// Reload-and-guard step shared by Modify and Delete. It returns the stored row only if
        /// exactly one row exists for the EntryID and its SysRowVersion equals the caller's, so an
        /// edit based on an older read is rejected.
        /// </summary>
        async public static System.Threading.Tasks.Task<PensionGroup> PensionGroup (PensionGroup pensiongroup) {
            List<PensionGroup> storedData = await CRUD.PensionGroup (pensiongroup.EntryID);
            if (storedData == null || storedData.Count != 1) throw new Exception ("The record could not be found.");
            PensionGroup Data = storedData[0];
            if (Data.SysRowVersion != pensiongroup.SysRowVersion) {
                throw new Exception ("The current updation is not valid w.r.t recent changes. It indicates that recently someone has posted changes after First author He doesn't save them but instead browse the latest changes");
            }
            // The hierarchy check runs only when the editor is known, the row has a creator, and
            // the two differ. A user editing their own row, or a row without CreatedBy, goes
            // straight to the return.
            if (pensiongroup.UpdatedBy != null && Data.CreatedBy != null && Data.CreatedBy.Value != pensiongroup.UpdatedBy.Value) {
                // A matching Config row for the editor's reporting line ends the check. The stored
                // row is then returned without consulting the creator's superiors.
                List<Config> reportingConfig = await DTO.Config ("and BigING in (Select ReportingTo from userreporting where UserEntryID =" + pensiongroup.UpdatedBy.Value + ")");
                if (reportingConfig == null || reportingConfig.Count == 0) {
                    List<UserData> userHigher = await DTO.UserData ("UserMaster.TeamID in (" + GetSessionValue (Sessions.UserEntryID, "null") + "," + GetSessionValue (Sessions.SessionID, "null") + ") and u.UserEntryID in (select ReportingTo from userreporting where UserEntryID = " + Data.CreatedBy.Value + " and Hierarchy = " + 1 + " and IsCurrent = " + 1 + ")");
                    // If no active, undeleted superior of the creator is found, no further check
                    // is made and the edit is allowed.
                    if (userHigher != null && userHigher.Count > 0 && userHigher[0].IsActive && !userHigher[0].IsDeleted) {
                        // Takes the higher TeamLevel of the editor and the creator. Levels 0 and 2
                        // give "2" and pass; levels 0 and 0 give "0" and throw below, as does an
                        // empty result.
                        DataTable dTable = await GetDTAsync ("SELECT Max(ProTL1.TeamLevel) AS Tl FROM (SELECT TeamLevel FROM teammaster WHERE EntryId = " + pensiongroup.UpdatedBy.Value + @"
                        UNION ALL
                        SELECT TeamLevel FROM teammaster WHERE EntryId = " + Data.CreatedBy.Value + @")
                        AS proTL1", false, "", "");
                        if (dTable == null || dTable.Rows.Count == 0 || dTable.Rows[0][0].ToString () == "0") {
                            throw new Exception ("The current edit is not properly compatible with the edit one/more than one user just+above its team level. It indicates that Recently some one has done the edit after rejection of your edit because you were blindly proceeding in the resubmission cycle. Performing these changes may overwrite/conflict with major changes done by the user at higher level/s!");
                        }
                        dTable = null;
                    }
                }
                reportingConfig = null;
            }
            return Data;
        }
        /// <summary>
        /// Validates for Delete, then runs the same reload and guard as Modify, so a stale or
        /// unauthorised delete throws before M is called. The returned int is whatever M yields.
        /// </summary>
        async public static System.Threading.Tasks.Task<int> Delete (PensionGroup pensiongroup) {
            await BusinessLogic.ValidateBeforePost (pensiongroup, Utils.CrudAction.Delete);
            string sqlCommand = "";
            /*Start preManage*/
            PensionGroup NprevData = await CRUD.PensionGroup (pensiongroup);
            /*End preManage*/
            string EntryID = pensiongroup.EntryID.ToString (System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty (EntryID)) { EntryID = "null"; }
            // " and EntryID = 7" becomes "EntryID = 7" after Substring(5), the same shape as
            // Modify's where text.
            sqlCommand = sqlCommand + " and EntryID = " + EntryID;
            return await M ("organizationalgroup", sqlCommand.Substring (5).Replace (",", " "));
        }

        #region Secondory Getdata fuctions.
        /// <summary>
        /// Reads straight from the organizationalgroup table, the table Modify and Delete target.
        /// The int id is formatted with the invariant culture.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<PensionGroup>> PensionGroupByid (int EntryID) {
            SqlDataReader nSDR = await V ("SELECT * FROM organizationalgroup WHERE EntryID = " + EntryID.ToString (System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PensionGroup (nSDR);
        }
        #endregion

        public static async System.Threading.Tasks.Task<List<PensionGroup>> PensionGroup(int EntryID)
        {
            return DTO.PensionGroup(await Utils.V("SELECT * FROM [dbo].[tbPensionGroup] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
    #endregion
}
