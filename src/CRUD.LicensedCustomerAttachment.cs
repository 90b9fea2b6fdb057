/*
 * Reads LicensedCustomerAttachment rows through Utils.V and turns each reader into a list with
 * DTO.LicensedCustomerAttachment. It also adds, updates and deletes LicensedCustomerAttachmentType
 * rows through Utils.I, Utils.K and Utils.M. Every query is built by joining SQL text, so column
 * names and filter fragments from callers go through IsColumnName or IsFilterCondition first.
 * UPDATE and DELETE both await EditLicensedCustomerAttachmentType before writing. GetOldRecord
 * does the matching stored-record checks for attachments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web;
using ErpWeb.Services.Models;
using System.Globalization;


namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        #region Common Functions

        public static async Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment_ALL()
        {
            return DTO.LicensedCustomerAttachment(await Utils.V(ErpWeb.Services.Models.LicensedCustomerAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The id is formatted with the invariant culture, so the SQL literal holds plain digits.
        /// GetOldRecord relies on this returning exactly one row.
        /// </summary>
        public static async Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment_GetByEntryId(int entryId)
        {
            return DTO.LicensedCustomerAttachment(await Utils.V("SELECT * FROM dbo.LicensedCustomerAttachment LicensedCustomerAttachmentType WHERE 1=1 AND LicensedCustomerAttachmentType.EntryID = " + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment_GetByDate(string FieldName, string SpecificDate)
        {
            // FieldName is placed in the SQL as a bare identifier, so anything IsColumnName
            // rejects throws before a query runs.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.LicensedCustomerAttachment(await Utils.V("SELECT * FROM dbo.LicensedCustomerAttachment WHERE 1=1 AND " + FieldName + " = '" + SpecificDate + "'"));
        }

        public static async Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment_GetByAll(string FieldName, int Skip, int Take)
        {
            return DTO.LicensedCustomerAttachment(await Utils.V(ErpWeb.Services.Models.LicensedCustomerAttachment.ALL(FieldName, Skip, Take)));
        }

        /// <summary>
        /// Appends an equality filter to the ALL query. The value is an int written with the
        /// invariant culture, so column Col and value 42 add " AND Col = 42".
        /// </summary>
        public static async Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment_GetByFieldValue(string FieldName, string ColumnName, int ColumnValue, int Skip, int Take)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            return DTO.LicensedCustomerAttachment(await Utils.V(ErpWeb.Services.Models.LicensedCustomerAttachment.ALL(FieldName, Skip, Take) + " AND " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Condition is appended straight after the ALL query text. Any value IsFilterCondition
        /// rejects throws before a query runs.
        /// </summary>
        public static async Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment_GetByCondition(string FieldName, int Skip, int Take, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.LicensedCustomerAttachment(await Utils.V(ErpWeb.Services.Models.LicensedCustomerAttachment.ALL(FieldName, Skip, Take) + Condition));
        }

        #endregion

        #region [ CRUD ]


        /// <summary>
        /// Builds four parallel strings: the column list, the value list, the assignment list, and
        /// ColumnValueNotComma. ColumnValueNotComma is a condition on the name alone, passed as the
        /// last argument of Utils.I. IsActive, IsDeleted and SysRowVersion get fixed literals
        /// instead of values from e.
        /// </summary>
        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType_ADD(LicensedCustomerAttachmentType e)
        {
                string Column = "";
				string ColumnValue = "";
				string ColumnValueNotComma = "";
				string Query = "";
				string Value = "";
				Value = Utils.valNull(e.LicensedCustomerAttachmentTypeName);
						ColumnValueNotComma += " AND LicensedCustomerAttachmentTypeName = " + Value;
						ColumnValue += ", " + Value;
						Column += "LicensedCustomerAttachmentTypeName,";
						Query += ", LicensedCustomerAttachmentTypeName = " + Value;
		Value = Utils.valNull(e.IsRequired.ToString(CultureInfo.InvariantCulture), true);
						ColumnValue += ", " + Value;
						Column += "IsRequired,";
						Query += ", IsRequired = " + Value;
		Value = Utils.valNull(e.CreatedBy.ToString(), true);
						ColumnValue += ", " + Value;
						Column += "CreatedBy,";
						Query += ", CreatedBy = " + Value;
		Value = Utils.valNull(Utils.ToDateString(e.CreatedOn));
						ColumnValue += ", " + Value;
						Column += "CreatedOn,";
						Query += ", CreatedOn = " + Value;
		Value = "1";
						ColumnValue += ", " + Value;
						Column += "IsActive,";
						Query += ", UpdatedBy = " + Value;
		Value = "0";
						ColumnValue += ", " + Value;
						Column += "IsDeleted,";
						Query += ", UpdatedOn = " + Value;
		Value = "2";
						ColumnValue += ", " + Value;
						Column += "SysRowVersion";
						Query += ", IsDeleted = " + Value;

                // The lists start with ", " or " AND ", which Substring(2) and Substring(5) cut
                // off. For example, " AND LicensedCustomerAttachmentTypeName = X" becomes
                // "LicensedCustomerAttachmentTypeName = X". TrimEnd strips any trailing comma or
                // space from the column list.
                return DTO.LicensedCustomerAttachmentType(await Utils.I("LicensedCustomerAttachmentType", Column.TrimEnd(',', ' '), ColumnValue.Substring(2), Query.Substring(2), ColumnValueNotComma.Substring(5).Replace(",", " , ")));
        }

        /// <summary>
        /// Adds a SET item only for a field whose valNull text differs from the stored record, so
        /// unchanged fields are not written. CreatedBy and CreatedOn are never compared or written
        /// here.
        /// </summary>
        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType_UPDATE(LicensedCustomerAttachmentType e)
        {
                LicensedCustomerAttachmentType OldObj = await EditLicensedCustomerAttachmentType(e);
				string ColumnValue = "";
				string Condition = "";
				string Value = "";
				Value = Utils.valNull(e.LicensedCustomerAttachmentTypeName); 
						// The EntryID condition is added unconditionally, before any field is
						// compared.
						Condition += " AND EntryID = " + Utils.valNull(e.EntryID.ToString(CultureInfo.InvariantCulture), true);
						if (Value != Utils.valNull(OldObj.LicensedCustomerAttachmentTypeName))
							ColumnValue += ", LicensedCustomerAttachmentTypeName = " + Value; 
		
		Value = Utils.valNull(e.IsRequired.ToString(CultureInfo.InvariantCulture), true);
						if (Value != Utils.valNull(OldObj.IsRequired.ToString(CultureInfo.InvariantCulture), true))
							ColumnValue += ", IsRequired = " + Value; 
		
		Value = Utils.valNull(e.UpdatedBy.ToString(), true);
						if (Value != Utils.valNull(OldObj.UpdatedBy.ToString(), true))
							ColumnValue += ", UpdatedBy = " + Value; 
		
		Value = Utils.valNull(Utils.ToDateString(e.UpdatedOn));
						if (Value != Utils.valNull(Utils.ToDateString(OldObj.UpdatedOn)))
							ColumnValue += ", UpdatedOn = " + Value; 
		
		Value = Utils.valNull(e.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
						if (Value != Utils.valNull(OldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
							ColumnValue += ", IsDeleted = " + Value; 

                // Returns null instead of an empty list when nothing differs, and no UPDATE is
                // sent. Callers must therefore read null as "not modified".
                if (ColumnValue == "")
                    return null;
                return DTO.LicensedCustomerAttachmentType(await Utils.K("LicensedCustomerAttachmentType", ColumnValue.Substring(2), Condition.Substring(5).Replace(",", " , ")));
        }

        /// <summary>
        /// Loads the stored attachment by EntryID and throws unless exactly one row exists and its
        /// SysRowVersion equals the received one. When the updater is not the creator, the
        /// creator's user data is fetched. Only if that user is active and not deleted does
        /// dbo.CanEditRecord(updater, creator) decide; an empty result or the value "2" throws. An
        /// inactive, deleted or missing creator skips that check, and the stored record is
        /// returned.
        /// </summary>
        private static async Task<LicensedCustomerAttachment> GetOldRecord(LicensedCustomerAttachment e)
        {
            List<LicensedCustomerAttachment> lst = await CRUD.LicensedCustomerAttachment_GetByEntryId(e.EntryID);
            if (lst == null || lst.Count != 1)
                throw new Exception("The record was not found.");
            LicensedCustomerAttachment OldObj = lst[0];
            if (OldObj.SysRowVersion != e.SysRowVersion)
                throw new Exception("The record has been changed by another user.");
            if (e.UpdatedBy.HasValue && OldObj.CreatedBy.HasValue && OldObj.CreatedBy.Value != e.UpdatedBy.Value)
            {
                // The session user and session id fall back to the text 1 when the session lacks
                // them.
                List<UserData> users = await DTO.UserData(" @CurrentUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "1") + " , @UserID = " + OldObj.CreatedBy.Value.ToString() + " , @PageNumber = " + 1.ToString() + " , @PageSize = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecord(" + e.UpdatedBy.Value.ToString() + ", " + OldObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "2")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return OldObj;
        }

        #endregion

        #region [ ODM ]

        /// <summary>
        /// Awaits EditLicensedCustomerAttachmentType first, so any exception it throws stops the
        /// delete before Utils.M runs. The returned OldObj is not read afterwards.
        /// </summary>
        public static async Task<int> LicensedCustomerAttachmentType_DELETE(LicensedCustomerAttachmentType e)
        {
                string Condition = "";
				string Value = "";
				LicensedCustomerAttachmentType OldObj = await EditLicensedCustomerAttachmentType(e);
				Value = e.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(Value))
                {
                    Value = "1";
                }
                Condition += " AND EntryID = " + Value;
                // Returns the int from Utils.M. Substring(5) strips the leading " AND ", so
                // EntryID 7 gives "EntryID = 7".
                return await Utils.M("LicensedCustomerAttachmentType", Condition.Substring(5).Replace(",", " , "));
        }

        #endregion
    }
}
