/*
 * Reads certification attachment rows in several ways, creates and updates attachment type rows,
 * and maps each query reader through the DTO helpers. CheckVesselCrewCertificationAttachment loads
 * a stored row by EntryID and verifies its SysRowVersion. When the editor differs from the
 * creator, it also consults the editor's user row, the creator's user data and the usp_haveAccess
 * procedure before returning the stored row. The read overloads differ in how criteria reach the
 * SQL text: a default ALL query, an int EntryID, a validated search call, or caller text screened
 * by IsColumnName or IsFilterCondition. The type writers validate first, then build lists whose
 * column names come from nameof on the model's properties.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

     

        /// <summary>
        /// /Check that VesselCrewCertificationAttachment exists, is unchanged and may be updated by the user
        /// </summary>
        /// <param name="VesselCrewCertificationAttachment"></param>
        /// <returns></returns>
        private static async Task<VesselCrewCertificationAttachment> CheckVesselCrewCertificationAttachment(VesselCrewCertificationAttachment VesselCrewCertificationAttachment)
        {
            // The lookup filters on IsDeleted = 0, so a soft-deleted row counts as missing.
            List<VesselCrewCertificationAttachment> _VesselCrewCertificationAttachment = await CRUD.VesselCrewCertificationAttachment(VesselCrewCertificationAttachment.EntryID);
            // Zero rows or several rows throw "Can't find the item."
            if (_VesselCrewCertificationAttachment == null || _VesselCrewCertificationAttachment.Count != 1)
            {
                throw (new Exception("Can't find the item."));
            }

            VesselCrewCertificationAttachment OldVesselCrewCertificationAttachment = _VesselCrewCertificationAttachment[0];

            // A SysRowVersion that differs from the caller's copy throws, so changes based on a
            // stale copy are refused.
            if (OldVesselCrewCertificationAttachment.SysRowVersion != VesselCrewCertificationAttachment.SysRowVersion)
            {
                throw (new Exception("The item was updated by another user."));
            }

            // The permission path runs only when the caller's UpdatedBy and the stored CreatedBy
            // are both set and differ.
            if (VesselCrewCertificationAttachment.UpdatedBy.HasValue && OldVesselCrewCertificationAttachment.CreatedBy.HasValue && OldVesselCrewCertificationAttachment.CreatedBy.Value != VesselCrewCertificationAttachment.UpdatedBy.Value)
            {
                // Selects the [type] column of the editor's non-deleted row in [dbo].[user].
                List<Config> _config = await DTO.Config("Select [type] from [dbo].[user] where  EntryID = " + VesselCrewCertificationAttachment.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");

                // If that query yields any row, the stored record is returned at once and the
                // creator and access checks below are skipped.
                if (_config != null && _config.Count > 0)
                {
                    return OldVesselCrewCertificationAttachment;
                }

                // Calls dbo.fnsysUserData with the session user id, the session id in single
                // quotes, the creator id and two 1 flags. The text null is the GetSessionValue
                // fallback argument for both session values. For example, session user 4, session
                // abc and creator 3 give Select * From dbo.fnsysUserData(4,'abc', 3,1,1).
                List<UserData> _userData = await DTO.UserData("Select * From dbo.fnsysUserData(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + OldVesselCrewCertificationAttachment.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString() + ")");

                // The access procedure runs only for a creator who was found, is active and is not
                // deleted. Otherwise the stored row is returned without it.
                if (_userData != null && _userData.Count > 0 && _userData[0].IsActive && !_userData[0].IsDeleted)
                {
                    // For example, editor 7 and creator 3 produce EXEC usp_haveAccess 7,3,0.
                    DataTable _dtUserAccess = await MyCode.Utils.GetDTAsync("EXEC usp_haveAccess " + VesselCrewCertificationAttachment.UpdatedBy.Value.ToString() + "," + OldVesselCrewCertificationAttachment.CreatedBy.Value.ToString() + ",0");
                    // A null table, no rows, or a first cell of "0" throws "You don't have access
                    // to this item." Any other first value passes.
                    if (_dtUserAccess == null || _dtUserAccess.Rows.Count == 0 || _dtUserAccess.Rows[0][0].ToString() == "0")
                    {
                        throw (new Exception("You don't have access to this item."));
                    }
                    _dtUserAccess = null;
                }
            }

            // Returns the stored row, so callers compare against database values rather than their
            // own copy.
            return OldVesselCrewCertificationAttachment;
        }

        /// <summary>
        /// /ALL VesselCrewCertificationAttachment
        /// </summary>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment()
        {
            SqlDataReader dr;
			// Empty criteria with the default page number and size.
			dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselCrewCertificationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselCrewCertificationAttachment(dr);
        }

        /// <summary>
        /// /SELECT * FROM X WHERE EntryID = @EntryID
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment(int EntryID)
        {
            SqlDataReader dr;
            // Builds the select from allFields and filters IsDeleted = 0, and the list may be
            // empty. with(nolock) reads without waiting on locks, so it can see uncommitted rows.
            dr = await ErpWeb.Services.MyCode.Utils.V("SELECT " + ErpWeb.Services.Models.VesselCrewCertificationAttachment.allFields + " FROM [dbo].[VesselCrewCertificationAttachment] with(nolock) WHERE VesselCrewCertificationAttachment.IsDeleted = 0 AND VesselCrewCertificationAttachment.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselCrewCertificationAttachment(dr);
        }

        /// <summary>
        ///  /Search VesselCrewCertificationAttachment by EntryID and searchTerm
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment(string EntryID, string searchTerm)
        {
            int _entryID;
            // EntryID must be the text "null" in any letter case or parse as an integer, otherwise
            // this throws. A null string throws at ToLower.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _entryID))
            {
                throw (new Exception("Invalid EntryID."));
            }
            // Search terms longer than 250 characters are rejected unless the term is the text
            // "null".
            if (searchTerm.ToLower() != "null" && searchTerm.Length > 250)
            {
                throw (new Exception("The search term is too long."));
            }

            SqlDataReader dr;
			// The EntryID text itself, not the parsed number, is placed after the procedure name.
			// The term goes through SingleQuotesExceptNull.
			dr = await ErpWeb.Services.MyCode.Utils.V("Exec [dbo].[uspSearchVesselCrewCertificationAttachment] " + EntryID + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(searchTerm));
            return DTO.VesselCrewCertificationAttachment(dr);
        }

        /// <summary>
        /// /Select VesselCrewCertificationAttachment Where clause funtion
        /// </summary>
        /// <param name="Where"></param>
        /// <param name="pagestart"></param>
        /// <param name="pageEnd"></param>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment(string Where, int pagestart, int pageEnd)
        {
            SqlDataReader dr;
            // The criteria and the two paging values go straight into ALL.
            dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselCrewCertificationAttachment.ALL(Where, pagestart, pageEnd));
            return DTO.VesselCrewCertificationAttachment(dr);
        }

        /// <summary>
        /// /Select VesselCrewCertificationAttachment Where clause and field value funtion
        /// </summary>
        /// <param name="Where"></param>
        /// <param name="FieldName"></param>
        /// <param name="FieldValue"></param>
        /// <param name="pagestart"></param>
        /// <param name="pageEnd"></param>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment(string Where, string FieldName, int FieldValue, int pagestart, int pageEnd)
        {
            SqlDataReader dr;
            // The field name is appended unquoted, so it must pass IsColumnName or an
            // ArgumentException is thrown.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // For example, FieldName "AttachmentType" and FieldValue 2 append " AND AttachmentType
            // = 2" after the ALL query.
            dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselCrewCertificationAttachment.ALL(Where, pagestart, pageEnd) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselCrewCertificationAttachment(dr);
        }

        /// <summary>
        /// /Select VesselCrewCertificationAttachment Where clause and OrderBy funtion
        /// </summary>
        /// <param name="Where"></param>
        /// <param name="pagestart"></param>
        /// <param name="pageEnd"></param>
        /// <param name="orderBy"></param>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachment(string Where, int pagestart, int pageEnd, string orderBy)
        {
            // The order-by text is appended unchanged after the ALL query, so it must pass
            // IsFilterCondition first or "Invalid filter" is thrown.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselCrewCertificationAttachment.ALL(Where, pagestart, pageEnd) + orderBy);
            return DTO.VesselCrewCertificationAttachment(dr);
        }

        /// <summary>
        /// /CREATE New VesselCrewCertificationAttachmentType
        /// </summary>
        /// <param name="VesselCrewCertificationAttachmentType"></param>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(VesselCrewCertificationAttachmentType VesselCrewCertificationAttachmentType)
        {

            // Create validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(VesselCrewCertificationAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            
            // _valuesDeleteNull collects bracketed column names, values the matching values,
            // _valuesDeleteNotNull the column = value assignments, and Update the AND-joined match
            // condition. fieldsName holds the current value being added.
            string _valuesDeleteNull, _valuesDeleteNotNull, fieldsName, values, Update;
            _valuesDeleteNull = "";
            _valuesDeleteNotNull = "";
            fieldsName = "";
            values = "";
            Update = "";
            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName);
            // Column names come from nameof on the model's properties, so renaming a property
            // changes the column named in the SQL.
            _valuesDeleteNull = _valuesDeleteNull + ",[" + nameof(VesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName) + "]";
            values = values + "," + fieldsName;
            _valuesDeleteNotNull = _valuesDeleteNotNull + ",[" + nameof(VesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName) + "] = " + fieldsName;
            // Only the type name enters the match condition handed to Utils.I.
            Update = Update + " AND [" + nameof(VesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName) + "] = " + fieldsName;

            // IsRequired and CreatedBy go to valNull with the second argument, while the name and
            // the formatted CreatedOn go without it.
            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _valuesDeleteNull = _valuesDeleteNull + ",[" + nameof(VesselCrewCertificationAttachmentType.IsRequired) + "]";
            values = values + "," + fieldsName;
            _valuesDeleteNotNull = _valuesDeleteNotNull + ",[" + nameof(VesselCrewCertificationAttachmentType.IsRequired) + "] = " + fieldsName;

            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.CreatedBy.ToString(), true);
            _valuesDeleteNull = _valuesDeleteNull + ",[" + nameof(VesselCrewCertificationAttachmentType.CreatedBy) + "]";
            values = values + "," + fieldsName;
            _valuesDeleteNotNull = _valuesDeleteNotNull + ",[" + nameof(VesselCrewCertificationAttachmentType.CreatedBy) + "] = " + fieldsName;

            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VesselCrewCertificationAttachmentType.CreatedOn));
            _valuesDeleteNull = _valuesDeleteNull + ",[" + nameof(VesselCrewCertificationAttachmentType.CreatedOn) + "]";
            values = values + "," + fieldsName;
            _valuesDeleteNotNull = _valuesDeleteNotNull + ",[" + nameof(VesselCrewCertificationAttachmentType.CreatedOn) + "] = " + fieldsName;

            // UpdatedBy and UpdatedOn are fixed to the text null and IsDeleted to 0, whatever the
            // caller set.
            fieldsName = "null";
            _valuesDeleteNull = _valuesDeleteNull + ",[" + nameof(VesselCrewCertificationAttachmentType.UpdatedBy) + "]";
            values = values + "," + fieldsName ;
            _valuesDeleteNotNull = _valuesDeleteNotNull + ",[" + nameof(VesselCrewCertificationAttachmentType.UpdatedBy) + "] = " + fieldsName;

            fieldsName = "null";
            _valuesDeleteNull = _valuesDeleteNull + ",[" + nameof(VesselCrewCertificationAttachmentType.UpdatedOn) + "]";
            values = values + "," + fieldsName ;
            _valuesDeleteNotNull = _valuesDeleteNotNull + ",[" + nameof(VesselCrewCertificationAttachmentType.UpdatedOn) + "] = " + fieldsName;

            fieldsName = "0";
            _valuesDeleteNull = _valuesDeleteNull + ",[" + nameof(VesselCrewCertificationAttachmentType.IsDeleted) + "]";
            values = values + "," + fieldsName ;
            _valuesDeleteNotNull = _valuesDeleteNotNull + ",[" + nameof(VesselCrewCertificationAttachmentType.IsDeleted) + "] = " + fieldsName;

			SqlDataReader dr;
            // The three lists start with a comma, removed by Substring(1). The condition starts
            // with " AND ", removed by Substring(5).
            dr = await ErpWeb.Services.MyCode.Utils.I("VesselCrewCertificationAttachmentType", _valuesDeleteNull.Substring(1), values.Substring(1), _valuesDeleteNotNull.Substring(1),Update.Substring(5).Replace("Excluded.", "VesselCrewCertificationAttachmentType."));
			return DTO.VesselCrewCertificationAttachmentType(dr);
        }
        /// <summary>
        /// /Update VesselCrewCertificationAttachmentType by VesselCrewCertificationAttachmentType.EntryId = @EntryId
        /// </summary>
        /// <param name="VesselCrewCertificationAttachmentType"></param>
        /// <returns></returns>
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentTypeUpdate(VesselCrewCertificationAttachmentType VesselCrewCertificationAttachmentType)
        {           

            // Edit validation runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(VesselCrewCertificationAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            
            string _valuesUpdate, _valuesDelete, fieldsName, fieldsValues;
            _valuesUpdate = "";
            _valuesDelete = "";
            fieldsName = "";
            fieldsValues = "";

            // CheckBeforeChange supplies the stored row whose values each field is compared
            // against.
            VesselCrewCertificationAttachmentType OldVesselCrewCertificationAttachmentType = await CRUD.CheckBeforeChange(VesselCrewCertificationAttachmentType);
            

            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The update condition is the EntryID alone.
            _valuesDelete = _valuesDelete + " AND [" + nameof(VesselCrewCertificationAttachmentType.EntryID) + "] = " + fieldsName;

            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName);
            // An assignment is added only when the formatted new value differs from the stored
            // one. For example, changing only IsRequired leaves _valuesUpdate with one assignment
            // for IsRequired.
            if(fieldsName != ErpWeb.Services.MyCode.Utils.valNull(OldVesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName)) _valuesUpdate = _valuesUpdate + ",[" + nameof(VesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName) + "] = " + fieldsName;

            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fieldsValues = ErpWeb.Services.MyCode.Utils.valNull(OldVesselCrewCertificationAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if(fieldsName != fieldsValues) _valuesUpdate = _valuesUpdate + ",[" + nameof(VesselCrewCertificationAttachmentType.IsRequired) + "] = " + fieldsName;

            // CreatedBy and CreatedOn are not compared, so this method never changes them.
            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.UpdatedBy.ToString(), true);
            fieldsValues = ErpWeb.Services.MyCode.Utils.valNull(OldVesselCrewCertificationAttachmentType.UpdatedBy.ToString(), true);
            if(fieldsName != fieldsValues) _valuesUpdate = _valuesUpdate + ",[" + nameof(VesselCrewCertificationAttachmentType.UpdatedBy) + "] = " + fieldsName;

            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VesselCrewCertificationAttachmentType.UpdatedOn));
            fieldsValues = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldVesselCrewCertificationAttachmentType.UpdatedOn));
            if(fieldsName != fieldsValues) _valuesUpdate = _valuesUpdate + ",[" + nameof(VesselCrewCertificationAttachmentType.UpdatedOn) + "] = " + fieldsName;

            fieldsName = ErpWeb.Services.MyCode.Utils.valNull(VesselCrewCertificationAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldsValues = ErpWeb.Services.MyCode.Utils.valNull(OldVesselCrewCertificationAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			 if (fieldsName != fieldsValues) _valuesUpdate = _valuesUpdate + ",[" + nameof(VesselCrewCertificationAttachmentType.IsDeleted) + "] = " + fieldsName;

            // If no field differs, Utils.K is not called and null is returned rather than an empty
            // list.
            if (_valuesUpdate == "")
            {
                return null;
            }

			SqlDataReader dr;
            // Substring(1) drops the leading comma from the assignments and Substring(5) the
            // leading " AND " from the EntryID condition.
            dr = await ErpWeb.Services.MyCode.Utils.K("VesselCrewCertificationAttachmentType", _valuesUpdate.Substring(1), _valuesDelete.Substring(5).Replace("Excluded.", "VesselCrewCertificationAttachmentType."));
			return DTO.VesselCrewCertificationAttachmentType(dr);
        }

    }

}
