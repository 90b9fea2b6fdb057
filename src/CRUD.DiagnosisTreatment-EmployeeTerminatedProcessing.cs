/*
 * Runs DiagnosisTreatment queries and EmployeeTerminatedProcessing inserts, updates and deletes.
 * Unlike the static readers in the other CRUD parts, these are instance methods. The
 * DiagnosisTreatment readers scope ALL by action, CompanyID and EDIBatchID, send the text to
 * Utils.V and map the rows through DTO. Post, Put and Delete all call
 * BusinessLogic.ValidateBeforePost first. Put and Delete then load an old copy through
 * EmployeeTerminatedProcessingAPD. Put compares that copy column by column and sends only the
 * changed columns to Utils.K. Delete sends an EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD {
        #region DiagnosisTreatment
        public async System.Threading.Tasks.Task<List<DiagnosisTreatment>> DiagnosisTreatment(string action, int CompanyID, int EDIBatchID) {
            return DTO.DiagnosisTreatment(await Utils.V(ErpWeb.Services.Models.DiagnosisTreatment.ALL(action, CompanyID, EDIBatchID)));
        }
        /// <summary>
        /// fieldName must pass IsColumnName, otherwise an ArgumentException names the parameter.
        /// The value is formatted with the invariant culture, giving for example " WHERE Code=12".
        /// </summary>
        public async System.Threading.Tasks.Task<List<DiagnosisTreatment>> DiagnosisTreatment(string action, string fieldName, int fieldValue, int CompanyID, int EDIBatchID) {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.DiagnosisTreatment(await Utils.V(ErpWeb.Services.Models.DiagnosisTreatment.ALL(action, CompanyID, EDIBatchID) + " WHERE " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// sqlFilter must pass IsFilterCondition and is then appended verbatim to the scoped query.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DiagnosisTreatment>> DiagnosisTreatment(string action, int CompanyID, int EDIBatchID, string sqlFilter) {
            if (!IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.DiagnosisTreatment(await Utils.V(ErpWeb.Services.Models.DiagnosisTreatment.ALL(action, CompanyID, EDIBatchID) + sqlFilter));
        }

        #endregion

        #region EmployeeTerminatedProcessing
        /// <summary>
        /// z collects the AND-joined key conditions. sqlFields and sqlValues hold the column and
        /// value lists for the insert, and oValueString holds name=value pairs. All start empty and
        /// gain a separator-prefixed piece for each column.
        /// </summary>
        public async System.Threading.Tasks.Task<List<EmployeeTerminatedProcessing>> Post(EmployeeTerminatedProcessing oEmployeeTerminatedProcessing, string action) {
            string z = "";
            string sqlFields = "";
            string sqlValues = "";
            string oValue = "";
            string oValueString = "";
            await BusinessLogic.ValidateBeforePost(oEmployeeTerminatedProcessing, Utils.CrudAction.Create);

            // FK and other non-text values go through valNull with true; text and formatted dates
            // use the single-argument form.
            oValue = Utils.valNull(oEmployeeTerminatedProcessing.EmployeeTerminatedFK.ToString(CultureInfo.InvariantCulture), true);
            sqlFields = sqlFields + ", [EmployeeTerminatedFK]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [EmployeeTerminatedFK]=" + oValue;
            // Only EmployeeTerminatedFK, EmployeeTerminatedProcessingActionFK, ActionBy and
            // DateStarted are added to z. The other columns are inserted but are not part of the
            // match.
            z += " AND [EmployeeTerminatedFK]=" + oValue;
            
            oValue = Utils.valNull(oEmployeeTerminatedProcessing.EmployeeTerminatedProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            sqlFields = sqlFields + ", [EmployeeTerminatedProcessingActionFK]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [EmployeeTerminatedProcessingActionFK]=" + oValue;
            z += " AND [EmployeeTerminatedProcessingActionFK]=" + oValue;
            
            oValue = Utils.valNull(oEmployeeTerminatedProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            sqlFields = sqlFields + ", [ActionBy]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [ActionBy]=" + oValue;
            z += " AND [ActionBy]=" + oValue;
            
            oValue = Utils.valNull(Utils.ToDateString(oEmployeeTerminatedProcessing.DateStarted));
            sqlFields = sqlFields + ", [DateStarted]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [DateStarted]=" + oValue;
            z += " AND [DateStarted]=" + oValue;
            
            oValue = Utils.valNull(Utils.ToDateString(oEmployeeTerminatedProcessing.DateCompleted));
            sqlFields = sqlFields + ", [DateCompleted]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [DateCompleted]=" + oValue;
            
            oValue = Utils.valNull(oEmployeeTerminatedProcessing.Notes);
            sqlFields = sqlFields + ", [Notes]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [Notes]=" + oValue;
            
            oValue = Utils.valNull(oEmployeeTerminatedProcessing.CreatedBy.ToString(), true);
            sqlFields = sqlFields + ", [CreatedBy]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [CreatedBy]=" + oValue;
            
            oValue = Utils.valNull(Utils.ToDateString(oEmployeeTerminatedProcessing.CreatedOn));
            sqlFields = sqlFields + ", [CreatedOn]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [CreatedOn]=" + oValue;

            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, whatever the
            // object holds.
            oValue = "NULL";
            sqlFields = sqlFields + ", [UpdatedBy]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [UpdatedBy]=" + oValue;
            
            oValue = "NULL";
            sqlFields = sqlFields + ", [UpdatedOn]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [UpdatedOn]=" + oValue;

            oValue = "0";
            sqlFields = sqlFields + ", [IsDeleted]"; sqlValues = sqlValues + ", " + oValue; oValueString = oValueString + ", [IsDeleted]=" + oValue;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
            // Example: " AND [EmployeeTerminatedFK]=12 AND …" becomes "[EmployeeTerminatedFK]=12
            // AND …". Any "IncludeFields=" text is then removed from the condition.
            return DTO.EmployeeTerminatedProcessing(await Utils.I("[EmployeeTerminatedProcessing]", sqlFields.Substring(2), sqlValues.Substring(2), oValueString.Substring(2), z.Substring(5).Replace("IncludeFields=", "")));
        }
        /// <summary>
        /// Put writes only the columns whose formatted value differs from the old copy. CreatedBy
        /// and CreatedOn are never compared, so Put never changes them.
        /// </summary>
        public async System.Threading.Tasks.Task<List<EmployeeTerminatedProcessing>> Put(EmployeeTerminatedProcessing oEmployeeTerminatedProcessing, string action) {
            string sqlFields = "";
            string sqlValues = "";
            string oValue = "";
            string oValueString = "";
            await BusinessLogic.ValidateBeforePost(oEmployeeTerminatedProcessing, Utils.CrudAction.Edit);

            // The result of EmployeeTerminatedProcessingAPD becomes the old copy that every later
            // comparison reads.
            EmployeeTerminatedProcessing oAuditOEmployeeTerminatedProcessing = await EmployeeTerminatedProcessingAPD(oEmployeeTerminatedProcessing);
            EmployeeTerminatedProcessing oOldEmployeeTerminatedProcessing = oAuditOEmployeeTerminatedProcessing;
            oAuditOEmployeeTerminatedProcessing = null;

            // EntryID becomes the WHERE condition; its " AND " prefix is cut off by Substring(5)
            // before the call to K.
            oValue = Utils.valNull(oEmployeeTerminatedProcessing.EntryID.ToString(CultureInfo.InvariantCulture), true);
            oValueString = oValueString + " AND [EntryID]=" + oValue;

            // Values are compared as formatted strings. Example: old and new Notes that both
            // format to the same text add nothing, while a changed FK adds ",
            // [EmployeeTerminatedFK]=new".
            oValue = Utils.valNull(oEmployeeTerminatedProcessing.EmployeeTerminatedFK.ToString(CultureInfo.InvariantCulture), true);
            string oValueInner1 = Utils.valNull(oOldEmployeeTerminatedProcessing.EmployeeTerminatedFK.ToString(CultureInfo.InvariantCulture), true);
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [EmployeeTerminatedFK]=" + oValue;
            

            oValue = Utils.valNull(oEmployeeTerminatedProcessing.EmployeeTerminatedProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            oValueInner1 = Utils.valNull(oOldEmployeeTerminatedProcessing.EmployeeTerminatedProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [EmployeeTerminatedProcessingActionFK]=" + oValue;
            

            oValue = Utils.valNull(oEmployeeTerminatedProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            oValueInner1 = Utils.valNull(oOldEmployeeTerminatedProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [ActionBy]=" + oValue;
            

            oValue = Utils.valNull(Utils.ToDateString(oEmployeeTerminatedProcessing.DateStarted));
            oValueInner1 = Utils.valNull(Utils.ToDateString(oOldEmployeeTerminatedProcessing.DateStarted));
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [DateStarted]=" + oValue;
            

            oValue = Utils.valNull(Utils.ToDateString(oEmployeeTerminatedProcessing.DateCompleted));
            oValueInner1 = Utils.valNull(Utils.ToDateString(oOldEmployeeTerminatedProcessing.DateCompleted));
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [DateCompleted]=" + oValue;
            

            oValue = Utils.valNull(oEmployeeTerminatedProcessing.Notes);
            oValueInner1 = Utils.valNull(oOldEmployeeTerminatedProcessing.Notes);
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [Notes]=" + oValue;
            

            oValue = Utils.valNull(oEmployeeTerminatedProcessing.UpdatedBy.ToString(), true);
            oValueInner1 = Utils.valNull(oOldEmployeeTerminatedProcessing.UpdatedBy.ToString(), true);
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [UpdatedBy]=" + oValue;
            

            oValue = Utils.valNull(Utils.ToDateString(oEmployeeTerminatedProcessing.UpdatedOn));
            oValueInner1 = Utils.valNull(Utils.ToDateString(oOldEmployeeTerminatedProcessing.UpdatedOn));
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [UpdatedOn]=" + oValue;
            

            oValue = Utils.valNull(oEmployeeTerminatedProcessing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oValueInner1 = Utils.valNull(oOldEmployeeTerminatedProcessing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oValue != oValueInner1) sqlFields = sqlFields + ", [IsDeleted]=" + oValue;
            

            // With no changed column, no update is sent and null is returned instead of a list, so
            // callers must handle null.
            if (sqlFields == "") {
                return null;
            }
            return DTO.EmployeeTerminatedProcessing(await Utils.K("[EmployeeTerminatedProcessing]", sqlFields.Substring(2), oValueString.Substring(5).Replace("IncludeFields=", "")));
        }
        /// <summary>
        /// Delete validates with the Delete action and loads the old copy before building the
        /// delete condition. A throw from either step stops the delete.
        /// </summary>
        public async System.Threading.Tasks.Task<int> Delete(EmployeeTerminatedProcessing oEmployeeTerminatedProcessing, string action) {
            await BusinessLogic.ValidateBeforePost(oEmployeeTerminatedProcessing, Utils.CrudAction.Delete);
            string sqlValues = "";

            EmployeeTerminatedProcessing oAuditOEmployeeTerminatedProcessing = await EmployeeTerminatedProcessingAPD(oEmployeeTerminatedProcessing);
            EmployeeTerminatedProcessing oOldEmployeeTerminatedProcessing = oAuditOEmployeeTerminatedProcessing;
            oAuditOEmployeeTerminatedProcessing = null;

            // An empty formatted id is replaced by the literal NULL before it goes into the
            // condition.
            string oValue = oEmployeeTerminatedProcessing.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oValue)) oValue = "NULL";
            sqlValues = sqlValues + " AND [EntryID]=" + oValue;

            // The count returned by Utils.M is passed straight back to the caller.
            return await Utils.M("[EmployeeTerminatedProcessing]", sqlValues.Substring(5).Replace("IncludeFields=", ""));
        }
        #endregion
    }
}
