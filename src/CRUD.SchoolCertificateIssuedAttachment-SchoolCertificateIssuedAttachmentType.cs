/*
 * Reads SchoolCertificateIssuedAttachment rows, and creates, edits and removes
 * SchoolCertificateIssuedAttachmentType rows, by building SQL text for the Utils helpers and
 * turning each returned reader into a list through DTO. The read methods differ only in how they
 * extend the query: an exact key match, plain paging from ALL, name and type-ID criteria, or a
 * caller filter that must pass IsFilterCondition. Every write method first awaits
 * BusinessLogic.ValidateBeforePost. Edit and delete then await
 * SchoolCertificateIssuedAttachmentTypeCheckUpdate, which throws on a missing row, a row-version
 * mismatch or an ownership refusal, so no write call is reached after such a failure.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.SchoolCertificateIssuedAttachment;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument is either the literal text null, in any letter case, which becomes an IS
        /// NULL test, or a value compared with =. For example ("5", "A1") adds
        /// CertificateIssuedAttachmentID=5 and CertificateIssuedAttachmentNumber= followed by
        /// SingleQuotesExceptNull("A1"). A null argument fails at ToLower before any query is sent.
        /// </summary>
        public async static Task<List<SchoolCertificateIssuedAttachment>> GUDB(string CertificateIssuedAttachmentID, string CertificateIssuedAttachmentNumber)
        {
            // The ID is placed into the SQL unquoted, so any value other than the null marker must
            // parse as an int, or the method throws before querying.
            if (CertificateIssuedAttachmentID.ToLower() != "null" && !int.TryParse(CertificateIssuedAttachmentID, out _))
                throw new Exception("非数值型条件");
            // The number is limited to 250 characters unless it is the null marker.
            if (CertificateIssuedAttachmentNumber.ToLower() != "null" && CertificateIssuedAttachmentNumber.Length > 250)
                throw new Exception("字段长度必须小于250");
            // WHERE 1=1 lets both conditions begin with and, so either one can be an IS NULL test
            // or an equality without changing how they are joined.
            var UDB = await Utils.V("SELECT * FROM SchoolCertificateIssuedAttachment WHERE 1=1 and CertificateIssuedAttachmentID" + (CertificateIssuedAttachmentID.ToLower() == "null" ? " IS NULL" : "=" + CertificateIssuedAttachmentID) + " and CertificateIssuedAttachmentNumber" + (CertificateIssuedAttachmentNumber.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(CertificateIssuedAttachmentNumber)));
            var DEMO = DTO.SchoolCertificateIssuedAttachment(UDB);
            return DEMO;
        }
        public async static Task<List<SchoolCertificateIssuedAttachment>> HUDB(string Type, int PageNumber, int PageSize)
        {
            // Runs the ALL query for the given type and page with nothing appended.
            var UDB = await Utils.V(Models.SchoolCertificateIssuedAttachment.ALL(Type, PageNumber, PageSize));
            var DEMO = DTO.SchoolCertificateIssuedAttachment(UDB);
            return DEMO;
        }     
        public async static Task<List<SchoolCertificateIssuedAttachment>> IUDB(string Type, string CertificateIssuedAttachmentName, int SchoolCertificateIssuedAttachmentTypeID, int PageNumber, int PageSize)
        {
            // A null name becomes an empty pattern, so the like test reads '%%'. Single quotes in
            // the name are doubled. The type ID is written with the invariant culture, so 7
            // appends =7.
            var UDB = await Utils.V(Models.SchoolCertificateIssuedAttachment.ALL(Type, PageNumber, PageSize) + @" and isnull(CertificateIssuedAttachmentName,'') like '%" + (CertificateIssuedAttachmentName ?? "").Replace("'", "''") + "%' and isnull(SchoolCertificateIssuedAttachmentTypeID,'')=" + SchoolCertificateIssuedAttachmentTypeID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var DEMO = DTO.SchoolCertificateIssuedAttachment(UDB);
            return DEMO;
        }
        public async static Task<List<SchoolCertificateIssuedAttachment>> JUDB(string Type, int PageNumber, int PageSize, string _Filter)
        {
            // The caller's filter is appended verbatim after ALL, so it must pass
            // IsFilterCondition; otherwise an Invalid filter exception is thrown and no query
            // runs.
            if (!IsFilterCondition(_Filter)) throw new Exception("Invalid filter");
            var UDB = await Utils.V(Models.SchoolCertificateIssuedAttachment.ALL(Type, PageNumber, PageSize) + _Filter);
            var DEMO = DTO.SchoolCertificateIssuedAttachment(UDB);
            return DEMO;
        }
        //POST
        public async static Task<List<SchoolCertificateIssuedAttachmentType>> KUDB(SchoolCertificateIssuedAttachmentType val)
        {
            await BusinessLogic.ValidateBeforePost(val, Utils.CrudAction.Create);
            // Slot 0 holds the column list and slot 1 the values in the same order. Slot 2 holds
            // the [column]=value assignments and slot 3 the ' and [column]=value' match condition.
            // Every piece is prefixed with its separator, so only the first separator has to be
            // cut off at the end.
            string[] COLUMN = { "", "", "", "", "" };
            string _VAL;
            _VAL = valNull(val.SchoolCertificateIssuedAttachmentTypeName);
            // Only the type name enters the match condition, so it is the only part of slot 3.
            COLUMN[3] = COLUMN[3] + " and [SchoolCertificateIssuedAttachmentTypeName]=" + _VAL;
            COLUMN[1] = COLUMN[1] + ", " + _VAL;
            COLUMN[0] = COLUMN[0] + ", " + "SchoolCertificateIssuedAttachmentTypeName";
            COLUMN[2] = COLUMN[2] + ", [" + "SchoolCertificateIssuedAttachmentTypeName" + "]=" + _VAL;
            _VAL = valNull(val.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            COLUMN[1] = COLUMN[1] + ", " + _VAL;
            COLUMN[0] = COLUMN[0] + "," + "IsRequired";
            COLUMN[2] = COLUMN[2] + ", [" + "IsRequired" + "]=" + _VAL;
            _VAL = valNull(val.CreatedBy.ToString(), true);
            COLUMN[1] = COLUMN[1] + ", " + _VAL;
            COLUMN[0] = COLUMN[0] + "," + "CreatedBy";
            COLUMN[2] = COLUMN[2] + ", [" + "CreatedBy" + "]=" + _VAL;
            _VAL = valNull(ToDateString(val.CreatedOn));
            COLUMN[1] = COLUMN[1] + ", " + _VAL;
            COLUMN[0] = COLUMN[0] + "," + "CreatedOn";
            COLUMN[2] = COLUMN[2] + ", [" + "CreatedOn" + "]=" + _VAL;
            // UpdatedBy and UpdatedOn always start as null and IsDeleted as False, whatever val
            // holds.
            _VAL = "null";
            COLUMN[1] = COLUMN[1] + ", " + _VAL;
            COLUMN[0] = COLUMN[0] + "," + "UpdatedBy";
            COLUMN[2] = COLUMN[2] + ", [" + "UpdatedBy" + "]=" + _VAL;
            _VAL = "null";
            COLUMN[1] = COLUMN[1] + ", " + _VAL;
            COLUMN[0] = COLUMN[0] + "," + "UpdatedOn";
            COLUMN[2] = COLUMN[2] + ", [" + "UpdatedOn" + "]=" + _VAL;
            _VAL = "False";
            COLUMN[1] = COLUMN[1] + ", " + _VAL;
            COLUMN[0] = COLUMN[0] + "," + "IsDeleted";
            COLUMN[2] = COLUMN[2] + ", [" + "IsDeleted" + "]=" + _VAL;

            // Substring(2) drops the leading ", " of the three lists and Substring(5) the leading
            // " and " of the condition. For example, slot 0 becomes
            // SchoolCertificateIssuedAttachmentTypeName,IsRequired,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted.
            var UDB = await Utils.I("SchoolCertificateIssuedAttachmentType", COLUMN[0].Substring(2), COLUMN[1].Substring(2), COLUMN[2].Substring(2), COLUMN[3].Substring(5).Replace(" AND AND", " AND"));
            var DEMO = DTO.SchoolCertificateIssuedAttachmentType(UDB);
            return DEMO;
        }

        //PUT
        public async static Task<List<SchoolCertificateIssuedAttachmentType>> LUDB(SchoolCertificateIssuedAttachmentType val)
        {
            await BusinessLogic.ValidateBeforePost(val, Utils.CrudAction.Edit);
            string[] COLUMN = { "", "", "", "", "" };

            // Throws if the row is missing, if its SysRowVersion differs from val's, or if the
            // ownership check refuses the edit. Otherwise it returns the stored row, which serves
            // below as the baseline for detecting changes.
            var _old = await SchoolCertificateIssuedAttachmentTypeCheckUpdate(val);
            SchoolCertificateIssuedAttachmentType old = _old;
            _old = null;
            string _VAL, _OLD;
            _VAL = valNull(val.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row to change is matched on CertificateIssuedAttachmentID, using val.EntryID.
            COLUMN[3] = COLUMN[3] + " and isnull([CertificateIssuedAttachmentID],'')=" + _VAL;
            _VAL = valNull(val.SchoolCertificateIssuedAttachmentTypeName);
            _OLD = valNull(old.SchoolCertificateIssuedAttachmentTypeName);
            // Each field is compared as formatted SQL text, and only differing fields are added,
            // so unchanged columns stay out of the update. CreatedBy and CreatedOn are never
            // compared here, so an edit never changes them.
            if (_VAL != _OLD) COLUMN[0] = COLUMN[0] + ", [" + "SchoolCertificateIssuedAttachmentTypeName" + "]=" + _VAL;
            _VAL = valNull(val.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _OLD = valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (_VAL != _OLD) COLUMN[0] = COLUMN[0] + ", [" + "IsRequired" + "]=" + _VAL;
            _VAL = valNull(val.UpdatedBy.ToString(), true);
            _OLD = valNull(old.UpdatedBy.ToString(), true);
            if (_VAL != _OLD) COLUMN[0] = COLUMN[0] + ", [" + "UpdatedBy" + "]=" + _VAL;
            _VAL = valNull(ToDateString(val.UpdatedOn));
            _OLD = valNull(ToDateString(old.UpdatedOn));
            if (_VAL != _OLD) COLUMN[0] = COLUMN[0] + ", [" + "UpdatedOn" + "]=" + _VAL;
            _VAL = valNull(val.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _OLD = valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_VAL != _OLD) COLUMN[0] = COLUMN[0] + ", [" + "IsDeleted" + "]=" + _VAL;
            // When nothing differs, the method returns null without calling Utils.K, so callers
            // must treat null as no change made.
            if (COLUMN[0] == "") return null;

            // For example, if only IsRequired changed, slot 0 after Substring(2) is just
            // [IsRequired]= followed by the new value.
            var UDB = await Utils.K("SchoolCertificateIssuedAttachmentType", COLUMN[0].Substring(2), COLUMN[3].Substring(5).Replace(" AND AND", " AND"));
            var DEMO = DTO.SchoolCertificateIssuedAttachmentType(UDB);
            return DEMO;
        }

        //Delete
        public async static Task<int> MUDB(SchoolCertificateIssuedAttachmentType val)
        {
            await BusinessLogic.ValidateBeforePost(val, Utils.CrudAction.Delete);
            string[] COLUMN = { "", "", "", "" };

            // The stored row is loaded so that a missing row, a row-version mismatch or an
            // ownership refusal throws before anything is removed.
            SchoolCertificateIssuedAttachmentType old = await SchoolCertificateIssuedAttachmentTypeCheckUpdate(val);
            string _VAL;
            _VAL = val.EntryID.ToString(CultureInfo.InvariantCulture);
            // Empty ID text falls back to null in the condition.
            if (string.IsNullOrEmpty(_VAL)) _VAL = "null";
            COLUMN[3] = COLUMN[3] + " and isnull([CertificateIssuedAttachmentID],'')=" + _VAL;

            // The int from Utils.M is returned as it is.
            int UDB = await Utils.M("SchoolCertificateIssuedAttachmentType", COLUMN[3].Substring(5).Replace(" AND AND", " AND"));
            return UDB;
        }
    }
}
