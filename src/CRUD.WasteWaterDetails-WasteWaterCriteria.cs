/*
 * Writes and reads waste-water criteria and their detail rows by assembling SQL statement and
 * argument text as strings and handing it to the Utils.I, Utils.M and Utils.V helpers. Every write
 * first awaits BusinessLogic.ValidateBeforePost for its action. Delete and Set for a criteria row
 * then call GetWasteWaterCriteria, which reloads the row by EntryID, demands a matching
 * SysRowVersion and, when the updater differs from the creator, may consult config, user-session
 * and operation-rights lookups, throwing to stop the write. Every read overload runs through
 * Utils.V and maps the reader with DTO.WasteWaterCriteria.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region create

        /// <summary>
        /// Inserts one detail row. Each field block appends to parallel strings: fieldData collects
        /// column names, fieldValues collects the matching values, and fieldName collects
        /// name-then-value pairs. Only the two foreign keys also go into sqlParameters, so the
        /// condition passed to Utils.I matches on that pair alone.
        /// </summary>
        public async static Task<List<WasteWaterDetails>> Create(WasteWaterDetails entryHeader)
        {
            // Validation runs before any string is built, so a rejected entity never reaches the
            // database call.
            await BusinessLogic.ValidateBeforePost(entryHeader, Utils.CrudAction.Create);

            string fieldData = "";
            string sqlParameters = "";
            string fieldValue = "";
            string fieldValues = "";
            string fieldName = "";
            
            #region factory fields

            #region field: WasteWaterFK

            // The foreign key is formatted with invariant culture, so the digits do not depend on
            // the server's regional settings.
            fieldValue = Utils.valNull(entryHeader.WasteWaterFK.ToString(CultureInfo.InvariantCulture), true);
            // Each foreign key adds " AND column = value". With values v1 and v2 the text reads "
            // AND WasteWaterFK = v1 AND WasteWaterCriteriaFK = v2", and Substring(5) later removes
            // the leading " AND ".
            sqlParameters = sqlParameters + " AND WasteWaterFK = " + fieldValue;
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", WasteWaterFK";
            fieldName = fieldName + @" WasteWaterFK , " + fieldValue;
            #endregion

            #region field: WasteWaterCriteriaFK

            fieldValue = Utils.valNull(entryHeader.WasteWaterCriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            sqlParameters = sqlParameters + " AND WasteWaterCriteriaFK = " + fieldValue;
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", WasteWaterCriteriaFK";
            fieldName = fieldName + @" WasteWaterCriteriaFK , " + fieldValue;
            #endregion

            #region field: MeasuredValue

            // MeasuredValue is written but left out of the match condition. With invariant culture
            // a fractional value such as 3.5 keeps its dot even when the thread culture uses a
            // comma.
            fieldValue = Utils.valNull(entryHeader.MeasuredValue.ToString(CultureInfo.InvariantCulture), true);
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", MeasuredValue";
            fieldName = fieldName + @" MeasuredValue , " + fieldValue;
            #endregion

            #region field: Notes

            fieldValue = Utils.valNull(entryHeader.Notes);
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", Notes";
            fieldName = fieldName + @" Notes , " + fieldValue;
            #endregion

            #region field: CreatedBy

            fieldValue = Utils.valNull(entryHeader.CreatedBy.ToString(), true);
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", CreatedBy";
            fieldName = fieldName + @" CreatedBy , " + fieldValue;
            #endregion

            #region field: CreatedOn

            fieldValue = Utils.valNull(Utils.ToDateString(entryHeader.CreatedOn));
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", CreatedOn";
            fieldName = fieldName + @" CreatedOn , " + fieldValue;
            #endregion
            #region field: UpdatedBy

            // A new row never carries update audit data, so UpdatedBy and UpdatedOn are fixed to
            // the SQL literal NULL whatever the entity holds.
            fieldValue = "NULL";
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", UpdatedBy";
            fieldName = fieldName + @" UpdatedBy , " + fieldValue;
            #endregion
            #region field: UpdatedOn

            fieldValue = "NULL";
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", UpdatedOn";
            fieldName = fieldName + @" UpdatedOn , " + fieldValue;
            #endregion
            #region field: IsText

            // IsText is always stored as 1 on create; it does not come from the entity.
            fieldValue = "1";
            fieldValues = fieldValues + ", " + fieldValue;
            fieldData += @", IsText";
            fieldName = fieldName + @" IsText , " + fieldValue;
            #endregion
            
            #endregion

            // Substring(2) strips the ", " that every block put in front of its column and value,
            // so the lists start with the first item. The condition string additionally has its
            // leading " AND " cut and the sequence ", , , " replaced before the call.
            SqlDataReader DR = await Utils.I("dbo.WasteWaterCriteriaDetails_POST", fieldData.Substring(2), fieldValues.Substring(2), fieldName.Substring(2), sqlParameters.Substring(5).Replace(@", , , ",@""","""));
            return DTO.WasteWaterDetails(DR);
        }

        #endregion

        #region delete

        /// <summary>
        /// Deletes a criteria row, but only after GetWasteWaterCriteria has passed. A stale
        /// SysRowVersion or a failed rights check throws there, and the delete statement is never
        /// sent.
        /// </summary>
        public async static Task<int> Delete(WasteWaterCriteria entryHeader)
        {
            await BusinessLogic.ValidateBeforePost(entryHeader, Utils.CrudAction.Delete);

            WasteWaterCriteria nmr = await GetWasteWaterCriteria(entryHeader);
            
            var sp = "";
            var sp4 = "";
            string Entryid = entryHeader.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Entryid))
            {
                Entryid = "NULL";
            }
            sp = sp + "@Id = " + Entryid;
            sp4 = sp.Substring(5).Replace(@", , , ",@""",""");

            return await Utils.M("EXEC dbo.WasteWaterCriteria_DELETE " + sp); ;
        }
        #endregion
        #region getBecauseBC

        /// <summary>
        /// Shared guard for the criteria writes. It returns the stored row when the caller may
        /// proceed and throws otherwise, so callers rely on the exception rather than on the
        /// returned value.
        /// </summary>
        private async static Task<WasteWaterCriteria> GetWasteWaterCriteria(WasteWaterCriteria entryHeader)
        {
            // The current row is reread through the id overload below, which runs
            // WasteWaterCriteria_GET with @Id.
            List<WasteWaterCriteria> entryHeaders = await WasteWaterCriteria(entryHeader.EntryID);

            #region validate current dto

            // Both a null list and any count other than one are treated as failures, so a missing
            // row and duplicated rows are rejected the same way.
            if (!(entryHeaders != null && entryHeaders.Count == 1))
                throw (new System.Exception("EntryHeaders EntryHeader.EntryID:"));

            WasteWaterCriteria currentDTO = entryHeaders[0];
            // Optimistic concurrency check: the caller's SysRowVersion must equal the stored one.
            // If another write changed the row after it was read, this throws before anything is
            // written.
            if (!(currentDTO.SysRowVersion == entryHeader.SysRowVersion))
                throw (new System.Exception("The record has been updated or deleted since it was last read"));
           
            //checks if the curret updated by the same as new
            if (entryHeader.UpdatedBy.HasValue && currentDTO.CreatedBy.HasValue)
            {
                // The extra checks run only when both ids are present and differ. Editing your own
                // row, or a row with no creator or no updater, skips straight to the return.
                if (currentDTO.CreatedBy.Value != entryHeader.UpdatedBy.Value)
                {
                    // A config row whose ConfigID equals the updater's id is enough to allow the
                    // write, without looking at user data.
                    List<Config> config = await DTO.Config("and ConfigID in ( " + entryHeader.UpdatedBy.Value.ToString() + @" )");

                    if (config != null && config.Count > 0)
                    {
                        return currentDTO; //bypass userdata check
                    }
                    else
                    {
                        // The user lookup filters on the session's user and session ids together
                        // with the creator's id and a time window. When it returns no rows, or its
                        // first row is inactive or deleted, no rights check runs and the row is
                        // returned.
                        List<UserData> userData = await DTO.UserData("and UserID in (" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ") and  SessionID = " + currentDTO.CreatedBy.Value.ToString() + " and getdate() <= DATEADD(second, " + 1.ToString() + ", LA)  and TimeOut = " + 1.ToString() );
                                    
                        if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                        {
                            //is impersonated                        
                            var DT = await Utils.GetDTAsync("exec dbo.Operation_RIGHTS_GET " + entryHeader.UpdatedBy.Value.ToString() + "," + currentDTO.CreatedBy.Value.ToString() + ", 'BCWasteWaterCriteriaEntry-DELETE' ");

                            // The rights procedure receives the updater, the creator and the
                            // operation name. A null table, no rows, or a first cell reading
                            // "true" all raise the exception below.
                            if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == @"true")
                            {
                                throw new System.Exception(@"Creator user does not have right CRUD to delete record");
                            }
                            DT = null;
                        }

                        config = null;
                        userData = null;
                    }
                }
            }

            #endregion
            
            // Reaching this point means every check that applied has passed, and the freshly read
            // row is handed back.
            return currentDTO;

        }
        #endregion

        #region gets

        /// <summary>
        /// Returns the default page, using the page number and page size defaults from Utils and an
        /// empty keyword string.
        /// </summary>
        public async static Task<List<WasteWaterCriteria>> WasteWaterCriteria()
        {
            SqlDataReader DR = await MyCode.Utils.V(Models.WasteWaterCriteria.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WasteWaterCriteria(DR);
        }
        /// <summary>
        /// Returns a list rather than a single object, so callers such as GetWasteWaterCriteria
        /// must check the count themselves.
        /// </summary>
        public async static Task<List<WasteWaterCriteria>> WasteWaterCriteria(int id)
        {
            SqlDataReader DR = await MyCode.Utils.V(@"EXEC WasteWaterCriteria_GET @Id = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.WasteWaterCriteria(DR);
        }

        /// <summary>
        /// Looks a row up by name. A null name throws NullReferenceException at ToLower. The text
        /// "null", in any letter case, skips the length limit and is passed to
        /// SingleQuotesExceptNull.
        /// </summary>
        public async static Task<List<WasteWaterCriteria>> WasteWaterCriteria(string name)
        {
            #region SP call
            // Only a name longer than 150 characters is rejected, so a name of exactly 150
            // characters passes.
            if (name.ToLower() != "null" && name.Length > 150)
                throw new Exception("name.Length must be less than 150 ");
            SqlDataReader DR = await MyCode.Utils.V(@"exec dbo.[WasteWaterCriteria_GET]  @Name = " + Utils.SingleQuotesExceptNull(name));
            return DTO.WasteWaterCriteria(DR);
            #endregion
        }

        /// <summary>
        /// Paged keyword search; the query text comes entirely from Models.WasteWaterCriteria.ALL.
        /// </summary>
        public async static Task<List<WasteWaterCriteria>> WasteWaterCriteria(string keywords, int pageNumber, int pageSize)
        {
            SqlDataReader DR = await MyCode.Utils.V(Models.WasteWaterCriteria.ALL(keywords, pageNumber, pageSize)); 
            return DTO.WasteWaterCriteria(DR);
        }
        public async static Task<List<WasteWaterCriteria>> WasteWaterCriteria(string keywords, string orderby, int ts, int pageNumber, int pageSize)
        {
            SqlDataReader DR = await MyCode.Utils.V(Models.WasteWaterCriteria.ALL(keywords, pageNumber, pageSize) + ", @orderBy = "+ Utils.SingleQuotesExceptNull(orderby) + ", @ts ="+ ts.ToString(CultureInfo.InvariantCulture));
            return DTO.WasteWaterCriteria(DR);
        }
        public async static Task<List<WasteWaterCriteria>> WasteWaterCriteria(string keywords, int pageNumber, int pageSize, string filter)
        {
            // The filter must pass IsFilterCondition before any query runs; otherwise the method
            // throws "Invalid filter" and reads nothing.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            // The accepted filter is appended as-is to the text from ALL, so its form has to
            // continue that text.
            SqlDataReader DR = await MyCode.Utils.V(Models.WasteWaterCriteria.ALL(keywords, pageNumber, pageSize) + filter);
            return DTO.WasteWaterCriteria(DR);
        }

        #endregion
        #region update
        /// <summary>
        /// Updates a detail row. Unlike Set for a criteria row, no row-version or rights check runs
        /// before the call, only ValidateBeforePost.
        /// </summary>
        public async static Task<List<WasteWaterDetails>> Set(WasteWaterDetails entryHeader)
        {
            // The Update action is used here, while Edit in the partial class uses
            // CrudAction.Edit.
            await BusinessLogic.ValidateBeforePost(entryHeader, Utils.CrudAction.Update);

            string fieldData = "";
            string fieldName = "";
            string fieldValue = "";
            string sqlParameters = "";
            string isText = "";
            string xmlRolMenuOption = "";
            
            #region factory fields

            #region field: WasteWaterFK

            fieldValue = Utils.valNull(entryHeader.WasteWaterFK.ToString(CultureInfo.InvariantCulture), true);
            // The named arguments drop the FK suffix, giving @WasteWater and @WasteWaterCriteria,
            // whereas the columns the method reads are WasteWaterFK and WasteWaterCriteriaFK.
            sqlParameters = sqlParameters + ", @WasteWater = " + fieldValue;
            fieldData += @", WasteWater";
            fieldName = fieldName + @" WasteWaterFK , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: WasteWaterCriteriaFK

            fieldValue = Utils.valNull(entryHeader.WasteWaterCriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            sqlParameters = sqlParameters + ", @WasteWaterCriteria = " + fieldValue;
            fieldData += @", WasteWaterCriteria";
            fieldName = fieldName + @" WasteWaterCriteriaFK , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: MeasuredValue

            fieldValue = Utils.valNull(entryHeader.MeasuredValue.ToString(CultureInfo.InvariantCulture), true);
            sqlParameters = sqlParameters + ", @MeasuredValue = " + fieldValue;
            fieldData += @", MeasuredValue";
            fieldName = fieldName + @" MeasuredValue , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: Notes

            fieldValue = Utils.valNull(entryHeader.Notes);
            sqlParameters = sqlParameters + @", @Notes = " + fieldValue;
            fieldData += @", Notes";
            fieldName = fieldName + @" Notes , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: CreatedBy

            fieldValue = Utils.valNull(entryHeader.CreatedBy.ToString(), true);
            sqlParameters = sqlParameters + ", @CreatedBy = " + fieldValue;
            fieldData += @", CreatedBy";
            fieldName = fieldName + @" CreatedBy , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: CreatedOn

            fieldValue = Utils.valNull(Utils.ToDateString(entryHeader.CreatedOn));
            sqlParameters = sqlParameters + ", @CreatedOn = " + fieldValue;
            fieldData += @", CreatedOn";
            fieldName = fieldName + @" CreatedOn , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion
            #region field: UpdatedBy

            fieldValue = Utils.valNull(entryHeader.UpdatedBy.ToString(), true);
            sqlParameters = sqlParameters + ", @UpdatedBy = " + fieldValue;
            fieldData += @", UpdatedBy";
            fieldName = fieldName + @" UpdatedBy , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion
            #region field: UpdatedOn

            fieldValue = Utils.valNull(Utils.ToDateString(entryHeader.UpdatedOn));
            sqlParameters = sqlParameters + ", @UpdatedOn = " + fieldValue;
            fieldData += @", UpdatedOn";
            fieldName = fieldName + @" UpdatedOn , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion
            
            #endregion

            // Removes the leading ", " left by the first block and replaces any ", , , " sequence,
            // before the column list is passed on.
            fieldData = fieldData.Substring(2).Replace(@", , , ",@""",""");

            // The detail update passes the column list and the named-argument list; the two middle
            // arguments are empty strings.
            SqlDataReader DR =await Utils.I("dbo.WasteWaterCriteriaDetails_PUT", fieldData, "", "", sqlParameters.Substring(5).Replace(@", , , ",@""",""")); 
            return DTO.WasteWaterDetails(DR);
        }
        /// <summary>
        /// Updates a criteria row and returns the integer that Utils.M produces. The field blocks
        /// mirror the detail update and read the same property names from the criteria entity.
        /// </summary>
        public async static Task<int> Set(WasteWaterCriteria entryHeader)
        {
            await BusinessLogic.ValidateBeforePost(entryHeader, Utils.CrudAction.Update);

            // The write happens only if this guard returns; a concurrency mismatch or a failed
            // rights check throws here, so later steps never run.
            WasteWaterCriteria nmr = await GetWasteWaterCriteria(entryHeader);
            
            string fieldData = "";
            string fieldName = "";
            string fieldValue = "";
            string sqlParameters = "";
            string isText = "";
            string xmlRolMenuOption = "";
            
            #region factory fields

            #region field: WasteWaterFK

            fieldValue = Utils.valNull(entryHeader.WasteWaterFK.ToString(CultureInfo.InvariantCulture), true);
            sqlParameters = sqlParameters + ", @WasteWater = " + fieldValue;
            fieldData += @", WasteWater";
            fieldName = fieldName + @" WasteWaterFK , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: WasteWaterCriteriaFK

            fieldValue = Utils.valNull(entryHeader.WasteWaterCriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            sqlParameters = sqlParameters + ", @WasteWaterCriteria = " + fieldValue;
            fieldData += @", WasteWaterCriteria";
            fieldName = fieldName + @" WasteWaterCriteriaFK , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: MeasuredValue

            fieldValue = Utils.valNull(entryHeader.MeasuredValue.ToString(CultureInfo.InvariantCulture), true);
            sqlParameters = sqlParameters + ", @MeasuredValue = " + fieldValue;
            fieldData += @", MeasuredValue";
            fieldName = fieldName + @" MeasuredValue , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: Notes

            fieldValue = Utils.valNull(entryHeader.Notes);
            sqlParameters = sqlParameters + @", @Notes = " + fieldValue;
            fieldData += @", Notes";
            fieldName = fieldName + @" Notes , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: CreatedBy

            fieldValue = Utils.valNull(entryHeader.CreatedBy.ToString(), true);
            sqlParameters = sqlParameters + ", @CreatedBy = " + fieldValue;
            fieldData += @", CreatedBy";
            fieldName = fieldName + @" CreatedBy , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion

            #region field: CreatedOn

            fieldValue = Utils.valNull(Utils.ToDateString(entryHeader.CreatedOn));
            sqlParameters = sqlParameters + ", @CreatedOn = " + fieldValue;
            fieldData += @", CreatedOn";
            fieldName = fieldName + @" CreatedOn , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion
            #region field: UpdatedBy

            fieldValue = Utils.valNull(entryHeader.UpdatedBy.ToString(), true);
            sqlParameters = sqlParameters + ", @UpdatedBy = " + fieldValue;
            fieldData += @", UpdatedBy";
            fieldName = fieldName + @" UpdatedBy , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion
            #region field: UpdatedOn

            fieldValue = Utils.valNull(Utils.ToDateString(entryHeader.UpdatedOn));
            sqlParameters = sqlParameters + ", @UpdatedOn = " + fieldValue;
            fieldData += @", UpdatedOn";
            fieldName = fieldName + @" UpdatedOn , ";
            fieldValue = fieldValue + isText;
            fieldName = fieldName + @" IsText ";
            #endregion
            
            #endregion

            var SqlOutput = new SqlParameter("recordsAffected", SqlDbType.Int);
            SqlOutput.Direction = ParameterDirection.Output;

            // The statement text starts with @Id set from EntryID, followed by the column list and
            // then the named-argument list.
            var sp3 = @" @Id = " + entryHeader.EntryID.ToString(CultureInfo.InvariantCulture) + ", " + fieldData + sqlParameters;
            var sp4 = sp3.Substring(5).Replace(@", , , ",@""",""");

            // Utils.M is given the procedure name and the trimmed argument text, and its result is
            // returned directly to the caller.
            return await Utils.M("dbo.WasteWaterCriteria_PUT", sp4); ;
        }
        #endregion

    }
}
