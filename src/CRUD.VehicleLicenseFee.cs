/*
 * Checks and inserts vehicle license fee data and reads vehicle license fee records, taking fixed
 * SQL text and messages from Utils.Constants. UpdateVehicleLicenseFee only runs lookups. It
 * reloads the stored fee and rejects a differing row version. When someone other than the creator
 * edits, it consults Config, the session's user data and a permission count before returning the
 * stored copy. InsertVehicleLicenseFeeAttachment validates the attachment, builds column, value,
 * named value and log strings field by field, and passes them to Utils.I. The read overloads pass
 * SQL to Utils.V and map the reader with DTO.VehicleLicenseFee.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Constants = ErpWeb.Services.MyCode.Utils.Constants;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Declared without an access modifier, so it is private to CRUD and callable only from
        /// code within its partial files.
        /// </summary>
        async static Task<VehicleLicenseFee> UpdateVehicleLicenseFee(VehicleLicenseFee updatedVehicleLicenseFee)
        {
            VehicleLicenseFee originalVehicleLicenseFee;
            {
                // resultList exists only inside this block. Any count other than exactly one row
                // throws MSGrecordNotFound.
                List<VehicleLicenseFee> resultList = await VehicleLicenseFee(updatedVehicleLicenseFee.EntryID);
                if (resultList == null || resultList.Count != 1)
                    throw new Exception(Utils.Constants.MSGrecordNotFound);
                else
                    originalVehicleLicenseFee = resultList[0];
            }
            // A stored row version that differs from the caller's throws
            // MSGotherUserUpdatedThisRecord, so an edit based on an older copy is refused.
            if (originalVehicleLicenseFee.SysRowVersion != updatedVehicleLicenseFee.SysRowVersion)
                throw new Exception(Utils.Constants.MSGotherUserUpdatedThisRecord);
            // The checks apply only when UpdatedBy and the stored CreatedBy both have values and
            // differ; otherwise the stored row is returned directly.
            if ((updatedVehicleLicenseFee.UpdatedBy.HasValue && originalVehicleLicenseFee.CreatedBy.HasValue) && (originalVehicleLicenseFee.CreatedBy.Value != updatedVehicleLicenseFee.UpdatedBy.Value))
            {
                var config1 = await DTO.Config(Utils.Constants.SQLselectConfigByName + updatedVehicleLicenseFee.UpdatedBy.Value.ToString() + Utils.Constants.Quote);
                List<Config> configList1 = config1;
                // Any Config row for the updater sets skipValidation, which bypasses the user and
                // permission lookups.
                bool skipValidation = (configList1 != null && configList1.Count > 0);
                if (!skipValidation)
                {
                    // The user lookup joins Constants fragments with the session's user id and
                    // session id, the creator id and literal 1 flags.
                    var userData1 = await DTO.UserData(Utils.Constants.SQLselectUserData + " " + "[UserEntryID]=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Constants.SQLnull) + " " + "[SessionID]=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Constants.SQLnull) + " " + Utils.Constants.SQLsanitySeparator + " [UserData].[UserID]=" + (originalVehicleLicenseFee.CreatedBy.Value).ToString() + " " + "[SessionActive]=" + (1).ToString() + " " + "[UserActive]=" + (1).ToString());
                    List<UserData> userDataList1 = userData1;
                    if ((userDataList1 != null) && (userDataList1.Count > 0))
                    {
                        // If no user row comes back, or the first one is inactive or deleted, no
                        // permission count runs and the stored row is returned.
                        bool active = userDataList1[0].IsActive && !userDataList1[0].IsDeleted;
                        if (active)
                        {
                            // Builds a permission count over the updater and creator ids, joined
                            // by Constants.SQLcomma.
                            var dt1 = await Utils.GetDTAsync(Utils.Constants.SQLselectCountPermission + " " + "[SupportOwnership]=0 " + "AND [All_Records]=0 " + "AND [UserID]=" + updatedVehicleLicenseFee.UpdatedBy.Value.ToString() + Constants.SQLcomma + (originalVehicleLicenseFee.CreatedBy.Value).ToString() + Utils.Constants.SQLin31119, false, "", "");

                            // A null or empty table, or a first cell equal to Constants.SQLcount0,
                            // throws MSGyouHaveNoAuthority.
                            if (dt1 == null || dt1.Rows.Count == 0 || dt1.Rows[0][0].ToString() == Utils.Constants.SQLcount0)
                            {
                                throw new Exception(Utils.Constants.MSGyouHaveNoAuthority);
                            }
                        }
                    }
                }
            }
            return originalVehicleLicenseFee;
        }
        /// <summary>
        /// Also private. It runs BusinessLogic.ValidateBeforePost with the Create action before any
        /// SQL is built, so a validation failure stops the insert.
        /// </summary>
        async static Task<List<VehicleLicenseFeeAttachment>> InsertVehicleLicenseFeeAttachment(VehicleLicenseFeeAttachment iVehicleLicenseFeeAttachment)
        {
            await BusinessLogic.ValidateBeforePost(iVehicleLicenseFeeAttachment, Utils.CrudAction.Create);
            string columnList = "";
            string logText = "";
            string fieldValue = "";
            string valueList = "";
            string namedValueList = "";
            // Five strings grow in step, each gaining a prefixed piece per field: columnList,
            // valueList and namedValueList for every field, and logText only for
            // VehicleLicenseFeeFK and Filename.
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(iVehicleLicenseFeeAttachment.VehicleLicenseFeeFK.ToString(CultureInfo.InvariantCulture), true);
            logText += Constants.SQLinserting + fieldValue;
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnVehicleLicenseFeeFK;
            namedValueList += Constants.SQLvalueVehicleLicenseFeeFK + fieldValue;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(iVehicleLicenseFeeAttachment.Filename);
            logText += Constants.SQLlogFilename + fieldValue;
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnFilename;
            namedValueList += Constants.SQLvalueFilename + fieldValue;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(iVehicleLicenseFeeAttachment.FileSize.ToString(), true);
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnFileSize;
            namedValueList += Constants.SQLvalueFileSize + fieldValue;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(iVehicleLicenseFeeAttachment.MimeType);
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnMimeType;
            namedValueList += Constants.SQLvalueMimeType + fieldValue;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(iVehicleLicenseFeeAttachment.Notes);
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnNotes;
            namedValueList += Constants.SQLvalueNotes + fieldValue;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(iVehicleLicenseFeeAttachment.AttachmentType.ToString(), true);
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnAttachmentType;
            namedValueList += Constants.SQLvalueAttachmentType + fieldValue;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(iVehicleLicenseFeeAttachment.CreatedBy.ToString(), true);
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnCreatedBy;
            namedValueList += Constants.SQLvalueCreatedBy + fieldValue;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(iVehicleLicenseFeeAttachment.CreatedOn));
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnCreatedOn;
            namedValueList += Constants.SQLvalueCreatedOn + fieldValue;
            // UpdatedBy and UpdatedOn always get Constants.SQLnull, and the column named by
            // SQLcolumnSysRowVersion gets Constants.SQLinsertState0, whatever the attachment
            // holds.
            fieldValue = Constants.SQLnull;
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnUpdatedBy;
            namedValueList += Constants.SQLvalueUpdatedBy + fieldValue;
            fieldValue = Constants.SQLnull;
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnUpdatedOn;
            namedValueList += Constants.SQLvalueUpdatedOn + fieldValue;
            fieldValue = Constants.SQLinsertState0;
            valueList += Constants.SQLcomma + fieldValue;
            columnList += Constants.SQLcolumnSysRowVersion;
            namedValueList += Constants.SQLvalueSysRowVersion + fieldValue;
            // Substring(2) strips the leading piece from the three lists and Substring(5) from
            // logText. The Constants.SQLbracket text is also removed from logText before
            // everything goes to Utils.I.
            var sqlDataReader6 = await Utils.I(Constants.SQLinsertVehicleLicenseFeeAttachment, columnList.Substring(2), valueList.Substring(2), namedValueList.Substring(2), logText.Substring(5).Replace(Constants.SQLbracket, ""));
            return DTO.VehicleLicenseFeeAttachment(sqlDataReader6);
        }
        public async static Task<List<VehicleLicenseFee>> VehicleLicenseFee()
        {
            // Uses an empty first argument with the default page number and size.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.VehicleLicenseFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleLicenseFee(sqlDataReader);
        }
        public async static Task<List<VehicleLicenseFee>> VehicleLicenseFee(int VehicleLicenseFeePK)
        {
            // The key follows a fixed Constants prefix and is written with the invariant culture.
            var sqlDataReader = await Utils.V(Constants.SQLselectVehicleLicenseFeeWhere0 + VehicleLicenseFeePK.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleLicenseFee(sqlDataReader);
        }
        /// <summary>
        /// An argument equal to Constants.SQLnull after lowering skips its check. Otherwise
        /// startRowIndex must parse as an Int32 and sinceDate as a DateTime in the current culture.
        /// A null argument fails at ToLower. The original strings, not the parsed values, go into
        /// the SQL.
        /// </summary>
        public async static Task<List<VehicleLicenseFee>> VehicleLicenseFee(string startRowIndex, string sinceDate)
        {
            int parsedStartRowIndex;
            if (startRowIndex.ToLower() != Constants.SQLnull && !Int32.TryParse(startRowIndex, out parsedStartRowIndex))
                throw new Exception(Utils.Constants.MSGinvalidStartRowIndex);
            DateTime parsedSinceDate;
            if (sinceDate.ToLower() != Constants.SQLnull && !DateTime.TryParse(sinceDate, out parsedSinceDate))
                throw new Exception(Utils.Constants.MSGinvalidInput);
            var sqlDataReader = await Utils.V(Constants.SQLselectVehicleLicenseFeeWhereState0 + startRowIndex + Constants.SQLseparator6039 + sinceDate);
            return DTO.VehicleLicenseFee(sqlDataReader);
        }
        public async static Task<List<VehicleLicenseFee>> VehicleLicenseFee(string whereClause, int pageNumber, int pageSize)
        {
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.VehicleLicenseFee.ALL(whereClause, pageNumber, pageSize));
            return DTO.VehicleLicenseFee(sqlDataReader);
        }
        public async static Task<List<VehicleLicenseFee>> VehicleLicenseFee(string whereClause, int pageNumber, int pageSize, string sqlSuffix)
        {
            // sqlSuffix is appended right after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.VehicleLicenseFee.ALL(whereClause, pageNumber, pageSize) + sqlSuffix);
            return DTO.VehicleLicenseFee(sqlDataReader);
        }
        /// <summary>
        /// orderBy is placed as given between Constants.SQLorderBy and
        /// Constants.SQLorderByDirection, followed by sortDirection as an invariant-culture
        /// integer.
        /// </summary>
        public async static Task<List<VehicleLicenseFee>> VehicleLicenseFee(string whereClause, string orderBy, int sortDirection, int pageNumber, int pageSize)
        {
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.VehicleLicenseFee.ALL(whereClause, pageNumber, pageSize) + Constants.SQLorderBy + orderBy + Constants.SQLorderByDirection + sortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleLicenseFee(sqlDataReader);
        }
    }
}
