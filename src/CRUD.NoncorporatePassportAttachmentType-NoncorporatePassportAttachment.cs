/*
 * Creates, edits and deletes attachment type rows and reads attachment lists, building SQL text
 * for the MyCode.Utils helpers I, K, M and V and mapping the results through DTO. Each write first
 * awaits BusinessLogic.ValidateBeforePost. Edit and delete then call CheckPruneAndBasicValidation,
 * which returns the stored row only if exactly one exists, it has the caller's SysRowVersion and
 * it passes the creator access check. The list readers differ in how the filter reaches the query:
 * a stored procedure with checked parameters, the paging query from ALL, or extra text appended to
 * it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// LearingForPassportTypeAtt-DB-CRUD-Create
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachmentType>> C(NoncorporatePassportAttachmentType T)
        {
            // SQLCOLUMNS, SQLVALUES and B collect the column list, value list and "column=value"
            // assignments for I, while C holds a match condition built from the type name alone.
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Create);

            string SQLCOLUMNS, SQLVALUES, A, B, C;
            SQLCOLUMNS = "";
            SQLVALUES = "";
            A = "";
            B = "";
            C = "";


            // Each line formats one field into A and appends it to the lists; only the name also
            // feeds the condition C.
            A = Utils.valNull(T.NoncorporatePassportAttachmentTypeName); SQLCOLUMNS = SQLCOLUMNS + ", NoncorporatePassportAttachmentTypeName"; SQLVALUES = SQLVALUES + ", " + A; B += ", NoncorporatePassportAttachmentTypeName=" + A; C = C + " AND NoncorporatePassportAttachmentTypeName=" + A;
            A = Utils.valNull(T.IsRequired.ToString(CultureInfo.InvariantCulture), true); B = B + ", IsRequired=" + A; SQLCOLUMNS += ", IsRequired"; SQLVALUES = SQLVALUES + ", " + A;
            A = Utils.valNull(T.CreatedBy.ToString(), true); B = B + ", CreatedBy=" + A; SQLCOLUMNS += ", CreatedBy"; SQLVALUES = SQLVALUES + ", " + A;
            A = Utils.valNull(Utils.ToDateString(T.CreatedOn)); B = B + ", CreatedOn=" + A; SQLCOLUMNS += ", CreatedOn"; SQLVALUES = SQLVALUES + ", " + A;
            // UpdatedBy and UpdatedOn are sent as null and IsDeleted as 0 whatever the caller set.
            A = "null"; B = B + ", UpdatedBy=" + A; SQLCOLUMNS += ", UpdatedBy"; SQLVALUES = SQLVALUES + ", " + A;
            A = "null"; B = B + ", UpdatedOn=" + A; SQLCOLUMNS += ", UpdatedOn"; SQLVALUES = SQLVALUES + ", " + A;
            A = "0"; B = B + ", IsDeleted=" + A; SQLCOLUMNS += ", IsDeleted"; SQLVALUES = SQLVALUES + ", " + A;

            // Substring(2) strips the leading ", " and Substring(5) the leading " AND "; the
            // Replace indents any line break in the condition with a tab.
            var T2 = DTO.NoncorporatePassportAttachmentType(await Utils.I("NoncorporatePassportAttachmentType",
                SQLCOLUMNS.Substring(2), SQLVALUES.Substring(2), B.Substring(2), C.Substring(5).Replace("\r\n", "\r\n\t")));

            return T2;
        }

        /// <summary>
        /// LearingForPassportTypeAtt-DB-CRUD-Delete
        /// </summary>
        public static async System.Threading.Tasks.Task<int> D(NoncorporatePassportAttachmentType T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);

            string C, L;
            C = ""; L = "";

            // The stored row is loaded so that a missing row, a stale SysRowVersion or a refused
            // access check throws before M deletes anything.
            var T1 = await CRUD.CheckPruneAndBasicValidation(T);

            L = T.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(L)) { L = "null"; }
            C += " AND EntryID=" + L;

            var result = await Utils.M("NoncorporatePassportAttachmentType", C.Substring(5).Replace("\r\n", "\r\n\t"));

            return result;
        }


        /// <summary>
        /// LearingForPassportTypeAtt-DB-CRUD-Edit
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachmentType>> E(NoncorporatePassportAttachmentType T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);

            string SQLWHERE, UPDATESTACK, A, B;
            SQLWHERE = "";
            UPDATESTACK = "";
            A = "";
            B = "";

            // T01 keeps the stored row returned by the check, and each field of T is compared with
            // it below.
            var T1 = await CRUD.CheckPruneAndBasicValidation(T);
            NoncorporatePassportAttachmentType T01 = T1;
            T1 = null;


            A = Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLWHERE = SQLWHERE + " AND EntryID=" + A;
            // Only fields whose formatted text differs from the stored row enter UPDATESTACK. The
            // name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared, so CreatedBy and
            // CreatedOn stay as stored.
            A = Utils.valNull(T.NoncorporatePassportAttachmentTypeName); B = Utils.valNull(T01.NoncorporatePassportAttachmentTypeName);
            if (A != B) UPDATESTACK = UPDATESTACK + ", NoncorporatePassportAttachmentTypeName=" + A;
            A = Utils.valNull(T.IsRequired.ToString(CultureInfo.InvariantCulture), true); B = Utils.valNull(T01.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (A != B) UPDATESTACK = UPDATESTACK + ", IsRequired=" + A;
            A = Utils.valNull(T.UpdatedBy.ToString(), true); B = Utils.valNull(T01.UpdatedBy.ToString(), true);
            if (A != B) UPDATESTACK = UPDATESTACK + ", UpdatedBy=" + A;
            A = Utils.valNull(Utils.ToDateString(T.UpdatedOn)); B = Utils.valNull(Utils.ToDateString(T01.UpdatedOn));
            if (A != B) UPDATESTACK = UPDATESTACK + ", UpdatedOn=" + A;
            A = Utils.valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true); B = Utils.valNull(T01.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (A != B) UPDATESTACK = UPDATESTACK + ", IsDeleted=" + A;


            // With nothing changed, the method returns null and no UPDATE is sent.
            if (UPDATESTACK == "")
            {
                return null;
            }

            var T2 = DTO.NoncorporatePassportAttachmentType(await Utils.K("NoncorporatePassportAttachmentType",
                UPDATESTACK.Substring(2), SQLWHERE.Substring(5).Replace("\r\n", "\r\n\t")));

            return T2;
        }


        /// <summary>
        /// LearingForPassportTypeAtt-DB-Reader-[LIST]
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment(string pLeqIdInput, string pSearch)
        {
            // pLeqIdInput is placed unquoted into the procedure call, so it must be the word null
            // in any case or an integer: "12" and "NULL" pass, "12a" throws. Both arguments must
            // be non-null, because ToLower is called on them.
            if (pLeqIdInput.ToLower() != "null" && !int.TryParse(pLeqIdInput, out _))
            {
                throw new Exception("پارامتر شماره نیازمندی پرسنل نام صحیح نمی باشد.");
            }

            // A search longer than 250 characters is refused unless it is the word null.
            if (pSearch.ToLower() != "null" && pSearch.Length > 250)
            {
                throw new Exception("طول پارامتر جستجو نباید بیشتر از 250 کاراکتر باشد.");
            }

            var T = DTO.NoncorporatePassportAttachment(

                await Utils.V("exec spReadLearingForPassportTypeAttachmentsRequired " + pLeqIdInput + ", " + Utils.SingleQuotesExceptNull(pSearch)));

            return T;
        }

        /// <summary>
        /// LearingForPassportTypeAtt-DB-Reader-List
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment(string pLeqIdInput, int pageNo, int pagePerCount)
        {
            // pLeqIdInput is passed to ALL as its filter, with the page number and size as given.
            var T = DTO.NoncorporatePassportAttachment(
                
                await Utils.V(Models.NoncorporatePassportAttachment.ALL(pLeqIdInput, pageNo, pagePerCount)));

            return T;
        }

        /// <summary>
        /// LearingForPassportTypeAtt-DB-Reader-Search
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment(string pLeqIdInput, string pSearch, int pRowNum, int pageNo = 0, int pagePerCount = 10000)
        {
            // The search is added as a WHERE clause after ALL's query with single quotes doubled,
            // so a'b becomes a''b. Rows match on the type name or on the given RowNum. A null
            // pSearch gives the pattern "%%".
            var T = DTO.NoncorporatePassportAttachment

                (await Utils.V(Models.NoncorporatePassportAttachment.ALL(pLeqIdInput, pageNo, pagePerCount) + " where NoncorporatePassportAttachmentTypeName like N'%" + pSearch?.Replace("'", "''") + "%' OR RowNum = " + pRowNum.ToString(CultureInfo.InvariantCulture)));

            return T;
        }

        /// <summary>
        /// LearingForPassportTypeAtt-DB-Reader-Search
        /// </summary>
        public static async Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment(string pLeqIdInput, int pageNo = 0, int pagePerCount = 10000, string pSearch = null)
        {
            // pSearch is appended to the query unchanged, so it has to pass IsFilterCondition; the
            // default null goes to that check as is.
            if (!IsFilterCondition(pSearch)) throw new Exception("Invalid filter");
            var T = DTO.NoncorporatePassportAttachment(

                await Utils.V(Models.NoncorporatePassportAttachment.ALL(pLeqIdInput, pageNo, pagePerCount) + pSearch)
                );

            return T;
        }
    }
}
