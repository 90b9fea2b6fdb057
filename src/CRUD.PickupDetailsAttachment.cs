/*
 * Reads pickup-detail attachment rows through stored procedures, and creates, changes or deletes
 * attachment-type records by assembling SQL argument lists as text. The three read overloads and
 * AllByOffset each build a procedure call string, run it through Utils.RunSpGetData and map the
 * result with DTO.PickupDetailsAttachment. Post, Put and Delete first run
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. They then build fragments that
 * start with ", ", cut that prefix off with Substring(2), and hand the result to Utils.IU,
 * Utils.UD or Utils.MD with the procedure name spScPickupDetailsAttachmentType. Put and Delete
 * read the stored record with GetPrevData before writing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PickupDetailsAttachment

        /// <summary>
        /// Runs spScPickupDetailsAttachmentAll with the order number as a bare argument and the
        /// statement number passed through SingleQuotesExceptNull. For orderNo "42" the argument
        /// list begins "42, " followed by whatever that helper returns for the statement number.
        /// </summary>
        public static async Task<List<PickupDetailsAttachment>> PickupDetailsAttachment(string orderNo, string statementNo)
        {
            List<PickupDetailsAttachment> PickupDetailsAttachmentList;

            try
            {
                // The literal text "null", in any letter case, is let through so it reaches the
                // procedure as the SQL NULL keyword. Any other value must parse as an int, so "42"
                // passes and "4a" throws. A null orderNo throws a NullReferenceException at
                // ToLower.
                if (orderNo.ToLower() != "null" && !int.TryParse(orderNo, out int _))
                {
                    throw new Exception("ERROR 20210927 - INVALID ORDER NO FORMAT");
                }

                // The length limit is checked before any database call: a 251-character statement
                // number throws while one of 250 passes, and "null" skips the check.
                if (statementNo.ToLower() != "null" && statementNo.Length > 250)
                {
                    throw new Exception("ERROR 20210927.2 - STATEMENT NO TOO LONG");
                }

                var data = await Utils.RunSpGetData("spScPickupDetailsAttachmentAll " + orderNo + ", " + statementNo.SingleQuotesExceptNull());
                PickupDetailsAttachmentList = DTO.PickupDetailsAttachment(data);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the original stack trace, so callers see the
                // procedure or mapping error itself.
                throw;
            }

            return PickupDetailsAttachmentList;
        }

        /// <summary>
        /// Paged read without a statement filter. The whole procedure call, including offset and
        /// record count, comes from PickupDetailsAttachment.ALL.
        /// </summary>
        public static async Task<List<PickupDetailsAttachment>> PickupDetailsAttachment(string orderNo, int offset, int recordcount)
        {
            List<PickupDetailsAttachment> PickupDetailsAttachmentList;

            try
            {
                var data = await Utils.RunSpGetData(Models.PickupDetailsAttachment.ALL(orderNo, offset, recordcount));
                PickupDetailsAttachmentList = DTO.PickupDetailsAttachment(data);
            }
            catch (Exception ex)
            {
                throw;
            }

            return PickupDetailsAttachmentList;
        }

        public static async Task<List<PickupDetailsAttachment>> PickupDetailsAttachment(string orderNo, string statementNo, int statementType, int offset, int recordcount)
        {
            List<PickupDetailsAttachment> PickupDetailsAttachmentList;

            try
            {
                // Adds two positional arguments after the ones ALL produces: the quoted statement
                // number, then the statement type formatted with the invariant culture. Their
                // order must match the procedure's parameter order.
                var data = await Utils.RunSpGetData(Models.PickupDetailsAttachment.ALL(orderNo, offset, recordcount) + ", " + statementNo.SingleQuotesExceptNull() + ", " + statementType.ToString(CultureInfo.InvariantCulture));
                PickupDetailsAttachmentList = DTO.PickupDetailsAttachment(data);
            }
            catch (Exception ex)
            {
                throw;
            }

            return PickupDetailsAttachmentList;
        }

        public static async Task<List<PickupDetailsAttachment>> AllByOffset(string orderNo, int offset, int recordcount, string orderBy)
        {
            // orderBy is appended directly after the ALL text, so it is accepted only when
            // IsFilterCondition approves it. Otherwise the method throws "Invalid filter" before
            // the database is touched.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            List<PickupDetailsAttachment> PickupDetailsAttachmentList;

            try
            {
                var data = await Utils.RunSpGetData(Models.PickupDetailsAttachment.ALL(orderNo, offset, recordcount) + orderBy);
                PickupDetailsAttachmentList = DTO.PickupDetailsAttachment(data);
            }
            catch (Exception ex)
            {
                throw;
            }

            return PickupDetailsAttachmentList;
        }

        public static async Task<List<PickupDetailsAttachmentType>> Post(PickupDetailsAttachmentType pickupDetailsAttachmentType)
        {
            List<PickupDetailsAttachmentType> _result;

            // Validation runs before the try block. A validation failure therefore propagates
            // before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(pickupDetailsAttachmentType, Utils.CrudAction.Create);

            try
            {
                // Each value appended to sbFieldDeclare sits at the same position as its column
                // name in sbField. Any new column must be added to both lists in the same order.
                var sbField = "";
                var sbFieldDeclare = "";
                var sbValue = "";
                var sbValueDeclare = "";
                var referenceColumnValue = "";

                // Check PickupDetailsAttachmentTypeName
                referenceColumnValue = Utils.valNull(pickupDetailsAttachmentType.PickupDetailsAttachmentTypeName);
                sbValueDeclare += ",	@PickupDetailsAttachmentTypeName = " + referenceColumnValue;
                sbFieldDeclare += ", " + referenceColumnValue;
                sbField += ", PickupDetailsAttachmentTypeName";
                sbValue += ", PickupDetailsAttachmentTypeName=" + referenceColumnValue;

                referenceColumnValue = Utils.valNull(pickupDetailsAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                sbFieldDeclare += ", " + referenceColumnValue;
                sbField += ", IsRequired";
                sbValue += ",	@IsRequired = " + referenceColumnValue;

                referenceColumnValue = Utils.valNull(pickupDetailsAttachmentType.CreatedBy.ToString(), true);
                sbFieldDeclare += ", " + referenceColumnValue;
                sbField += ", CreatedBy";
                sbValue += ",    @CreatedBy = " + referenceColumnValue;

                referenceColumnValue = Utils.valNull(Utils.ToDateString(pickupDetailsAttachmentType.CreatedOn));
                sbFieldDeclare += ", " + referenceColumnValue;
                sbField += ", CreatedOn";
                sbValue += ",    @CreatedOn = " + referenceColumnValue;

                // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as
                // 0, whatever the incoming object holds.
                referenceColumnValue = ("NULL");
                sbFieldDeclare += ", " + referenceColumnValue;
                sbField += ", UpdatedBy";
                sbValue += ",    @UpdatedBy = " + referenceColumnValue;

                referenceColumnValue = ("NULL");
                sbFieldDeclare += ", " + referenceColumnValue;
                sbField += ", UpdatedOn";
                sbValue += ",    @UpdatedOn = " + referenceColumnValue;

                referenceColumnValue = ("0");
                sbFieldDeclare += ", " + referenceColumnValue;
                sbField += ", IsDeleted";
                sbValue += ",    @IsDeleted = " + referenceColumnValue;

                // Substring(2) removes the leading ", " from each fragment; for example ",
                // CreatedBy, CreatedOn" becomes "CreatedBy, CreatedOn". Every occurrence of the
                // text SET is also removed from the declaration list.
                var data = await Utils.IU(
                    "spScPickupDetailsAttachmentType",
                    sbField.Substring(2),
                    sbFieldDeclare.Substring(2),
                    sbValue.Substring(2),
                    sbValueDeclare.Substring(2).Replace("SET", "")
                    );

                _result = DTO.PickupDetailsAttachmentType(data);
            }
            catch (Exception ex)
            {
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Updates only the columns whose incoming value differs from the stored one. CreatedBy and
        /// CreatedOn are never compared or sent, so an update cannot change them.
        /// </summary>
        public static async Task<List<PickupDetailsAttachmentType>> Put(PickupDetailsAttachmentType pickupDetailsAttachmentType)
        {
            List<PickupDetailsAttachmentType> _result;

            try
            {
                await BusinessLogic.ValidateBeforePost(pickupDetailsAttachmentType, Utils.CrudAction.Edit);

                var sbField = "";
                var Update = "";

                var referenceColumnValue = "";
                var referenceColumnValuePrev = "";

                // The stored record returned by GetPrevData is the baseline for every comparison
                // below.
                var data = await GetPrevData(pickupDetailsAttachmentType);
                var pickupDetailsAttachmentTypePrevData = data;
                data = null;

                // EntryID identifies the row and goes into sbField, which is passed separately
                // from Update, so it is never part of the changed-column list.
                referenceColumnValue = (pickupDetailsAttachmentType.EntryID).ToString(CultureInfo.InvariantCulture);
                referenceColumnValue = Utils.valNull(referenceColumnValue, true);
                sbField += ", @EntryID = " + referenceColumnValue;

                // Check PickupDetailsAttachmentTypeName
                referenceColumnValue = Utils.valNull(pickupDetailsAttachmentType.PickupDetailsAttachmentTypeName);
                referenceColumnValuePrev = Utils.valNull(pickupDetailsAttachmentTypePrevData.PickupDetailsAttachmentTypeName);
                // Both sides go through the same Utils.valNull call before comparison, so the
                // comparison is made on the SQL text that would be written.
                if (referenceColumnValue != referenceColumnValuePrev)
                                        Update += ", PickupDetailsAttachmentTypeName="+referenceColumnValue;


                referenceColumnValue = Utils.valNull(pickupDetailsAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                referenceColumnValuePrev = Utils.valNull(pickupDetailsAttachmentTypePrevData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                if (referenceColumnValue != referenceColumnValuePrev)
                                        Update += ",	@IsRequired = " + referenceColumnValue;


                // Check UpdatedBy
                referenceColumnValue = Utils.valNull(pickupDetailsAttachmentType.UpdatedBy.ToString(), true);
                referenceColumnValuePrev = Utils.valNull(pickupDetailsAttachmentTypePrevData.UpdatedBy.ToString(), true);
                if (referenceColumnValue != referenceColumnValuePrev)
                                        Update += ",    @UpdatedBy = " + referenceColumnValue;

                // Check UpdatedOn
                referenceColumnValue = Utils.valNull(Utils.ToDateString(pickupDetailsAttachmentType.UpdatedOn));
                referenceColumnValuePrev = Utils.valNull(Utils.ToDateString(pickupDetailsAttachmentTypePrevData.UpdatedOn));
                if (referenceColumnValue != referenceColumnValuePrev)
                                        Update += ",    @UpdatedOn = " + referenceColumnValue;

                // Check IsDeleted
                referenceColumnValue = Utils.valNull(pickupDetailsAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                referenceColumnValuePrev = Utils.valNull(pickupDetailsAttachmentTypePrevData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (referenceColumnValue != referenceColumnValuePrev)
                                    Update += ",    @IsDeleted = " + referenceColumnValue;


                // When nothing differs, the method returns null and skips the database call, so
                // callers must read a null result as "no change".
                if (Update == "")
                    return null;

                // Utils.UD receives the changed-column list without its leading ", ", plus the key
                // assignment "@EntryID = ..." with any SET text removed.
                var dt = await Utils.UD(
                    "spScPickupDetailsAttachmentType",
                    Update.Substring(2),
                    sbField.Substring(2).Replace("SET", "")
                    );

                _result = DTO.PickupDetailsAttachmentType(dt);
            }
            catch (Exception ex)
            {
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Deletes by EntryID after validation and returns the integer from Utils.MD as-is.
        /// </summary>
        public static async Task<int> Delete(PickupDetailsAttachmentType pickupDetailsAttachmentType)
        {
            int returnCode;

            try
            {
                await BusinessLogic.ValidateBeforePost(pickupDetailsAttachmentType, Utils.CrudAction.Delete);

                var sbField = "";

                // The call runs before the delete, so any exception from GetPrevData stops the
                // deletion.
                var data = await GetPrevData(pickupDetailsAttachmentType);
                var PickupDetailsAttachmentTypePrevData = data;
                data = null;

                var EntryID = pickupDetailsAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryID))
                    EntryID = "NULL";

                sbField += ", @EntryID = " + EntryID;

                returnCode = await Utils.MD("spScPickupDetailsAttachmentType", sbField.Substring(2).Replace("SET", ""));
            }
            catch (Exception ex)
            {
                throw;
            }

            return returnCode;
        }

        #endregion

    }
}
