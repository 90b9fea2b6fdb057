/*
 * Guards and carries out changes to school admission attachment types and creates issued
 * certificate records. CheckSchoolAdmissionsAttachmentTypeAccess loads the stored type by EntryID
 * and throws unless exactly one row matches with the same SysRowVersion. When the updater is not
 * the creator, it also applies a cross-user rule. DeleteSchoolAdmissionsAttachmentType runs that
 * check before building its key condition. The read methods use the model's ALL query with an
 * optional filter, or filter by admission key or student code, and CreateSchoolCertificateIssued
 * assembles column, value, assignment and match fragments for a new certificate row.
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
        #region بررسی دسترسی

        /// <summary>
        /// Returns the database copy, which the edit and delete paths use as their baseline.
        /// </summary>
        public async static Task<SchoolAdmissionsAttachmentType> CheckSchoolAdmissionsAttachmentTypeAccess(SchoolAdmissionsAttachmentType model)
        {
            var checktb = await SchoolAdmissionsAttachmentType(model.EntryID);
            if (checktb == null || checktb.Count != 1)
            {
                throw new Exception("ردیف موردنظر بانک اطلاعاتی یافت نشد...");
            }

            var updatetb = checktb[0];
            if (updatetb.SysRowVersion != model.SysRowVersion)
            {
                throw new Exception("نسخه ردیف در بانک اطلاعاتی با نسخه ردیف مورد نظر برای ویرایش همخوانی ندارد...");
            }

            // شروع محافظت ردیف
            if (model.UpdatedBy != null && updatetb.CreatedBy != null && updatetb.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // The cross-user rule is waived when a config row keyed
                // 'Ap.mod_School_FullAccessMod' exists whose EntryID equals the updater's id; only
                // when none exists are the user and access lookups made.
                var conf = await DTO.Config("Select c.EntryID, c.[Key], c.RecordState, c.ValueV, c.ValueI, c.ValueB, c.ValueF, c.ValueM from [Ap].[tbl_Config] c where c.EntryID=" + model.UpdatedBy.Value.ToString() + " and c.[Key]='Ap.mod_School_FullAccessMod'");
                if (conf == null || conf.Count == 0)
                {
                    // Looks up the creator within the current session, with group and unit both
                    // fixed to 1; if no active, undeleted user is found, the row is returned with
                    // no access check.
                    var uCred = await DTO.UserData("select u.EntryID, u.UserCode, u.EmailAddress, u.UserFirstName, u.UserLastName, " +
                        "u.Password, u.IsActive, u.IsDeleted, u.PartGroupfk, u.PartUnitfk " +
                        "from [et].[mpUserPartGroupPartUnit] u where u.IsActive='true' and u.EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and u.SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and u.UserEntryID=" + updatetb.CreatedBy.Value.ToString() + " and u.PartGroupfk=" + 1.ToString() + " and u.PartUnitfk=" + 1.ToString());
                    if (uCred != null && uCred.Count > 0 && uCred[0].IsActive && !uCred[0].IsDeleted)
                    {
                        // Passes only when the updater is among the UserEntryID values listed for
                        // the creator in the access table, so the query returns a single 1; an
                        // empty result or any other value throws.
                        var dt = await Utils.GetDTAsync("Select 1 where " + model.UpdatedBy.Value.ToString() + " IN(Select [UserEntryID] from[et].[tbl_UserAccess] where ItemEntryID = " + updatetb.CreatedBy.Value.ToString() + ")", false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("حق دسترسی به سوابق کاربر ثبت کننده وجود ندارد...");
                        }
                        dt = null;
                    }

                    uCred = null;
                }
                conf = null;
            }
            // پایان محافظت ردیف

            return updatetb;
        }

        #endregion

        #region حذف

        /// <summary>
        /// The access check runs after validation and before the key is built, so a missing row, a
        /// version conflict or a refused cross-user edit throws before Utils.M is called.
        /// </summary>
        public async static Task<int> DeleteSchoolAdmissionsAttachmentType(SchoolAdmissionsAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            var P = "";
            var KeyValue = "";

            var checkedRow = await CheckSchoolAdmissionsAttachmentTypeAccess(model);

            KeyValue = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(KeyValue))
            {
                KeyValue = "null";
            }

            // The condition starts with " AND ", which Substring(5) removes, so EntryID 7 leaves
            // "[EntryID]=7".
            P = P + " AND [EntryID]=" + KeyValue;
            var DB = await Utils.M("[Ap].[tbl_SchoolAdmissionsAttachmentType]", P.Substring(5).Replace(",", ","));
            return DB;
        }

        #endregion

        #region همه

        /// <summary>
        /// Returns the default first page with an empty search text.
        /// </summary>
        public async static Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeAll()
        {
            var DB = await Utils.V(ErpWeb.Services.Models.SchoolAdmissionsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolAdmissionsAttachmentType(DB);
        }

        /// <summary>
        /// Formats the admission key with the invariant culture, so 42 yields
        /// "sa.SchoolAdmissionsFK=42".
        /// </summary>
        public async static Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeBySchoolAdmissionsFK(int SchoolAdmissionsFK)
        {
            var DB = await Utils.V("SELECT * FROM dbo.SCHOOLADMISSIONSATTACHMENTTYPE sa  WHERE sa.SchoolAdmissionsFK=" + SchoolAdmissionsFK.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolAdmissionsAttachmentType(DB);
        }

        public async static Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeByStudentCode(string StudentCode)
        {
            // A StudentCode of "null" in any case selects by IS NULL; any other value longer than
            // 150 characters throws before a query runs.
            if (StudentCode.ToLower() != "null" && StudentCode.Length > 150)
            {
                throw new Exception("تعداد عبارت وارد شده نامعتبر می باشد.");
            }

            var DB = await Utils.V("SELECT * FROM dbo.SCHOOLADMISSIONSATTACHMENTTYPE sa  WHERE sa.SchoolAdmissionsFK=(SELECT EntryID FROM [Ap].[tbl_SchoolAdmissions] WHERE StudentCode" + (StudentCode.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(StudentCode)));
            return DTO.SchoolAdmissionsAttachmentType(DB);
        }

        public async static Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeSearch(string search, int index, int count)
        {
            var DB = await Utils.V(ErpWeb.Services.Models.SchoolAdmissionsAttachmentType.ALL(search, index, count));
            return DTO.SchoolAdmissionsAttachmentType(DB);
        }

        public async static Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeSearchSorted(string search, string filter, int SortOrder, int index, int count)
        {
            // Places the checked filter after WHERE and orders by SortOrder as a bare integer,
            // which SQL reads as a column position, so 2 sorts by the second selected column.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var DB = await Utils.V(ErpWeb.Services.Models.SchoolAdmissionsAttachmentType.ALL(search, index, count) + " WHERE " + filter + " ORDER BY " + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolAdmissionsAttachmentType(DB);
        }

        public async static Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeSearchFiltered(string search, int index, int count, string Filters)
        {
            // Unlike the sorted search, no WHERE keyword is added here, so the filter text is
            // appended as given.
            if (!IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            var DB = await Utils.V(ErpWeb.Services.Models.SchoolAdmissionsAttachmentType.ALL(search, index, count) + Filters);
            return DTO.SchoolAdmissionsAttachmentType(DB);
        }
        #endregion

        #region ایجاد

        /// <summary>
        /// Only SchoolAdmissionsFK and CertificateTypeFK go into the match condition P; the date
        /// and audit columns never enter it. SubSystemCode and TableCode are always null and
        /// RecordState is always 1 on create.
        /// </summary>
        public async static Task<List<SchoolCertificateIssued>> CreateSchoolCertificateIssued(SchoolCertificateIssued model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            // parameters
            var P_ = "";
            var P = "";
            var PValue = "";
            var V_ = "";
            var P2 = "";

            PValue = Utils.valNull(model.SchoolAdmissionsFK.ToString(CultureInfo.InvariantCulture), true);
            P = P + " AND [SchoolAdmissionsFK]=" + PValue;
            V_ = V_ + ", " + PValue;
            P_ += ", [SchoolAdmissionsFK]";
            P2 = P2 + ", [SchoolAdmissionsFK]=" + PValue;

            PValue = Utils.valNull(model.CertificateTypeFK.ToString(CultureInfo.InvariantCulture), true);
            P = P + " AND [CertificateTypeFK]=" + PValue;
            V_ = V_ + ", " + PValue;
            P_ += ", [CertificateTypeFK]";
            P2 = P2 + ", [CertificateTypeFK]=" + PValue;

            PValue = Utils.valNull(Utils.ToDateString(model.DateIssued));
            V_ = V_ + ", " + PValue;
            P_ += ", [DateIssued]";
            P2 = P2 + ", [DateIssued]=" + PValue;

            PValue = Utils.valNull(model.CreatedBy.ToString(), true);
            V_ = V_ + ", " + PValue;
            P_ += ", [CreatedBy]";
            P2 = P2 + ", [CreatedBy]=" + PValue;

            PValue = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            V_ = V_ + ", " + PValue;
            P_ += ", [CreatedOn]";
            P2 = P2 + ", [CreatedOn]=" + PValue;

            PValue = "null";
            V_ = V_ + ", " + PValue;
            P_ += ", [SubSystemCode]";
            P2 = P2 + ", [SubSystemCode]=" + PValue;

            PValue = "null";
            V_ = V_ + ", " + PValue;
            P_ += ", [TableCode]";
            P2 = P2 + ", [TableCode]=" + PValue;

            PValue = "1";
            V_ = V_ + ", " + PValue;
            P_ += ", [RecordState]";
            P2 = P2 + ", [RecordState]=" + PValue;

            // Substring(2) drops the leading ", " from the column, value and assignment lists, and
            // Substring(5) drops the leading " AND " from the condition.
            var DB = await Utils.I("[Ap].[tbl_SchoolCertificateIssued]", P_.Substring(2), V_.Substring(2), P2.Substring(2), P.Substring(5).Replace(",", ","));
            return DTO.SchoolCertificateIssued(DB);
        }

        #endregion

        /// <summary>
        /// Passes EntryID as a SQL parameter; CheckSchoolAdmissionsAttachmentTypeAccess accepts the
        /// result only when it holds exactly one row.
        /// </summary>
        public static async Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentType(int EntryID)
        {
            return DTO.SchoolAdmissionsAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbSchoolAdmissionsAttachmentType] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
