/*
 * Reads, searches, inserts, updates and deletes patient profile attachments and their attachment
 * types. Each method builds SQL text and hands it, with a table or procedure name, to Utils
 * methods; DTO maps the results into typed lists. Several read paths check their inputs first: ids
 * must parse as numbers, names are length-checked, and any filter fragment must pass
 * IsFilterCondition before it is appended to the base query from PatientProfileAttachment.ALL.
 * Insert, update and delete each await BusinessLogic.ValidateBeforePost with the matching
 * CrudAction before building SQL. Update and delete then reload the stored type row through
 * PatientProfileAttachmentType_SelectOne, so a missing row or a stale SysRowVersion stops the
 * write.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of PatientProfileAttachmentType with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<PatientProfileAttachmentType> PatientProfileAttachmentType_SelectOne(PatientProfileAttachmentType row)
        {
            // The EntryID is passed as a SqlParameter rather than spliced into the SQL text.
            List<PatientProfileAttachmentType> rows = DTO.PatientProfileAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbPatientProfileAttachmentType WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // Zero rows and more than one row both fail, so a removed row or a duplicated EntryID
            // stops the caller's write with MsgUpdateCheckError.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // This is the optimistic concurrency check: the caller's SysRowVersion must equal the
            // stored one. A row that changed after it was loaded raises MsgDBVersionConflict
            // instead of being overwritten.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        public async static Task<List<PatientProfileAttachment>> PatientProfileAttachment_SelectAll(string Name)
        {
            // Paging is fixed to Utils.PageNumberDefault and Utils.PageSizeDefault; the
            // three-argument overload lets the caller choose both values.
            var dt = await Utils.V(Models.PatientProfileAttachment.ALL(Name, Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<PatientProfileAttachment> li = DTO.PatientProfileAttachment(dt);
            return li;
        }

        public async static Task<List<PatientProfileAttachment>> PatientProfileAttachment_SelectOne(int EntryID)
        {
            // EntryID is rendered with the invariant culture, so the SQL gets plain digits and an
            // optional minus sign. No row-count check is made here; the caller gets whatever list
            // DTO builds.
            var dt = await Utils.V("SELECT * FROM dbo.PatientProfileAttachment WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<PatientProfileAttachment> li = DTO.PatientProfileAttachment(dt);
            return li;
        }

        public async static Task<List<PatientProfileAttachment>> PatientProfileAttachment_Search(string PatientName, int PageIndex, int PageSize, string PatientProfileAttachmentTypeName)
        {
            int PatientProfileID;
            // PatientName becomes the PatientProfileID value in the SQL. It must therefore parse
            // as an int, or equal Messages.NotApplicable once lower-cased; anything else is
            // refused before a query is built.
            if (PatientName.ToLower() != Messages.NotApplicable && !int.TryParse(PatientName, out PatientProfileID))
                throw new Exception("Invalid patient profile id.");
            // Type names longer than 250 characters are refused unless the lower-cased value
            // equals Messages.NotApplicable.
            if (PatientProfileAttachmentTypeName.ToLower() != Messages.NotApplicable && PatientProfileAttachmentTypeName.Length > 250)
                throw new Exception(Models.Messages.PatientProfileAttachmentType_NameMaxLengthOver);
            // The literal null in any letter case selects an IS NULL test instead of equality. For
            // example, PatientName "12" with type name "NULL" gives WHERE PatientProfileID = 12
            // AND PatientProfileAttachmentTypeName IS NULL.
            var dt = await Utils.V("SELECT * FROM dbo.PatientProfileAttachment WHERE PatientProfileID = " + PatientName + " AND PatientProfileAttachmentTypeName" + (PatientProfileAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(PatientProfileAttachmentTypeName)));
            List<PatientProfileAttachment> li = DTO.PatientProfileAttachment(dt);
            return li;

        }


        public async static Task<List<PatientProfileAttachment>> PatientProfileAttachment_SelectAll(string Name, int PageIndex, int PageSize)
        {
            // The caller's PageIndex and PageSize go straight to ALL, and the rows are not
            // counted.
            var dt = await Utils.V(ErpWeb.Services.Models.PatientProfileAttachment.ALL(Name, PageIndex, PageSize));
            var li = DTO.PatientProfileAttachment(dt);
            return li;
        }


        public async static Task<List<PatientProfileAttachment>> PatientProfileAttachment_SelectAll(string PatientName, string Condition, int PatientID, int PageIndex, int PageSize)
        {
            // Condition is spliced in as raw SQL, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            // The tail is " WHERE " + Condition + " AND pat.PatientID = " + id. For Condition "x =
            // 1" and PatientID 7 it reads WHERE x = 1 AND pat.PatientID = 7.
            var dt = await Utils.V(Models.PatientProfileAttachment.ALL(PatientName, PageIndex, PageSize) + " WHERE " + Condition + " AND pat.PatientID = " + PatientID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var li = DTO.PatientProfileAttachment(dt);
            return li;
        }


        public async static Task<List<PatientProfileAttachment>> PatientProfileAttachment_Search(string CompanyName, int PageIndex, int PageSize, string DocumentName, string PatientProfileAttachmentTypeName)
        {
            // Here the parameter named PatientProfileAttachmentTypeName is the filter fragment
            // itself. Once IsFilterCondition accepts it, it is appended verbatim, with no
            // separator, to the ALL query.
            if (!IsFilterCondition(PatientProfileAttachmentTypeName)) throw new Exception("Invalid filter");
            var dt = await Utils.V(Models.PatientProfileAttachment.ALL(CompanyName, PageIndex, PageSize) + PatientProfileAttachmentTypeName);
            var li = DTO.PatientProfileAttachment(dt);
            return li;
        }


        public async static Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType_Insert(PatientProfileAttachmentType d)
        {
            // Validation is awaited before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Create);
            // Four accumulators grow in step: Fields holds column names, Values the matching value
            // texts, Records the column = value pairs, and Sql the AND conditions. Each piece
            // carries a leading separator that is trimmed once at the end. Sql starts null, which
            // C# string concatenation treats as empty.
            string Fields = "", Values = "", str = "", Records = "", Sql = null;
            str = Utils.valNull(d.PatientProfileAttachmentTypeName);
            // Only the type name is added to Sql, so it is the single match condition sent
            // alongside the insert lists.
            Sql += " AND PatientProfileAttachmentTypeName = " + str;
            Fields += ", PatientProfileAttachmentTypeName"; Values += ", " + str; Records += ", PatientProfileAttachmentTypeName = " + str;
            str = Utils.valNull(d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Fields += ", IsRequired"; Values += ", " + str; Records += ", IsRequired = " + str;
            str = Utils.valNull(d.CreatedBy.ToString(), true);
            Fields += ", CreatedBy"; Values += ", " + str; Records += ", CreatedBy = " + str;
            str = Utils.valNull(Utils.ToDateString(d.CreatedOn));
            Fields += ", CreatedOn"; Values += ", " + str; Records += ", CreatedOn = " + str;
            // On insert, UpdatedBy and UpdatedOn get Messages.NotApplicable instead of the values
            // on d, and IsDeleted is set to 0.
            str = Messages.NotApplicable;
            Fields += ", UpdatedBy"; Values += ", " + str; Records += ", UpdatedBy = " + str;
            str = Messages.NotApplicable;
            Fields += ", UpdatedOn"; Values += ", " + str; Records += ", UpdatedOn = " + str;
            str = "0";
            Fields += ", IsDeleted"; Values += ", " + str; Records += ", IsDeleted = " + str;
            // Substring(2) drops the leading ", " from each list, and Substring(5) drops the
            // leading " AND ", so the condition becomes PatientProfileAttachmentTypeName =
            // followed by the rendered name.
            var dt = await Utils.I("SPPatientProfileAttachmentType", Fields.Substring(2), Values.Substring(2), Records.Substring(2), Sql.Substring(5));
            var li = DTO.PatientProfileAttachmentType(dt);
            return li;
        }

        public async static Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType_Update(PatientProfileAttachmentType d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Edit);
            string Records = "", str = "", str2 = "", Sql = null;
            // SelectOne both confirms that the row exists once with the same SysRowVersion and
            // supplies od, the stored copy that each field is compared against.
            var od = await PatientProfileAttachmentType_SelectOne(d);
            str = Utils.valNull(d.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the match condition; it is never added to Records.
            Sql += " AND EntryID = " + str;
            str = Utils.valNull(d.PatientProfileAttachmentTypeName);
            str2 = Utils.valNull(od.PatientProfileAttachmentTypeName);
            // Columns are compared as rendered text, so only a column whose text differs from the
            // stored row enters Records. CreatedBy and CreatedOn are not compared here and so are
            // never changed by this method.
            if (str != str2) Records += ", PatientProfileAttachmentTypeName = " + str;
            str = Utils.valNull(d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            str2 = Utils.valNull(od.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (str != str2) Records += ", IsRequired = " + str;
            str = Utils.valNull(d.UpdatedBy.ToString(), true);
            str2 = Utils.valNull(od.UpdatedBy.ToString(), true);
            if (str != str2) Records += ", UpdatedBy = " + str;
            str = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            str2 = Utils.valNull(Utils.ToDateString(od.UpdatedOn));
            if (str != str2) Records += ", UpdatedOn = " + str;
            str = Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            str2 = Utils.valNull(od.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (str != str2) Records += ", IsDeleted = " + str;
            // When no column differs, nothing is sent and null is returned, so callers must read a
            // null result as nothing to save.
            if (Records == "") return null;
            // Substring(2) trims the first ", " and Substring(5) the leading " AND ". Single
            // quotes in the condition are then doubled, leaving EntryID = followed by the rendered
            // id.
            var dt = await Utils.K("SPPatientProfileAttachmentType", Records.Substring(2), Sql.Substring(5).Replace("'", "''"));
            var li = DTO.PatientProfileAttachmentType(dt);
            return li;
        }

        public async static Task<int> PatientProfileAttachmentType_Delete(PatientProfileAttachmentType d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);
            string str = "", Sql = null;
            // The stored row is loaded only for its checks: a missing row or a SysRowVersion
            // mismatch throws before the delete is issued.
            var od = await PatientProfileAttachmentType_SelectOne(d);
            str = d.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(str)) str = Messages.NotApplicable;
            Sql += " AND EntryID = " + str;
            // The condition is EntryID = id, with the " AND " prefix removed and quotes doubled;
            // the int from Utils.M is returned unchanged.
            var i = await Utils.M("SPPatientProfileAttachmentType", Sql.Substring(5).Replace("'", "''"));
            return i;
        }


    }
}
