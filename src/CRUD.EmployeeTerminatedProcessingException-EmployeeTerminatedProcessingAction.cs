/*
 * Runs create, edit and delete for EmployeeTerminatedProcessingException rows, plus paged and
 * single-row reads for it and for EmployeeTerminatedProcessingAction. Every write runs
 * BusinessLogic.ValidateBeforePost first. Create and Edit turn the record's values into SQL text
 * fragments and pass them to Utils.I or Utils.K, and DTO maps the returned reader into a list.
 * Edit and Delete must first pass UpdateEmployeeTerminatedProcessingException, which loads the
 * stored row, compares SysRowVersion and checks ownership. Edit then uses that stored row to send
 * only the columns that changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region EmployeeTerminatedProcessingException 

        /// <summary>
        /// Creates a record
        /// </summary>
        /// <param name="BE"></param>
        /// <returns>the created records</returns>
        public static async Task<List<EmployeeTerminatedProcessingException>> Create(EmployeeTerminatedProcessingException BE)
        {
            //Run any validations
            await BusinessLogic.ValidateBeforePost(BE, Utils.CrudAction.Create);

            //Generate SQL
            string sFields = "", sWhere = "", sParameterValue = "", sValues = "", sParameterNameValue = "";
            // Each statement adds one column to four lists at once: the column list, the values
            // list, the "col=value" list and the where text. For example, after two columns
            // sFields reads ", [EmployeeTerminatedFK], [ExceptionTypeFK]".
            sParameterValue = Utils.valNull(BE.EmployeeTerminatedFK.ToString(CultureInfo.InvariantCulture), true); sWhere += " AND [EmployeeTerminatedFK]=" + sParameterValue; sValues += ", " + sParameterValue; sFields += ", [EmployeeTerminatedFK]"; sParameterNameValue += ", [EmployeeTerminatedFK]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true); sWhere += " AND [ExceptionTypeFK]=" + sParameterValue; sValues += ", " + sParameterValue; sFields += ", [ExceptionTypeFK]"; sParameterNameValue += ", [ExceptionTypeFK]=" + sParameterValue;
            // DateRaised is the last column added to sWhere, so the where text passed to Utils.I
            // covers only the two foreign keys and DateRaised.
            sParameterValue = Utils.valNull(Utils.ToDateString(BE.DateRaised)); sWhere += " AND [DateRaised]=" + sParameterValue; sValues += ", " + sParameterValue; sFields += ", [DateRaised]"; sParameterNameValue += ", [DateRaised]=" + sParameterValue;
            sParameterValue = Utils.valNull(Utils.ToDateString(BE.DateResolved)); sValues += ", " + sParameterValue; sFields += ", [DateResolved]"; sParameterNameValue += ", [DateResolved]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.ExceptionNotes); sValues += ", " + sParameterValue; sFields += ", [ExceptionNotes]"; sParameterNameValue += ", [ExceptionNotes]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.ResolutionNotes); sValues += ", " + sParameterValue; sFields += ", [ResolutionNotes]"; sParameterNameValue += ", [ResolutionNotes]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.CreatedBy.ToString(), true); sValues += ", " + sParameterValue; sFields += ", [CreatedBy]"; sParameterNameValue += ", [CreatedBy]=" + sParameterValue;
            sParameterValue = Utils.valNull(Utils.ToDateString(BE.CreatedOn)); sValues += ", " + sParameterValue; sFields += ", [CreatedOn]"; sParameterNameValue += ", [CreatedOn]=" + sParameterValue;
            // On create, UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted as
            // 0, whatever the incoming record holds.
            sParameterValue = @"null"; sValues += ", " + sParameterValue; sFields += ", [UpdatedBy]"; sParameterNameValue += ", [UpdatedBy]=" + sParameterValue;
            sParameterValue = @"null"; sValues += ", " + sParameterValue; sFields += ", [UpdatedOn]"; sParameterNameValue += ", [UpdatedOn]=" + sParameterValue;
            sParameterValue = @"0"; sValues += ", " + sParameterValue; sFields += ", [IsDeleted]"; sParameterNameValue += ", [IsDeleted]=" + sParameterValue;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND [EmployeeTerminatedFK]=7..." becomes "[EmployeeTerminatedFK]=7...".
            // At least one where term must remain above, or Substring(5) throws.
            SqlDataReader r = await Utils.I(@"ins_EmployeeTerminatedProcessingException", sFields.Substring(2), sValues.Substring(2), sParameterNameValue.Substring(2), sWhere.Substring(5).Replace("Date0001", "ValueNotProvided"));

            //Return created DTO
            return DTO.EmployeeTerminatedProcessingException(r);
        }

        /// <summary>
        /// Updates a record
        /// </summary>
        /// <param name="BE"></param>
        /// <returns>the updated records, null if nothing changed</returns>
        public static async Task<List<EmployeeTerminatedProcessingException>> Edit(EmployeeTerminatedProcessingException BE)
        {
            // Run any validations
            await BusinessLogic.ValidateBeforePost(BE, Utils.CrudAction.Edit);

            // sData collects ", [Column]=value" only for columns whose formatted value differs
            // from the stored row.
            string sData = "", sWhere = "", sParameterValue = "", nsParameterValue = "";

            //Check if selected record is existing
            EmployeeTerminatedProcessingException existingBE = await UpdateEmployeeTerminatedProcessingException(BE);

            // The update targets a single row by EntryID, and Substring(5) later removes the
            // leading " AND ".
            sParameterValue = Utils.valNull(BE.EntryID.ToString(CultureInfo.InvariantCulture), true); sWhere = sWhere + " AND [EntryID]=" + sParameterValue;

            // New and stored values are formatted the same way before comparing, so a column whose
            // text matches is left out. If only ExceptionNotes differs, sData ends up as ",
            // [ExceptionNotes]=..." and Substring(2) sends "[ExceptionNotes]=...".
            sParameterValue = Utils.valNull(BE.EmployeeTerminatedFK.ToString(CultureInfo.InvariantCulture), true);
            nsParameterValue = Utils.valNull(existingBE.EmployeeTerminatedFK.ToString(CultureInfo.InvariantCulture), true);
            if(sParameterValue != nsParameterValue) sData = sData + ", [EmployeeTerminatedFK]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            nsParameterValue = Utils.valNull(existingBE.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if(sParameterValue != nsParameterValue) sData = sData + ", [ExceptionTypeFK]=" + sParameterValue;
            sParameterValue = Utils.valNull(Utils.ToDateString(BE.DateRaised));
            nsParameterValue = Utils.valNull(Utils.ToDateString(existingBE.DateRaised));
            if(sParameterValue != nsParameterValue) sData = sData + ", [DateRaised]=" + sParameterValue;
            sParameterValue = Utils.valNull(Utils.ToDateString(BE.DateResolved));
            nsParameterValue = Utils.valNull(Utils.ToDateString(existingBE.DateResolved));
            if(sParameterValue != nsParameterValue) sData = sData + ", [DateResolved]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.ExceptionNotes);
            nsParameterValue = Utils.valNull(existingBE.ExceptionNotes);
            if(sParameterValue != nsParameterValue) sData = sData + ", [ExceptionNotes]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.ResolutionNotes);
            nsParameterValue = Utils.valNull(existingBE.ResolutionNotes);
            if(sParameterValue != nsParameterValue) sData = sData + ", [ResolutionNotes]=" + sParameterValue;
            // CreatedBy and CreatedOn are never compared, so Edit cannot change them.
            sParameterValue = Utils.valNull(BE.UpdatedBy.ToString(), true);
            nsParameterValue = Utils.valNull(existingBE.UpdatedBy.ToString(), true);
            if(sParameterValue != nsParameterValue) sData = sData + ", [UpdatedBy]=" + sParameterValue;
            sParameterValue = Utils.valNull(Utils.ToDateString(BE.UpdatedOn));
            nsParameterValue = Utils.valNull(Utils.ToDateString(existingBE.UpdatedOn));
            if(sParameterValue != nsParameterValue) sData = sData + ", [UpdatedOn]=" + sParameterValue;
            sParameterValue = Utils.valNull(BE.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            nsParameterValue = Utils.valNull(existingBE.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(sParameterValue != nsParameterValue) sData = sData + ", [IsDeleted]=" + sParameterValue;

            // When no column differs, this returns null without calling Utils.K. Validation and
            // the version check have already run.
            if(sData ==  "")
            {
                return null;
            }

            SqlDataReader r = await Utils.K(@"upd_EmployeeTerminatedProcessingException", sData.Substring(2), sWhere.Substring(5).Replace("Date0001", "ValueNotProvided"));

            //Return updated DTO
            return DTO.EmployeeTerminatedProcessingException(r);
        }

        /// <summary>
        /// Deletes a record
        /// </summary>
        /// <param name="BE"></param>
        /// <returns>number of rows affected</returns>
        public static async Task<int> Delete(EmployeeTerminatedProcessingException BE)
        {
            //Run any validations
            await BusinessLogic.ValidateBeforePost(BE, Utils.CrudAction.Delete);

            // The return value of the check below is ignored. It runs only for its exceptions:
            // missing row, version mismatch or ownership failure.
            string sData = ""; string sEntryID = "";

            //Check if selected record is existing
            await UpdateEmployeeTerminatedProcessingException(BE);

            sEntryID = BE.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sEntryID)) sEntryID = "1";
            // Builds " AND [EntryID]=5" for EntryID 5, and Substring(5) turns it into
            // "[EntryID]=5".
            sData = sData + " AND [EntryID]=" + sEntryID;

            // Returns the row count that Utils.M reports for the delete.
            int intRowsAffected = await Utils.M(@"del_EmployeeTerminatedProcessingException", sData.Substring(5).Replace("Date0001", "ValueNotProvided"));
            return intRowsAffected;
        }

        #endregion

        #region EmployeeTerminatedProcessingException BUSINESS LOGIC
        
        /// <summary>
        /// Shared guard for Edit and Delete. It returns the stored row so Edit can diff against it,
        /// and throws instead of returning when the row is absent, stale, or owned by someone else.
        /// </summary>
        private static async Task<EmployeeTerminatedProcessingException> UpdateEmployeeTerminatedProcessingException(EmployeeTerminatedProcessingException BE)
        {
            //Get the existing record from database first
            List<EmployeeTerminatedProcessingException> arrRecExisting = await EmployeeTerminatedProcessingException(BE.EntryID);
            // Count != 1 rejects both a missing row and more than one match.
            if (arrRecExisting == null || arrRecExisting.Count != 1)
            {
                throw new Exception("Record not found");
            }

            EmployeeTerminatedProcessingException recEmployeeTerminatedProcessingExceptionOld = arrRecExisting[0];

            //Check version
            if (recEmployeeTerminatedProcessingExceptionOld.SysRowVersion != BE.SysRowVersion)
            {
                throw new Exception("Record has been changed by " + "Fix" + " already. <br/>" + "Retrieve the latest version.");
            }

            // Ownership checks run only when both UpdatedBy and CreatedBy have values and they
            // differ. Otherwise the stored row is returned at once.
            if (BE.UpdatedBy  != null && recEmployeeTerminatedProcessingExceptionOld.CreatedBy != null && recEmployeeTerminatedProcessingExceptionOld.CreatedBy.Value != BE.UpdatedBy.Value)
            {
                //Check first if the logged account is system administrator
                List<Config> recConfig = await DTO.Config("SELECT TOP 1 * FROM Config WHERE EntryID=" + BE.UpdatedBy.Value.ToString() + "");
                // Any Config row whose EntryID equals UpdatedBy returns the stored row immediately
                // and skips the later checks.
                if (recConfig != null && recConfig.Count > 0)
                {
                    return recEmployeeTerminatedProcessingExceptionOld;
                }

                // Looks for an active, undeleted vUserData row that matches the session's user ID
                // and session ID, with CompanyID equal to the row's CreatedBy.
                List<UserData> recCurrentUploader = await DTO.UserData("SELECT * FROM vUserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND IsActive=1 AND IsDeleted=0 AND CompanyID=" + recEmployeeTerminatedProcessingExceptionOld.CreatedBy.Value.ToString() + " AND ModuleID=" + 1.ToString() + " AND FormID=" + 1.ToString());

                // The User-table check below runs only if that lookup finds an active row. If
                // nothing is found, the method falls through and returns the stored row without
                // throwing.
                if(recCurrentUploader != null && recCurrentUploader.Count > 0 && recCurrentUploader[0].IsActive && !recCurrentUploader[0].IsDeleted)
                {
                    // Looks for a User row with EntryID equal to UpdatedBy whose EmployeeFK is the
                    // employee linked to CreatedBy through UserFK.
                    DataTable dt = await Utils.GetDTAsync("SELECT EntryID FROM [User] WHERE EntryID=" + BE.UpdatedBy.Value.ToString() + " AND EmployeeFK=(SELECT TOP 1 EntryID FROM Employee WHERE UserFK=" + recEmployeeTerminatedProcessingExceptionOld.CreatedBy.Value.ToString() + ")", false);

                    // No row, or a first column of "0", rejects the write.
                    if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Record does not belongs to the logged user");
                    }

                    dt = null;
                }

                recConfig = null;
                recCurrentUploader = null;
            }

            // Edit uses this stored row as its comparison baseline.
            return recEmployeeTerminatedProcessingExceptionOld;
        }

        #endregion
        
        #region "SUG-1C"

        /// <summary>
        /// EmployeeTerminatedProcessingAction.ALL builds a paged query from the filter, page number
        /// and page size. sOrderBy is appended verbatim after that query, so it must be valid
        /// trailing SQL.
        /// </summary>
        public static async Task<List<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionPaging(string sWhere, int iPageNumber, int iPageSize, string sOrderBy)
        {
            string SQL;

            SQL = ErpWeb.Services.Models.EmployeeTerminatedProcessingAction.ALL(sWhere, iPageNumber, iPageSize) + sOrderBy;
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.EmployeeTerminatedProcessingAction(dr);
        }

        #endregion 

        #region "SUG-5"

        /// <summary>
        /// Uses an empty filter and the Utils default page number and page size, with no ordering
        /// appended.
        /// </summary>
        public static async Task<List<EmployeeTerminatedProcessingException>> EmployeeTerminatedProcessingExceptionPaging()
        {
            string SQL;

            SQL = ErpWeb.Services.Models.EmployeeTerminatedProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.EmployeeTerminatedProcessingException(dr);
        }

        #endregion



        /// <summary>
        /// A parameterized lookup by EntryID. It returns a list, and callers treat anything other
        /// than exactly one element as not found.
        /// </summary>
        public static async Task<List<EmployeeTerminatedProcessingException>> EmployeeTerminatedProcessingException(int EntryID)
        {
            return DTO.EmployeeTerminatedProcessingException(await Utils.V("SELECT * FROM [dbo].[tbEmployeeTerminatedProcessingException] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
