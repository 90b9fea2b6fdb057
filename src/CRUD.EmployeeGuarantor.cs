/*
 * Updates, deletes and reads EmployeeGuarantor rows. Update and Delete both validate through
 * BusinessLogic, then call GetModelByEntryID, which reloads the stored row and checks
 * SysRowVersion. When the editor is not the creator, it also runs Config, UserData and same-unit
 * employee checks. Update compares each posted field with the stored row and sends only the
 * changed ones to K, while Delete passes just the EntryID condition to M. The read overloads build
 * SQL text, run it through V and map the reader with DTO.EmployeeGuarantor.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no field differs, so a null result means nothing was written, not that
        /// the update failed.
        /// </summary>
        public async static Task<List<EmployeeGuarantor>> Update(EmployeeGuarantor model)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(model, CrudAction.Edit);
                // Expr collects ", [Col]=value" pairs for changed fields and OverFields holds the
                // key condition. Redis and Origin hold the posted and stored text of the field
                // being compared.
                String Expr = "", OverFields = "", Redis = "", Origin = "";

                // Loading the stored row here runs the concurrency and ownership checks, and
                // throws if they fail, before any SQL text is built.
                EmployeeGuarantor s = await GetModelByEntryID(model);

                Redis = valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
                OverFields += " AND [EntryID]=" + Redis;

                // [رقم الموظف]
                Redis = valNull(model.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
                Origin = valNull(s.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
                // Fields are compared as the strings valNull produces, so a field counts as
                // changed only when its formatted text differs.
                if (Redis != Origin) Expr += ", [EmployeeFK]=" + Redis;

                // [رقم الكفيل]
                Redis = valNull(model.Guarantor.ToString(CultureInfo.InvariantCulture), true);
                Origin = valNull(s.Guarantor.ToString(CultureInfo.InvariantCulture), true);
                if (Redis != Origin) Expr += ", [Guarantor]=" + Redis;

                // [المدقق]
                Redis = valNull(model.VerifiedBy.ToString(), true);
                Origin = valNull(s.VerifiedBy.ToString(), true);
                if (Redis != Origin) Expr += ", [VerifiedBy]=" + Redis;

                // [تاريخ التدقيق]
                Redis = valNull(ToDateString(model.VerifiedOn));
                // Dates go through ToDateString before the comparison, so two dates that format to
                // the same text are treated as unchanged.
                Origin = valNull(ToDateString(s.VerifiedOn));
                if (Redis != Origin) Expr += ", [VerifiedOn]=" + Redis;

                // [المعدل]
                Redis = valNull(model.UpdatedBy.ToString(), true);
                Origin = valNull(s.UpdatedBy.ToString(), true);
                if (Redis != Origin) Expr += ", [UpdatedBy]=" + Redis;

                // [تاريخ التعديل]
                Redis = valNull(ToDateString(model.UpdatedOn));
                Origin = valNull(ToDateString(s.UpdatedOn));
                if (Redis != Origin) Expr += ", [UpdatedOn]=" + Redis;

                // [حذف]
                Redis = valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                Origin = valNull(s.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                // If only IsDeleted differs, Expr holds a single ", [IsDeleted]=..." pair and only
                // that column is updated.
                if (Redis != Origin) Expr += ", [IsDeleted]=" + Redis;

                if (Expr != "")
                {
                    // Substring(2) drops the leading ", " and Substring(5) the leading " AND ".
                    // Replacing 'null' with null turns quoted null text into the SQL keyword.
                    SqlDataReader Reader = await K("EmployeeGuarantor", Expr.Substring(2), OverFields.Substring(5).Replace("'null'", "null"));
                    return DTO.EmployeeGuarantor(Reader);
                }
                else
                    return null;
            }
            catch
            {
                // Rethrows the exception unchanged with its original stack trace, so it reaches
                // the caller as if there were no try block.
                throw;
            }
        }

        /// <summary>
        /// Returns the Int32 result of M for the EntryID condition. The stored row is loaded first,
        /// which runs the version and ownership checks and throws if they fail.
        /// </summary>
        public async static Task<Int32> Delete(EmployeeGuarantor model)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(model, CrudAction.Delete);
                String Expr = "", Redis = "";

                EmployeeGuarantor s = await GetModelByEntryID(model);

                Redis = model.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(Redis)) Redis = "null";
                Expr += " AND [EntryID]=" + Redis;

                // Substring(5) strips the leading " AND ", so EntryID 9 gives [EntryID]=9.
                return await M("EmployeeGuarantor", Expr.Substring(5).Replace("'null'", "null"));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Throws when the row is missing or duplicated, when SysRowVersion differs, or when the
        /// ownership checks fail; otherwise returns the stored row.
        /// </summary>
        private async static Task<EmployeeGuarantor> GetModelByEntryID(EmployeeGuarantor model)
        {
            try
            {
                List<EmployeeGuarantor> i = await EmployeeGuarantor(model.EntryID);
                if (i == null || i.Count != 1) throw new Exception("سجل غير صحيح");
                EmployeeGuarantor s = i[0];
                if (s.SysRowVersion != model.SysRowVersion) throw new Exception("تم تعديل السجل من مستخدم آخر");

                // حماية من إمكانية تعديل المستخدم لغير سجله
                if (model.UpdatedBy.HasValue && s.CreatedBy.HasValue && (s.CreatedBy.Value != model.UpdatedBy.Value))
                {
                    // An active Config entry keyed by the updating user's id skips the remaining
                    // checks.
                    List<Config> c = await DTO.Config("ErpWeb.Services.Models.Config WITH (NOLOCK) WHERE Key_=" + model.UpdatedBy.Value.ToString() + " AND IsActive=1");
                    if (c == null || c.Count == 0)
                    {
                        List<UserData> u = await DTO.UserData("ErpWeb.Services.Models.UserData WITH (NOLOCK) WHERE EntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + GetSessionValue(Sessions.SessionID, "null") + " AND IsActive=1 AND IsDeleted=0 AND EmployeeFK=" + s.CreatedBy.Value.ToString() + " AND ERP_Modules_FK=" + 1.ToString() + " AND PermissionLevel>=" + 1.ToString());
                        // The same-unit test below runs only when UserData finds an active,
                        // non-deleted user for the session with the module and permission
                        // conditions met.
                        if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                        {
                            // The query yields 'true' only if the updating user has an active
                            // employee record in the same OrgStructureItemFK as the creator's
                            // employee. 'false', or no row, throws.
                            DataTable d = await GetDTAsync("SELECT CASE WHEN EXISTS(SELECT EntryID FROM ErpWeb.Services.Models.Employee WITH (NOLOCK) WHERE IsActive=1 AND IsDeleted=0 AND System_UserFK=" + model.UpdatedBy.Value.ToString() + " AND OrgStructureItemFK=(SELECT OrgStructureItemFK FROM ErpWeb.Services.Models.Employee WITH (NOLOCK) WHERE EntryID=" + s.CreatedBy.Value.ToString() + ")) THEN 'true' ELSE 'false' END", false, "", "");
                            if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "false") throw new Exception("لا ترغب في انشاء السجل");
                            d = null;
                        }
                        c = null;
                        u = null;
                    }
                }
                return s;
            }
            catch
            {
                throw;
            }
        }

        public async static Task<List<EmployeeGuarantor>> EmployeeGuarantor()
        {
            // Uses an empty search with Utils' default page number and size.
            SqlDataReader Reader = await V(Models.EmployeeGuarantor.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeeGuarantor(Reader);
        }

        public async static Task<List<EmployeeGuarantor>> EmployeeGuarantor(Int32 EntryID)
        {
            try
            {
                // The int EntryID is formatted with the invariant culture, so the query holds only
                // digits and an optional sign.
                SqlDataReader Reader = await V("SELECT * FROM [EmployeeGuarantor] WITH(NOLOCK) WHERE [EmployeeGuarantor].[EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.EmployeeGuarantor(Reader);
            }
            catch
            {
                throw;
            }
        }

        public async static Task<List<EmployeeGuarantor>> EmployeeGuarantor(String Search, Int32 PageIndex, Int32 PageSize)
        {
            SqlDataReader Reader = await V(Models.EmployeeGuarantor.ALL(Search, PageIndex, PageSize));
            return DTO.EmployeeGuarantor(Reader);
        }

        public async static Task<List<EmployeeGuarantor>> EmployeeGuarantor(String Search, String FieldName, Int32 FieldValue, Int32 PageIndex, Int32 PageSize)
        {
            // FieldName is wrapped in square brackets with each ] doubled, and a null name becomes
            // the empty name []. For example, "GroupId" with 3 appends AND [GroupId]=3.
            SqlDataReader Reader = await V(Models.EmployeeGuarantor.ALL(Search, PageIndex, PageSize) + " AND [" + (FieldName ?? "").Replace("]", "]]") + "]=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeGuarantor(Reader);
        }

        public async static Task<List<EmployeeGuarantor>> EmployeeGuarantor(String Search, Int32 PageIndex, Int32 PageSize, String Condition)
        {
            // Condition is appended verbatim after the ALL query once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader Reader = await V(Models.EmployeeGuarantor.ALL(Search, PageIndex, PageSize) + Condition);
            return DTO.EmployeeGuarantor(Reader);
        }

        /// <summary>
        /// Each bound is the literal "null" or must parse as Int32 before being placed in a BETWEEN
        /// on EntryID; ("10","20") gives WHERE [EntryID] BETWEEN 10 AND 20. A "null" bound becomes
        /// SQL NULL, and such a BETWEEN matches no rows.
        /// </summary>
        public async static Task<List<EmployeeGuarantor>> EntryID(String StartRowIndex, String From)
        {
            try
            {
                if (StartRowIndex.ToLower() != "null")
                {
                    Int32 var;
                    if (!Int32.TryParse(StartRowIndex, out var))
                    {
                        throw new Exception("رقم الصفحه غير صحيح");
                    }
                }

                if (From.ToLower() != "null")
                {
                    Int32 var;
                    if (!Int32.TryParse(From, out var))
                    {
                        throw new Exception("خطأ في الكيان");
                    }
                }
                SqlDataReader Reader = await V(@"SELECT [EntryID]
                    FROM [EmployeeGuarantor] WITH(NOLOCK)
                    WHERE [EntryID] BETWEEN " + StartRowIndex + " AND " + From);
                // Only the EntryID column is selected, so DTO.EmployeeGuarantor receives a reader
                // with that single column.
                return DTO.EmployeeGuarantor(Reader);
            }
            catch
            {
                throw;
            }
        }
    }
}
