/*
 * Builds SQL text for news comments and news attachment types, runs it through Utils helpers, and
 * turns each returned SqlDataReader into model lists with DTO. The comment insert builds four
 * parallel strings one field at a time: a column list, a value list, "column = value" pairs and an
 * "and"-joined match condition. It trims their leading separators before passing them to Utils.I.
 * The single-record NewsAttachmentType check loads the stored row by EntryID and compares
 * SysRowVersion. When the editor differs from the creator, it runs further user lookups before
 * returning the stored row. The other overloads only compose select text, optionally adding paging
 * from ALL, a caller-supplied sort tail or a checked column filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<NewsComment>> NewsComment(NewsComment C)
        {
            // Create-time validation is awaited before any SQL string is composed.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            #region Post
            // Every field is appended with a leading separator, which is why Substring(2) and
            // Substring(5) later drop exactly the first one; e.g. Where " and A = 1 and B = 2"
            // becomes "A = 1 and B = 2".
            string CommandTitle = "", CommandValues = "", IDS = "", CommandEquation = "", Where = "";
            // Numeric fields pass true as the second valNull argument, while text and date fields
            // pass nothing.
            IDS = Utils.valNull(C.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " and " + DbName.UserDataFK + " = " + IDS;
            CommandEquation = CommandEquation + ", " + DbName.UserDataFK + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.UserDataFK;
            CommandValues = CommandValues + ", " + IDS;

            IDS = Utils.valNull(C.NewsFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " and " + DbName.NewsFK + " = " + IDS;
            CommandEquation = CommandEquation + ", " + DbName.NewsFK + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.NewsFK;
            CommandValues = CommandValues + ", " + IDS;

            // Only UserDataFK, NewsFK and Title go into Where; Body, the vote counts and the audit
            // fields are written but are not part of the match condition.
            IDS = Utils.valNull(C.Title);
            Where = Where + " and " + DbName.Title + " = " + IDS;
            CommandEquation = CommandEquation + ", " + DbName.Title + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.Title;
            CommandValues = CommandValues + ", " + IDS;

            IDS = Utils.valNull(C.Body);
            CommandEquation = CommandEquation + ", " + DbName.Body + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.Body;
            CommandValues = CommandValues + ", " + IDS;

            IDS = Utils.valNull(C.upVoteCount.ToString(), true);
            CommandEquation = CommandEquation + ", " + DbName.upVoteCount + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.upVoteCount;
            CommandValues = CommandValues + ", " + IDS;

            IDS = Utils.valNull(C.downVoteCount.ToString(), true);
            CommandEquation = CommandEquation + ", " + DbName.downVoteCount + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.downVoteCount;
            CommandValues = CommandValues + ", " + IDS;

            IDS = Utils.valNull(C.CreatedBy.ToString(), true);
            CommandEquation = CommandEquation + ", " + DbName.CreatedBy + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.CreatedBy;
            CommandValues = CommandValues + ", " + IDS;

            IDS = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            CommandEquation = CommandEquation + ", " + DbName.CreatedOn + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.CreatedOn;
            CommandValues = CommandValues + ", " + IDS;

            // IsActive and IsDeleted are always written as 0 and booIsLocked as 1, whatever C
            // holds.
            IDS = "0";
            CommandEquation = CommandEquation + ", " + DbName.IsActive + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.IsActive;
            CommandValues = CommandValues + ", " + IDS;

            IDS = "0";
            CommandEquation = CommandEquation + ", " + DbName.IsDeleted + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.IsDeleted;
            CommandValues = CommandValues + ", " + IDS;

            IDS = "1";
            CommandEquation = CommandEquation + ", " + DbName.booIsLocked + " = " + IDS;
            CommandTitle = CommandTitle + ", " + DbName.booIsLocked;
            CommandValues = CommandValues + ", " + IDS;

            // The "$" characters in Where are turned into single quotes after its leading " and "
            // is removed, while the other three lists only lose their first ", ".
            SqlDataReader ObjSqlDataReader = await Utils.I(DbName.CreateNewsComment, CommandTitle.Substring(2), CommandValues.Substring(2), CommandEquation.Substring(2), Where.Substring(5).Replace("$", "'"));

            return DTO.NewsComment(ObjSqlDataReader);
            #endregion
        }

        /// <summary>
        /// Returns the stored row rather than C. It throws "post_does_not_exist" unless exactly one
        /// row matches EntryID, and "record_has_been_modified" when the SysRowVersion values
        /// differ.
        /// </summary>
        public async static Task<NewsAttachmentType> NewsAttachmentType(NewsAttachmentType C)
        {

            List<NewsAttachmentType> _nattTB = await NewsAttachmentType(C.EntryID);

            if (_nattTB == null || _nattTB.Count != 1) throw new Exception("post_does_not_exist");

            NewsAttachmentType _natt = _nattTB[0];
            if (_natt.SysRowVersion != C.SysRowVersion) throw new Exception("record_has_been_modified");

            // The extra lookups run only when UpdatedBy and the stored CreatedBy both have values
            // and differ; otherwise the stored row is returned directly.
            if (C.UpdatedBy.HasValue && _natt.CreatedBy.HasValue && _natt.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var _uidet = await DTO.Config("SELECT * FROM UserData where IsActive = 1 and IsDeleted = 0 and UserGroupFK = " + C.UpdatedBy.Value.ToString() + "");
                // Any Config row coming back ends the check early, returning the stored row
                // without the later queries.
                if (_uidet != null && _uidet.Count > 0)
                {
                    return _natt;
                }

                // Session values fall back to "0" when absent, and the session ID is quoted
                // through SingleQuotesExceptNull while the user ID is inserted bare.
                var _udet = await DTO.UserData("SELECT * FROM UserData where UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionIDFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " and EntryID = " + _natt.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and booIsLocked <> " + 1.ToString());
                // The reference query runs only if this lookup yields an active, non-deleted first
                // row; otherwise no exception is raised here.
                if (_udet != null && _udet.Count > 0 && _udet[0].IsActive && !_udet[0].IsDeleted)
                {
                    var au = await Utils.GetDTAsync("Select urar.UserDataFK from UserDataAttachmentRef as urar join UserData as ud on urar.UserDataFK = ud.EntryID where urar.UpdatedBy <> " + C.UpdatedBy.Value.ToString() + " and urar.NewsAttachmentTypeFK = " + _natt.CreatedBy.Value.ToString(), false, "", "");
                    // Throws when the result is null or empty, or when its first cell reads "1".
                    if (au == null || au.Rows.Count == 0 || au.Rows[0][0].ToString() == "1") throw new Exception("post_used_by_others");
                }
            }

            return _natt;

        }

        public async static Task<List<NewsAttachmentType>> NewsAttachmentType(int EntryID)
        {
            SqlDataReader ObjSqlDataReader = await Utils.V("SELECT * FROM NewsAttachmentType natt where natt.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsAttachmentType(ObjSqlDataReader);
        }

        public async static Task<List<NewsAttachmentType>> NewsAttachmentType(string EntryTypeTitle)
        {
            // Titles longer than 150 characters throw "invalid_request", except the literal "0".
            if (EntryTypeTitle.ToLower() != "0" && EntryTypeTitle.Length > 150) throw new Exception("invalid_request");

            // The match uses LIKE, so any pattern characters in the title act as wildcards.
            SqlDataReader ObjSqlDataReader = await Utils.V("SELECT * FROM NewsAttachmentType natt where natt.EntryTypeTitle like " + Utils.SingleQuotesExceptNull(EntryTypeTitle));
            return DTO.NewsAttachmentType(ObjSqlDataReader);
        }

        public async static Task<List<NewsAttachmentType>> NewsAttachmentType(string EntryTypeTitle, int pageNumber, int recordSize)
        {
            SqlDataReader ObjSqlDataReader = await Utils.V(ErpWeb.Services.Models.NewsAttachmentType.ALL(EntryTypeTitle, pageNumber, recordSize));
            return DTO.NewsAttachmentType(ObjSqlDataReader);
        }

        /// <summary>
        /// Uses an empty filter with the Utils default page number and page size.
        /// </summary>
        public async static Task<List<NewsAttachmentType>> NewsAttachmentType()
        {
            string _StrQuery = ErpWeb.Services.Models.NewsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader ObjSqlDataReader = await Utils.V(_StrQuery);
            return DTO.NewsAttachmentType(ObjSqlDataReader);
        }

        public async static Task<List<NewsAttachmentType>> NewsAttachmentType(string EntryTypeTitle, int pageNumber, int recordSize, string SortByClause)
        {
            // SortByClause is appended verbatim after ALL's output, so it must carry its own
            // leading space and keywords.
            string _StrQuery = ErpWeb.Services.Models.NewsAttachmentType.ALL(EntryTypeTitle, pageNumber, recordSize) + SortByClause;
            SqlDataReader ObjSqlDataReader = await Utils.V(_StrQuery);
            return DTO.NewsAttachmentType(ObjSqlDataReader);
        }

        public async static Task<List<NewsAttachmentType>> NewsAttachmentType(string EntryTypeTitle, string ColumnName, int ColumnValue, int pageNumber, int recordSize)
        {
            // The column name is concatenated unquoted, so it must pass IsColumnName first.
            // ColumnValue is an int formatted with the invariant culture and needs no quoting.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            string _StrQuery = ErpWeb.Services.Models.NewsAttachmentType.ALL(EntryTypeTitle, pageNumber, recordSize) + " and " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader ObjSqlDataReader = await Utils.V(_StrQuery);
            return DTO.NewsAttachmentType(ObjSqlDataReader);
        }
    }
}
