/*
 * Reads medical specialists through paged, filtered queries, and creates, edits and deletes
 * patient profile attachment rows by building SQL fragments from a record's fields. Each write
 * first awaits BusinessLogic.ValidateBeforePost. Edit and Delete then call GetOriginalForUpdate,
 * which reloads the stored row through the PatientProfileAttachment(int) reader. It throws on a
 * missing row, a changed SysRowVersion or, in some cross-user cases, a failed access check. Create
 * passes column, value, assignment and key lists to Utils.I, Edit sends only the changed
 * assignments to Utils.K, and Delete passes an EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Read with filter and paging
        /// </summary>
        public static async Task<List<MedicalSpecialists>> MedicalSpecialists(string Filter, int Page, int PageSize)
        {
           // The query text from MedicalSpecialists.ALL goes straight to Utils.V, and the reader
           // is mapped by DTO.MedicalSpecialists.
           return DTO.MedicalSpecialists(await Utils.V(Models.MedicalSpecialists.ALL(Filter, Page, PageSize)));
        }

        /// <summary>
        /// Read with filter and paging, with a user variable
        /// </summary>
        public static async Task<List<MedicalSpecialists>> MedicalSpecialists(string Filter, string UserVariableName, int UserVariableValue, int Page, int PageSize)
        {
           // A user-variable fragment follows the paged query: the prefix, the variable name, the
           // suffix-and-value marker, then the value formatted with the invariant culture.
           return DTO.MedicalSpecialists(await Utils.V(Models.MedicalSpecialists.ALL(Filter, Page, PageSize) + AppKeys.appUserVariablesPrefix + UserVariableName + AppKeys.appUserVariablesSuffixAndValue + UserVariableValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Read with filter, paging and order
        /// </summary>
        public static async Task<List<MedicalSpecialists>> MedicalSpecialists(string Filter, int Page, int PageSize, string Order)
        {
           // The order text is appended directly after the paged query, so it must pass
           // IsFilterCondition first; otherwise a plain Exception stops the read before any query
           // runs.
           if (!IsFilterCondition(Order)) throw new Exception("Invalid filter");
           return DTO.MedicalSpecialists(await Utils.V(Models.MedicalSpecialists.ALL(Filter, Page, PageSize) + Order));
        }

        /// <summary>
        /// Create One
        /// </summary>
        public static async Task<List<PatientProfileAttachment>> Create(PatientProfileAttachment RecordInput)
        {
            // Validation runs before any SQL is built; if it throws, nothing is inserted.
            await BusinessLogic.ValidateBeforePost(RecordInput, Utils.CrudAction.Create);

            // Five parallel accumulators: each field adds to the column list, the value list and
            // the column=value list, and the first two fields also add to the key condition. Every
            // piece starts with a separator, which the Substring calls at the end remove.
            string _columns = "";
            string _values = "";
            string _sqlParam = "";
            string _sqlSet = "";
            string _Variables = "";

            // For PatientProfileFK this adds ', PatientProfileFK ' to _columns and ' AND
            // [PatientProfileFK] = ' plus the valNull result to _Variables.
            _sqlParam = Utils.valNull(RecordInput.PatientProfileFK.ToString(CultureInfo.InvariantCulture), true);
            _columns += ", PatientProfileFK ";
            _values += ", " + _sqlParam;
            _sqlSet += ",PatientProfileFK=" + _sqlParam;
            _Variables += " AND [PatientProfileFK] = " + _sqlParam;

            _sqlParam = Utils.valNull(RecordInput.Filename);
            _columns += ", Filename ";
            _values += ", " + _sqlParam;
            _sqlSet += ",Filename=" + _sqlParam;
            _Variables += " AND [Filename] = " + _sqlParam;

            // From here on, fields go into the column, value and assignment lists only, so the key
            // condition is made of PatientProfileFK and Filename alone.
            _sqlParam = Utils.valNull(RecordInput.FileSize.ToString(), true);
            _columns += ", FileSize ";
            _values += ", " + _sqlParam;
            _sqlSet += ",FileSize=" + _sqlParam;

            _sqlParam = Utils.valNull(RecordInput.MimeType);
            _columns += ", MimeType ";
            _values += ", " + _sqlParam;
            _sqlSet += ",MimeType=" + _sqlParam;

            _sqlParam = Utils.valNull(RecordInput.Notes);
            _columns += ", Notes ";
            _values += ", " + _sqlParam;
            _sqlSet += ",Notes=" + _sqlParam;

            _sqlParam = Utils.valNull(RecordInput.AttachmentType.ToString(), true);
            _columns += ", AttachmentType ";
            _values += ", " + _sqlParam;
            _sqlSet += ",AttachmentType=" + _sqlParam;

            _sqlParam = Utils.valNull(RecordInput.CreatedBy.ToString(), true);
            _columns += ", CreatedBy ";
            _values += ", " + _sqlParam;
            _sqlSet += ",CreatedBy=" + _sqlParam;

            _sqlParam = Utils.valNull(Utils.ToDateString(RecordInput.CreatedOn));
            _columns += ", CreatedOn ";
            _values += ", " + _sqlParam;
            _sqlSet += ",CreatedOn=" + _sqlParam;

            // On create, the update audit fields are always written as NULL and IsDeleted as 0,
            // whatever RecordInput holds.
            _sqlParam = "NULL";
            _columns += ", UpdatedBy ";
            _values += ", " + _sqlParam;
            _sqlSet += ",UpdatedBy=" + _sqlParam;

            _sqlParam = "NULL";
            _columns += ", UpdatedOn ";
            _values += ", " + _sqlParam;
            _sqlSet += ",UpdatedOn=" + _sqlParam;

            _sqlParam = "0";
            _columns += ", IsDeleted ";
            _values += ", " + _sqlParam;
            _sqlSet += ",IsDeleted=" + _sqlParam;
            System.Data.SqlClient.SqlDataReader sqlDataReader;
            // Substring(2) removes the leading ', ' of the column and value lists, Substring(1)
            // the leading ',' of the assignments, and Substring(5) the leading ' AND ' of the key
            // condition. For example, ' AND [PatientProfileFK] = x AND [Filename] = y' becomes
            // '[PatientProfileFK] = x AND [Filename] = y'. Every list is appended to above, so
            // none is empty here.
            sqlDataReader = await Utils.I(@"[PatientProfileAttachment]",_columns.Substring(2), _values.Substring(2), _sqlSet.Substring(1), _Variables.Substring(5));            
            return DTO.PatientProfileAttachment(sqlDataReader);
        }
        /// <summary>
        /// Update One
        /// </summary>
        public static async Task<List<PatientProfileAttachment>> Edit(PatientProfileAttachment RecordInput)
        {
            // Validation must pass before the stored row is even loaded.
            await BusinessLogic.ValidateBeforePost(RecordInput, Utils.CrudAction.Edit);

            string _sqlSet = "";
            string _Variables = "";
            string _sqlOriginalParam= "";
            string _sqlParam = "";
            PatientProfileAttachment rOriginalInput;
            // Loads the stored row and applies the concurrency and access checks; any failure
            // throws before an update is attempted. Its values are the baseline each field is
            // compared against below.
            rOriginalInput = await GetOriginalForUpdate(RecordInput);

            // The key condition uses the incoming EntryID; its leading comma is dropped by
            // Substring(1) before sending.
            _sqlOriginalParam = Utils.valNull(RecordInput.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _Variables += ",[EntryID]=" + _sqlOriginalParam;
            _sqlParam = Utils.valNull(RecordInput.PatientProfileFK.ToString(CultureInfo.InvariantCulture), true);
            _sqlOriginalParam= Utils.valNull(rOriginalInput.PatientProfileFK.ToString(CultureInfo.InvariantCulture), true);
            // A column enters the SET list only when its valNull text differs from the stored
            // row's, so unchanged columns are not rewritten.
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",PatientProfileFK=" + _sqlParam; 

            _sqlParam = Utils.valNull(RecordInput.Filename);
            _sqlOriginalParam = Utils.valNull(rOriginalInput.Filename);
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",Filename=" + _sqlParam; 

            _sqlParam = Utils.valNull(RecordInput.FileSize.ToString(), true);
            _sqlOriginalParam = Utils.valNull(rOriginalInput.FileSize.ToString(), true);
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",FileSize=" + _sqlParam; 

            _sqlParam = Utils.valNull(RecordInput.MimeType);
            _sqlOriginalParam = Utils.valNull(rOriginalInput.MimeType);
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",MimeType=" + _sqlParam; 

            _sqlParam = Utils.valNull(RecordInput.Notes);
            _sqlOriginalParam = Utils.valNull(rOriginalInput.Notes);
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",Notes=" + _sqlParam; 

            _sqlParam = Utils.valNull(RecordInput.AttachmentType.ToString(), true);
            _sqlOriginalParam = Utils.valNull(rOriginalInput.AttachmentType.ToString(), true);
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",AttachmentType=" + _sqlParam; 

            // CreatedBy and CreatedOn are never compared or sent, so an edit cannot change them;
            // UpdatedBy, UpdatedOn and IsDeleted can change.
            _sqlParam = Utils.valNull(RecordInput.UpdatedBy.ToString(), true);
            _sqlOriginalParam = Utils.valNull(rOriginalInput.UpdatedBy.ToString(), true);
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",UpdatedBy=" + _sqlParam; 

            _sqlParam = Utils.valNull(Utils.ToDateString(RecordInput.UpdatedOn));
            _sqlOriginalParam = Utils.valNull(Utils.ToDateString(rOriginalInput.UpdatedOn));
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",UpdatedOn=" + _sqlParam; 

            _sqlParam = Utils.valNull(RecordInput.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _sqlOriginalParam = Utils.valNull(rOriginalInput.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_sqlParam != _sqlOriginalParam) _sqlSet += ",IsDeleted=" + _sqlParam; 
            // Returns null rather than an empty list when nothing differs, so callers must handle
            // null. If only Notes changed, _sqlSet is ',Notes=…' and becomes 'Notes=…' for
            // Utils.K.
            if (_sqlSet == "") { return null; }

            // Single quotes in the key condition are doubled before it is passed to Utils.K.
            var r = DTO.PatientProfileAttachment(await Utils.K("[PatientProfileAttachment]", _sqlSet.Substring(1), _Variables.Substring(1).Replace("'", "''")));
            return r;
            
        }

        /// <summary>
        /// Delete One
        /// </summary>
        public static async Task<int> Delete(PatientProfileAttachment RecordInput)
        {
            // Validation runs first; a failure here leaves the row untouched.
            await BusinessLogic.ValidateBeforePost(RecordInput, Utils.CrudAction.Delete);

            string _variables = "";
            // The call throws on a missing row, a SysRowVersion mismatch or a denied access check,
            // so the delete proceeds only when all of these pass.
            PatientProfileAttachment rFromDB = await GetOriginalForUpdate(RecordInput);
            string val;
            val = RecordInput.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) val = "NULL";
            _variables = _variables + ",[EntryID]=" + val;
            // Utils.M receives the table and '[EntryID]=n' with its leading comma removed; its int
            // result is returned unchanged.
            int result = await Utils.M("[PatientProfileAttachment]", _variables.Substring(1).Replace("'", "''"));
            return result;
            
        }

        /// <summary>
        /// Requires exactly one stored row for RecordInput.EntryID; zero or several rows throw. The
        /// caller must send the SysRowVersion it loaded, since it has to equal the stored one.
        /// </summary>
        private static async Task<PatientProfileAttachment> GetOriginalForUpdate(PatientProfileAttachment RecordInput)
        {
              var records =  await PatientProfileAttachment(RecordInput.EntryID);
              if (records == null || records.Count != 1) throw new System.Exception("The record could not be loaded for update.");
              var original = records[0];
              if (original.SysRowVersion !=RecordInput.SysRowVersion) throw new System.Exception("Due to concurrency, the record has been modified after loading it. Note: If your column has default values or NULLS, please reply them as SysRowVersion is showing");
              // The extra checks run only when the input's UpdatedBy and the stored CreatedBy are
              // both set and differ. An edit by the creator, or one with either value null, skips
              // them.
              if ( RecordInput.UpdatedBy.HasValue && original.CreatedBy.HasValue  && original.CreatedBy.Value != RecordInput.UpdatedBy.Value  )
              {
                   // A non-deleted Config row whose Config value equals the updating user's id
                   // lets the change through without the remaining checks.
                   List<Config> configs = await DTO.Config("SELECT * FROM dbo.[Config] AS T1 WHERE T1.IsDeleted =0 AND  (T1.[Config]='"+RecordInput.UpdatedBy.Value.ToString()+"') ORDER BY T1.[EntryID] ASC");
                   if (configs == null || configs.Count == 0)
                   {
                      // The stored procedure receives the session's user id and session id, each
                      // defaulting to NULL when the session lacks it, along with the creator's id
                      // and two flags set to 1.
                      List<UserData> users = await DTO.UserData("EXEC sp_ScriptCheckIfUserIDCanAccesEntryID @LoggedInUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,"NULL")+",@LoggedInUserSessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"NULL"))+",@PermissionCheckType="+original.CreatedBy.Value.ToString()+",@IncludelCreatedByRules="+1.ToString()+",@UseLegacyPermissionMode="+1.ToString());
                       // The access query runs only when the procedure returns a first user that
                       // is active and not deleted; if no user comes back, the original is
                       // returned without further checks.
                       if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                       {
                           // The query yields a single VALUE of 1 or 0. No row, or a first cell of
                           // '0', throws.
                           DataTable access = await Utils.GetDTAsync("SELECT CASE WHEN EXISTS (select * from [dbo].[vw_sys_tabs_access] as T1 where T1.EntryID=" + RecordInput.UpdatedBy.Value.ToString() + " and T1.[UserDataFK] IN (select EntryID from [dbo].[tb_sys_login_sessions] where EntryID=" + original.CreatedBy.Value.ToString() + " ) ) THEN 1 ELSE 0 END AS VALUE", false, "", "");
                           if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "0") throw new System.Exception("User access denied: The original author does not have access to the record that the user is trying to overide or you might have incomplete login, check if session is empty");
                       }
                   }
              }
                return original;
            
        }

        /// <summary>
        /// EntryID is passed as a SQL parameter rather than concatenated text; GetOriginalForUpdate
        /// relies on this reader.
        /// </summary>
        public static async Task<List<PatientProfileAttachment>> PatientProfileAttachment(int EntryID)
        {
            return DTO.PatientProfileAttachment(await Utils.V("SELECT * FROM [dbo].[tbPatientProfileAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
