/*
 * Covers deletion, stored-record lookup and reads for attachment types, plus creation of Rank
 * rows, in the partial CRUD class. Delete validates, reloads the stored type through the private
 * lookup so that concurrency and access failures throw, then passes a key condition to M. The
 * lookup requires exactly one row and a matching SysRowVersion, then applies a Config, user and
 * shared-department check when the updater is not the creator. Read overloads send condition or
 * paging text through V and map it with DTO.QualificationVerificationAttachmentType. Create(Rank)
 * builds parallel column, value and detail strings and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the int produced by M for the delete.
        /// </summary>
        public async static Task<int> Delete(QualificationVerificationAttachmentType _QualificationVerificationAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_QualificationVerificationAttachmentType, CrudAction.Delete);
            string SQLSTMT = "";
            string _DELETE_BY_PK = "";
            // Awaited so that a missing row, a version mismatch or a denied access throws before
            // the delete is issued.
            QualificationVerificationAttachmentType _BF4Update = await QualificationVerificationAttachmentType(_QualificationVerificationAttachmentType);
            _DELETE_BY_PK = _QualificationVerificationAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_DELETE_BY_PK)) _DELETE_BY_PK = "null";
            SQLSTMT = SQLSTMT + " AND [EntryID] = " + _DELETE_BY_PK;
            // Substring(5) drops the leading " AND ", and "<|not|>" markers become " not ". For
            // EntryID 42, M receives "[EntryID] = 42".
            int _returnValue = await M("[QualificationVerificationAttachmentType] ", SQLSTMT.Substring(5).Replace("<|not|>", " not "));
            return _returnValue;
        }

        /// <summary>
        /// Requires exactly one stored row ("DB Error occured" otherwise) and an equal
        /// SysRowVersion ("Concurrency Error." otherwise). It returns the stored copy, which
        /// callers can diff against.
        /// </summary>
        private async static Task<QualificationVerificationAttachmentType> QualificationVerificationAttachmentType(QualificationVerificationAttachmentType _QualificationVerificationAttachmentType)
        {
            List<QualificationVerificationAttachmentType> _List = null;
            _List = await QualificationVerificationAttachmentType(_QualificationVerificationAttachmentType.EntryID);
            if (_List == null || _List.Count != 1) throw new Exception("DB Error occured");
            QualificationVerificationAttachmentType _Stored = _List[0];
            if (!(_Stored.SysRowVersion == _QualificationVerificationAttachmentType.SysRowVersion)) throw new Exception("Concurrency Error.");
            // Access checks apply only when both ids are set and differ.
            if (_QualificationVerificationAttachmentType.UpdatedBy.HasValue && _Stored.CreatedBy.HasValue && _Stored.CreatedBy.Value != _QualificationVerificationAttachmentType.UpdatedBy.Value)
            {
                // Any Config row whose EntryID equals the updater's id bypasses the user and
                // department checks below.
                List<Config> _ConfigList = await DTO.Config(" select g.*, '0' as Handle_FK from Configs g where g.EntryID = " + _QualificationVerificationAttachmentType.UpdatedBy.Value.ToString() + " ");
                if (_ConfigList == null || _ConfigList.Count == 0)
                {
                    // Missing session values become the text "null". The creator id and two
                    // literal 1 values are appended after the session conditions.
                    List<UserData> _UserDataList = await DTO.UserData(" SELECT * FROM UserDatas g WHERE g.IsActive = 1 AND g.IsDeleted = 0 AND g.UserID = " + GetSessionValue(Sessions.UserEntryID, "null") + " AND g.SessionID = " + GetSessionValue(Sessions.SessionID, "null") + "  ADMIN_CANREAD " + _Stored.CreatedBy.Value.ToString() + "  ADMIN_CANCREATE " + 1.ToString() + "  ADMIN_CANUPDATE " + 1.ToString());
                    if (_UserDataList != null && _UserDataList.Count > 0 && _UserDataList[0].IsActive && !_UserDataList[0].IsDeleted)
                    {
                        // Counts Positions rows in any department in which either the updater or
                        // the creator holds a position.
                        System.Data.DataTable _dt = await GetDTAsync("select COUNT(*) from " + "Positions" + " with (nolock) WHERE  ( [DepartmentFK] in ( select [DepartmentFK] from " + "Positions" + " with (nolock) where  UserFK in ( " + _QualificationVerificationAttachmentType.UpdatedBy.Value.ToString() + ", " + _Stored.CreatedBy.Value.ToString() + " ) ) )", false, "", "");
                        // A missing table, no rows, or a count of "0" throws the permission error.
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "0") { throw new Exception("Current user does not have permissions to access record"); }
                        _dt = null;
                    }
                    _ConfigList = null;
                    _UserDataList = null;
                }
            }
            return _Stored;
        }

        /// <summary>
        /// First page, with an empty filter and the Utils default page number and page size.
        /// </summary>
        public async static Task<List<QualificationVerificationAttachmentType>> QualificationVerificationAttachmentType()
        {
            var _SqlDataReader = await V(ErpWeb.Services.Models.QualificationVerificationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.QualificationVerificationAttachmentType(_SqlDataReader);
        }

        public async static Task<List<QualificationVerificationAttachmentType>> QualificationVerificationAttachmentType(int EqualsEntryID)
        {
            // The id is formatted with the invariant culture and appended to the fixed column
            // prefix.
            var _SqlDataReader = await V("QualificationVerificationAttachmentTypestype.EntryID = " + EqualsEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.QualificationVerificationAttachmentType(_SqlDataReader);
        }
        public async static Task<List<QualificationVerificationAttachmentType>> QualificationVerificationAttachmentType(string TypeName)
        {
            // Any casing of "null" selects an IS NULL match. Otherwise, names over 150 characters
            // throw. For example, "NULL" yields "... TypeName IS NULL".
            if (TypeName.ToLower() != "null" && (TypeName.Length > 150)) { throw new Exception("Parameter TypeName is not valid."); }
            // For "Lab", the text becomes "...TypeName = " followed by
            // SingleQuotesExceptNull("Lab").
            var _SqlDataReader = await V("QualificationVerificationAttachmentTypestype.TypeName" + (TypeName.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(TypeName)));
            return DTO.QualificationVerificationAttachmentType(_SqlDataReader);
        }
        public async static Task<List<QualificationVerificationAttachmentType>> QualificationVerificationAttachmentType(string TypeName, int Page, int PageSize)
        {
            // TypeName is passed to ALL as its condition argument and is not checked here.
            var _SqlDataReader = await V(ErpWeb.Services.Models.QualificationVerificationAttachmentType.ALL(TypeName, Page, PageSize));
            return DTO.QualificationVerificationAttachmentType(_SqlDataReader);
        }

        public async static Task<List<QualificationVerificationAttachmentType>> QualificationVerificationAttachmentType(string TypeName, int Page, int PageSize, string SQLSTMT)
        {
            // SQLSTMT is appended verbatim after ALL, so it must pass IsFilterCondition.
            if (!IsFilterCondition(SQLSTMT)) throw new Exception("Invalid filter");
            var _SqlDataReader = await V(ErpWeb.Services.Models.QualificationVerificationAttachmentType.ALL(TypeName, Page, PageSize) + SQLSTMT);
            return DTO.QualificationVerificationAttachmentType(_SqlDataReader);
        }

        public async static Task<List<QualificationVerificationAttachmentType>> QualificationVerificationAttachmentType(string TypeName, string SQLSTMT, int UpdatedBy, int Page, int PageSize)
        {
            // Here SQLSTMT is a column name and UpdatedBy is its value. For example, "CreatedBy"
            // and 7 append " AND CreatedBy = 7".
            if (!IsColumnName(SQLSTMT)) throw new ArgumentException("Invalid column name.", nameof(SQLSTMT));
            var _SqlDataReader = await V(ErpWeb.Services.Models.QualificationVerificationAttachmentType.ALL(TypeName, Page, PageSize) + " AND " + SQLSTMT + " = " + UpdatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.QualificationVerificationAttachmentType(_SqlDataReader);
        }

        /// <summary>
        /// InsertKeys and InsertValues are the column and value lists, and InsertKeysTSQL holds
        /// "column = value" pairs. InsertValuesTSQL is a condition that contains only RankName.
        /// </summary>
        public async static Task<List<Rank>> Create(Rank _Rank)
        {
            await BusinessLogic.ValidateBeforePost(_Rank, CrudAction.Create);
            string InsertKeys = "";
            string InsertKeysTSQL = "";
            string InsertValues = "";
            string InsertValuesTSQL = "";
            string VAL = "";
            VAL = ErpWeb.Services.MyCode.Utils.valNull(_Rank.RankName);
            InsertValuesTSQL = InsertValuesTSQL + " AND [" + "RankName" + "] = " + VAL;
            InsertKeys = InsertKeys + ", [" + "RankName" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "RankName" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            VAL = ErpWeb.Services.MyCode.Utils.valNull(_Rank.CreatedBy.ToString(), true);
            InsertKeys = InsertKeys + ", [" + "CreatedBy" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "CreatedBy" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            VAL = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_Rank.CreatedOn));
            InsertKeys = InsertKeys + ", [" + "CreatedOn" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "CreatedOn" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, whatever the
            // Rank object carries.
            VAL = "null";
            InsertKeys = InsertKeys + ", [" + "UpdatedBy" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "UpdatedBy" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            VAL = "null";
            InsertKeys = InsertKeys + ", [" + "UpdatedOn" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "UpdatedOn" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            VAL = "0";
            InsertKeys = InsertKeys + ", [" + "IsDeleted" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "IsDeleted" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            VAL = ErpWeb.Services.MyCode.Utils.valNull(_Rank.CadreFK.ToString(), true);
            InsertKeys = InsertKeys + ", [" + "CadreFK" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "CadreFK" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            VAL = ErpWeb.Services.MyCode.Utils.valNull(_Rank.Abbrev);
            InsertKeys = InsertKeys + ", [" + "Abbrev" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "Abbrev" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            VAL = ErpWeb.Services.MyCode.Utils.valNull(_Rank.Seniority.ToString(), true);
            InsertKeys = InsertKeys + ", [" + "Seniority" + "]";
            InsertKeysTSQL = InsertKeysTSQL + ", " + "Seniority" + " = " + VAL;
            InsertValues = InsertValues + ", " + VAL;
            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the "
            // AND " in front of the RankName condition.
            var _SqlDataReader = await ErpWeb.Services.MyCode.Utils.I("[Ranks]", InsertKeys.Substring(2), InsertValues.Substring(2), InsertKeysTSQL.Substring(2), InsertValuesTSQL.Substring(5).Replace("<|not|>", " not "));
            return DTO.Rank(_SqlDataReader);
        }
    }
}
