/*
 * Reads ConfidentialReport rows and creates, edits and deletes ConfidentialReportAttachment rows.
 * Reads build query text, either by hand or from ConfidentialReport.ALL plus an optional appended
 * clause, and turn the SqlDataReader from Utils.V into a list with DTO.ConfidentialReport. Writes
 * first run BusinessLogic.ValidateBeforePost; Edit and Delete then load the stored row through
 * GetConfidentialReportAttachmentForEdit before writing. Every method wraps its body in a
 * try/catch that rethrows with throw;, so exceptions reach the caller with their original stack
 * trace.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{        
    public partial class CRUD
    {
        // -------------------------------------------
        // *** CUSTOM BUSINESS OBJECT CODE GOES INSIDE THE REGION BELOW
        // -------------------------------------------
        #region EntitiesCustomCode22893

        public async static Task<List<ConfidentialReport>> getConfidentialReportGreaterThanDateAndAccountRefId(string accountRefID, string date)
        {
            try
            {
                // accountRefID must be the word null in any letter case or an int, and date must
                // be null or parse with DateTime.TryParse under the current culture. A null
                // reference for either argument throws NullReferenceException from ToLower.
                if ((accountRefID.ToLower() != "null") && (!Int32.TryParse(accountRefID, out int _id)))
                {
                    throw new Exception("Invalid AccountRefID. Please pass the correct AccountRefID!");
                }
                if((date.ToLower() != "null") && (!DateTime.TryParse(date, out DateTime _date)))
                {
                    throw new Exception("Invalid CreatedOn date! Please pass the correct date!");
                }
                // Both values go inside single quotes. A value of null passes validation and is
                // sent as the quoted text 'null'. The test is CreatedOn >= date, so a report
                // created exactly at that moment is included.
                var sqlReader = await Utils.V("SELECT * FROM ConfidentialReport WHERE AccountRefID = '" + accountRefID + "' AND CreatedOn >= '" + date + "'");

                return DTO.ConfidentialReport(sqlReader);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        // -------------------------------------------
        // *** CUSTOM BUSINESS OBJECT CODE GOES INSIDE THE REGION ABOVE
        // -------------------------------------------
    }


    /// <summary>
    /// *** do not remove: this region contains the entire CRUD class of the business object: class CRUD {}
    /// </summary>
    #region CRUD

    // -------------------------------------------
    // this class implements CRUD access to the database.
    // -------------------------------------------
    public partial class CRUD
    {
        public async static Task<List<ConfidentialReport>> getAllPagination(string filter, int pageSize, int pageNumber)
        {
            try
            {
                // The method takes pageSize before pageNumber but passes them to ALL as pageNumber
                // then pageSize.
                var sqlReader = await Utils.V(Models.ConfidentialReport.ALL(filter, pageNumber, pageSize));
                return DTO.ConfidentialReport(sqlReader);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async static Task<List<ConfidentialReport>> getAllPaginationByField(string filter, string fieldName, int fieldValue, int pageSize, int pageNumber)
        {
            try
            {
                // fieldName is inserted as a column name, so it must pass IsColumnName or an
                // ArgumentException naming fieldName is thrown. For example, fieldName
                // AccountRefID with value 42 appends " AND AccountRefID = 42".
                if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
                var sqlReader = await Utils.V(Models.ConfidentialReport.ALL(filter, pageNumber, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
                return DTO.ConfidentialReport(sqlReader);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async static Task<List<ConfidentialReport>> getAllPaginationOrderBy(string filter, int pageSize, int pageNumber, string order)
        {
            // This check sits outside the try, but the catch only rethrows, so the exception
            // reaches the caller either way. order is then appended unchanged after ALL.
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            try
            {
                var sqlReader = await Utils.V(Models.ConfidentialReport.ALL(filter, pageNumber, pageSize) + order);
                return DTO.ConfidentialReport(sqlReader);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds four accumulators in one pass: column names, values, column = value pairs, and
        /// criteria that hold only ConfidentialReportFK and Filename.
        /// </summary>
        public async static Task<List<ConfidentialReportAttachment>> Create(ConfidentialReportAttachment ConfidentialReportAttachment)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(ConfidentialReportAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
                string strColumns = "";
                string strDisplayValues = "";
                string strNVs = "";
                string strPVs = "";
                string _value;

                _value = valNull(ConfidentialReportAttachment.ConfidentialReportFK.ToString(CultureInfo.InvariantCulture), true);
                strNVs = strNVs + " AND ConfidentialReportFK = " + _value;
                // Values are led by a single "," rather than ", ", which is why they are cut later
                // with Substring(1) instead of Substring(2).
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns += ", ConfidentialReportFK";
                strPVs = strPVs + ", ConfidentialReportFK = " + _value;

                _value = valNull(ConfidentialReportAttachment.Filename);
                strNVs = strNVs + " AND Filename = " + _value;
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", Filename";
                strPVs = strPVs + ", FileName = " + _value;

                _value = valNull(ConfidentialReportAttachment.FileSize.ToString(), true);
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", FileSize";
                strPVs = strPVs + ", FileSize = " + _value;

                _value = valNull(ConfidentialReportAttachment.MimeType);
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", MimeType";
                strPVs = strPVs + ", MimeType = " + _value;

                _value = valNull(ConfidentialReportAttachment.Notes);
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", Notes";
                strPVs = strPVs + ", Notes = " + _value;

                _value = valNull(ConfidentialReportAttachment.AttachmentType.ToString(), true);
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", AttachmentType";
                strPVs = strPVs + ", AttachmentType = " + _value;

                _value = valNull(ConfidentialReportAttachment.CreatedBy.ToString(), true);
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", CreatedBy";
                strPVs = strPVs + ", CreatedBy = " + _value;

                _value = valNull(ToDateString(ConfidentialReportAttachment.CreatedOn));
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", CreatedOn";
                strPVs = strPVs + ", CreatedOn = " + _value;

                // On create, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
                // whatever the incoming object holds.
                _value = "null";
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", UpdatedBy";
                strPVs = strPVs + ", UpdatedBy = " + _value;

                _value = "null";
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", UpdatedOn";
                strPVs = strPVs + ", UpdatedOn = " + _value;

                _value = "0";
                strDisplayValues = strDisplayValues + "," + _value;
                strColumns = strColumns + ", IsDeleted";
                strPVs = strPVs + ", IsDeleted = " + _value;

                // Columns and pairs lose their leading ", ", values their leading ",", and the
                // criteria their leading " AND ". Any ", " left in the criteria is then turned
                // into " AND ".
                var sqlReader = await Utils.I("ConfidentialReportAttachment", strColumns.Substring(2), strDisplayValues.Substring(1), strPVs.Substring(2), strNVs.Substring(5).Replace(", ", " AND "));
                return DTO.ConfidentialReportAttachment(sqlReader);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async static Task<List<ConfidentialReportAttachment>> Edit(ConfidentialReportAttachment entityToEdit)
        {
            try
            {
                // Validation runs first, then the stored record is loaded as the before image; an
                // exception from either stops the edit.
                await BusinessLogic.ValidateBeforePost(entityToEdit, Utils.CrudAction.Edit);
                var _FChead = "";
                var FCstringv = "";
                var _fValue = "";
                var _FCrecord = await GetConfidentialReportAttachmentForEdit(entityToEdit);
                _fValue = valNull(entityToEdit.EntryID.ToString(CultureInfo.InvariantCulture), true);
                // FCstringv holds only the key condition: ", EntryID = " followed by the valNull
                // form of the id. Substring(2) later removes the leading separator.
                FCstringv = FCstringv + ", EntryID = " + _fValue;
                _fValue = valNull(entityToEdit.ConfidentialReportFK.ToString(CultureInfo.InvariantCulture), true);
                var _fValueBefore = valNull(_FCrecord.ConfidentialReportFK.ToString(CultureInfo.InvariantCulture), true);
                // Each field is compared by its valNull text and added only when it differs. If
                // only Notes changes, _FChead is ", Notes = " plus the new value, and Substring(2)
                // strips the leading separator.
                if (_fValue != _fValueBefore) _FChead = _FChead + ", ConfidentialReportFK = " + _fValue;
                _fValue = valNull(entityToEdit.Filename);
                _fValueBefore = valNull(_FCrecord.Filename);
                if (_fValue != _fValueBefore) _FChead = _FChead + ", FileName = " + _fValue;
                _fValue = valNull(entityToEdit.FileSize.ToString(), true);
                _fValueBefore = valNull(_FCrecord.FileSize.ToString(), true);
                if (_fValue != _fValueBefore) _FChead = _FChead + ", FileSize = " + _fValue;
                _fValue = valNull(entityToEdit.MimeType);
                _fValueBefore = valNull(_FCrecord.MimeType);
                if (_fValue != _fValueBefore) _FChead = _FChead + ", MimeType = " + _fValue;
                _fValue = valNull(entityToEdit.Notes);
                _fValueBefore = valNull(_FCrecord.Notes);
                if (_fValue != _fValueBefore) _FChead = _FChead + ", Notes = " + _fValue;
                _fValue = valNull(entityToEdit.AttachmentType.ToString(), true);
                _fValueBefore = valNull(_FCrecord.AttachmentType.ToString(), true);
                if (_fValue != _fValueBefore) _FChead = _FChead + ", AttachmentType = " + _fValue;
                _fValue = valNull(entityToEdit.UpdatedBy.ToString(), true);
                _fValueBefore = valNull(_FCrecord.UpdatedBy.ToString(), true);
                if (_fValue != _fValueBefore) _FChead = _FChead + ", UpdatedBy = " + _fValue;
                _fValue = valNull(ToDateString(entityToEdit.UpdatedOn));
                _fValueBefore = valNull(ToDateString(_FCrecord.UpdatedOn));
                if (_fValue != _fValueBefore) _FChead = _FChead + ", UpdatedOn = " + _fValue;
                _fValue = valNull(entityToEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                _fValueBefore = valNull(_FCrecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (_fValue != _fValueBefore) _FChead = _FChead + ", IsDeleted = " + _fValue;
                // When nothing differs, no write is made and the method returns null, so callers
                // must handle null as well as a list.
                if (_FChead == "") return null;


                var sqlReader = await Utils.K("ConfidentialReportAttachment", _FChead.Substring(2), FCstringv.Substring(2).Replace(", ", " AND "));

                return DTO.ConfidentialReportAttachment(sqlReader);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Validates, then awaits GetConfidentialReportAttachmentForEdit, so any exception it
        /// raises stops the delete before Utils.M is called. Returns the int from Utils.M.
        /// </summary>
        public async static Task<int> Delete(ConfidentialReportAttachment entityToDelete)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(entityToDelete, Utils.CrudAction.Delete);
                var strCHANGES = "";
                var fValue = "";
                var _FCrecord = await GetConfidentialReportAttachmentForEdit(entityToDelete);
                fValue = entityToDelete.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(fValue)) fValue = "null";
                strCHANGES = strCHANGES + ", EntryID = " + fValue;

                // The condition passed is "EntryID = " plus the id; for id 12 it is "EntryID = 12"
                // after Substring(2).
                var result = await Utils.M("ConfidentialReportAttachment", strCHANGES.Substring(2).Replace(", ", " AND "));

                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    #endregion
}
