/*
 * Creates department KPI rows, checks that a department appraisal criteria record is current and
 * that its editor may change it, and reads appraisal criteria lists in several filtered forms. The
 * KPI create builds column, value, pair and match-condition strings in step, hands them to
 * Utils.I, and maps the returned reader with DTO. The check method loads the stored record through
 * the EntryID lookup overload and compares row versions. It consults authorization data only when
 * the editor differs from the creator. The list overloads send either a fixed select, a stored
 * procedure call with validated parameters, or the model's ALL text with an appended condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.Entity.Validation;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region DepartmentKeyPerformanceIndicator

        /// <summary>
        /// Builds an insert for DepartmentKpi after create validation. The incoming EntryID and
        /// update fields are never read, and IsActive, IsNew and IsDeleted are fixed at 1, 1 and 0.
        /// </summary>
        public static async Task<List<DepartmentKpi>> DepartmentKpi(DepartmentKpi C)
        {

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);


            // Despite their names, FieldsNamesStr holds the " AND "-joined match condition,
            // FieldsValuesStr the bracketed column names, TableFieldsValuesStr the values, and
            // FieldsValuesStrAndValuesAreString the "[column] = value" pairs.
            string FieldsNamesStr = "";
            string FieldsValuesStr = "";
            string FieldsValuesStrAndValuesAreString = "";
            string TableFieldsValuesStr = "";

            string TableFieldsValue = "";
            // Keys and numbers go through valNull with true; text and dates go through it without.
            // DepartmentFK, KeyPerformanceIndicatorFK and TargetDate are the only columns added to
            // the match condition.
            TableFieldsValue =Utils.valNull(C.DepartmentFK.ToString(), true); 
            FieldsNamesStr = FieldsNamesStr + " AND [DepartmentFK] = " + TableFieldsValue;
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [DepartmentFK]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [DepartmentFK] = " + TableFieldsValue;

            TableFieldsValue = Utils.valNull(C.KeyPerformanceIndicatorFK.ToString(), true);
            FieldsNamesStr = FieldsNamesStr + " AND [KeyPerformanceIndicatorFK] = " + TableFieldsValue;
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [KeyPerformanceIndicatorFK]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [KeyPerformanceIndicatorFK] = " + TableFieldsValue;

            // TargetQuantity is stored but left out of the match condition, as are the frequency,
            // notes and creation fields below.
            TableFieldsValue = Utils.valNull(C.TargetQuantity.ToString(), true);
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [TargetQuantity]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [TargetQuantity] = " + TableFieldsValue;

            TableFieldsValue = Utils.valNull(Utils.ToDateString(C.TargetDate));
            FieldsNamesStr = FieldsNamesStr + " AND [TargetDate] = " + TableFieldsValue;
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [TargetDate]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [TargetDate] = " + TableFieldsValue;

            TableFieldsValue = Utils.valNull(C.AssessmentFrequencyFK.ToString(), true);
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [AssessmentFrequencyFK]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [AssessmentFrequencyFK] = " + TableFieldsValue;

            TableFieldsValue = Utils.valNull(C.Notes);
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [Notes]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [Notes] = " + TableFieldsValue;

            TableFieldsValue = Utils.valNull(C.CreatedBy.ToString(), true);
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [CreatedBy]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [CreatedBy] = " + TableFieldsValue;

            TableFieldsValue = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [CreatedOn]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [CreatedOn] = " + TableFieldsValue;

            // IsActive and IsNew are set to 1 and IsDeleted to 0 regardless of the input object.
            TableFieldsValue = "1";
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [IsActive]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [IsActive] = " + TableFieldsValue;

            TableFieldsValue = "1";
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [IsNew]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [IsNew] = " + TableFieldsValue;

            TableFieldsValue = "0";
            TableFieldsValuesStr = TableFieldsValuesStr + ", " + TableFieldsValue;
            FieldsValuesStr += ", [IsDeleted]";
            FieldsValuesStrAndValuesAreString = FieldsValuesStrAndValuesAreString + ", [IsDeleted] = " + TableFieldsValue;

            // Substring(2) removes each list's leading ", ", and Substring(5) removes the
            // condition's leading " AND ", so " AND [DepartmentFK] = 3 AND ..." becomes
            // "[DepartmentFK] = 3 AND ...".
            SqlDataReader dr = await Utils.I("DepartmentKpi",
                FieldsValuesStr.Substring(2),
                TableFieldsValuesStr.Substring(2),
                FieldsValuesStrAndValuesAreString.Substring(2),
                FieldsNamesStr.Substring(5).Replace("*SPLIT*, ", ""));
            return DTO.DepartmentKpi(dr);

        }

        /// <summary>
        /// Returns the stored record only after it passes the row-version and permission checks.
        /// Every rejection is an exception, so the method never returns null.
        /// </summary>
        public static async Task<DepartmentAppraisalCriteria> DepartmentAppraisalCriteria(DepartmentAppraisalCriteria C)
        {

            List<DepartmentAppraisalCriteria> CBeforeUpdate;
            DepartmentAppraisalCriteria BeforeUpdate;

            // Uses the int overload below, which selects by EntryID. Anything other than exactly
            // one row, whether none or several, throws.
            CBeforeUpdate = await CRUD.DepartmentAppraisalCriteria(C.EntryID);
            if (CBeforeUpdate == null || CBeforeUpdate.Count != 1)
            {
                throw new Exception("خطأ");
            }

            BeforeUpdate = CBeforeUpdate[0];

            // A row version that differs from the caller's copy means the row changed after it was
            // read, so the save is refused.
            if (BeforeUpdate.SysRowVersion != C.SysRowVersion)
            {
                throw new Exception("هذا السطر تم تحديثه من مستخدم أخر خلال فترة تواجدك هنا. قم بنسخ القيم التي ادخلتها, ثم ارجع لشاشة العرض, ثم حاول الحفظ مرة اخرى أو إعادة ادخال البيانات");
            }
            else if (C.UpdatedBy.HasValue && BeforeUpdate.CreatedBy.HasValue && (BeforeUpdate.CreatedBy.Value != C.UpdatedBy.Value))
            {
                // Any AuthorizationSchemeData row with ValidPost = 1 for the updater ends the
                // check early and returns the stored record.
                List<Config> ConfigData = await DTO.Config("select * from [Hr].[AuthorizationSchemeData] where [PrimeRowFK] = " + C.UpdatedBy.Value.ToString() + " and [ValidPost] = 1");
                if (ConfigData != null && ConfigData.Count > 0)
                {
                    return BeforeUpdate;
                }

                // The procedure gets the session user and the quoted session id, the creator as
                // RecordFK, and ValidateOnly and IsApprove both set to 1. If it returns no row, or
                // an inactive or deleted one, no further check is made and the record is returned.
                List<UserData> ud = await DTO.UserData("[Security].[PA_ApproveActionDone] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @RecordFK = " + BeforeUpdate.CreatedBy.Value.ToString() + ", @ValidateOnly = " + 1.ToString() + ", @IsApprove = " + 1.ToString());
                if (ud != null && ud.Count > 0 && ud[0].IsActive && (!ud[0].IsDeleted))
                {
                    // Only the first column of the first returned row is examined. No row, or a
                    // value of "0", throws for this creator and updater pair under these module
                    // and sub-module names.
                    DataTable dt = await Utils.GetDTAsync("select [FunctionalPerformance] from [Hr].[AuthorizationScheme] where [PrimeRowFK] in (" + C.UpdatedBy.Value.ToString() + ", " + BeforeUpdate.CreatedBy.Value.ToString() + ") and [ModuleNameTrans] = N'التقييم' and [SubModuleNameTrans] = N'تقييم أداء إداري بناء على معايير الإدارة' ", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("تم ادخال سيناريو لم يعتقد النظام احتماليته! لمزيد من المعلومات، تواصل مع فريق التطوير");
                    }
                }
            }

            return BeforeUpdate;
        }

        

        /// <summary>
        /// Reads with an empty filter and the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteria()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DepartmentAppraisalCriteria.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DepartmentAppraisalCriteria(dr);
        }

        /// <summary>
        /// The parameter is compared with EntryID, not with a PrimeRowFK column. Invariant
        /// formatting keeps the number as plain digits.
        /// </summary>
        public static async Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteria(int PrimeRowFK)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbDepartmentAppraisalCriteria WHERE [EntryID] = " + PrimeRowFK.ToString(CultureInfo.InvariantCulture));
            return DTO.DepartmentAppraisalCriteria(dr);
        }

        public static async Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteria(string WindowsLogOn, string DepartmentFK, string CriteriaAppraisalFK, string CriteriaAppraisalDateStart)
        {
            
            // Each of the first three arguments must be "null" in any case or parse as an int. The
            // date must be "null" or parse with DateTime.TryParse under the current culture. The
            // parsed values are discarded and the original strings are inserted.
            if (WindowsLogOn.ToLower() != "null" && !int.TryParse(WindowsLogOn, out _))
            {
                throw new System.Exception("خطأ وصول غير مصرح");
            }
            if (DepartmentFK.ToLower() != "null" && !int.TryParse(DepartmentFK, out _))
            {
                throw new System.Exception("رقم الادارة التي تقوم بتقيمها ليس رقم");
            }
            if (CriteriaAppraisalFK.ToLower() != "null" && !int.TryParse(CriteriaAppraisalFK, out _))
            {
                throw new System.Exception("نوع التقييم ليس رقم");
            }
            if (CriteriaAppraisalDateStart.ToLower() != "null" && !DateTime.TryParse(CriteriaAppraisalDateStart, out _))
            {
                throw new System.Exception("تاريخ بدء التقييم ليس بتنسيق تاريخ صحيح");
            }
            // Only the date goes through SingleQuotesExceptNull; the numeric arguments go in as
            // given. For example, ("5", "null", "2", "null") yields "@WindowsLogOn = 5,
            // @DepartmentFK = null, @CriteriaAppraisalFK = 2, @CriteriaAppraisalDateStart = "
            // followed by that helper's output for "null".
            SqlDataReader dr = await Utils.V("[Hr].[DepartmentAppraisalCriteria.ALL] @WindowsLogOn = " + WindowsLogOn +
                ", @DepartmentFK = " + DepartmentFK +
                ", @CriteriaAppraisalFK = " + CriteriaAppraisalFK +
                ", @CriteriaAppraisalDateStart = " + Utils.SingleQuotesExceptNull(CriteriaAppraisalDateStart) + ";");
            return DTO.DepartmentAppraisalCriteria(dr);

        }

        public static async Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteria(string WindowsLogOn, int DepartmentFK, int CriteriaAppraisalFK)
        {

            // Plain ALL text for the given logon and ids, with no extra condition.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DepartmentAppraisalCriteria.ALL(WindowsLogOn, DepartmentFK, CriteriaAppraisalFK));
            return DTO.DepartmentAppraisalCriteria(dr);

        }

        public static async Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteria(string WindowsLogOn, string FieldName, int FieldValue, int DepartmentFK, int CriteriaAppraisalFK)
        {

            // A null FieldName becomes empty, and each ] is doubled, which T-SQL reads as a
            // literal bracket inside the name. For example, "a]b" becomes "[a]]b]", followed by "
            // = " and the invariant-formatted value.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DepartmentAppraisalCriteria.ALL(WindowsLogOn, DepartmentFK, CriteriaAppraisalFK) + " and [" + (FieldName ?? "").Replace("]", "]]") + "] = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.DepartmentAppraisalCriteria(dr);

        }

        public static async Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteria(string WindowsLogOn, int DepartmentFK, int CriteriaAppraisalFK, string sql)
        {

            // The sql text is appended directly to the ALL text after IsFilterCondition accepts
            // it; otherwise the call throws before any text is built.
            if (!IsFilterCondition(sql)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DepartmentAppraisalCriteria.ALL(WindowsLogOn, DepartmentFK, CriteriaAppraisalFK) + sql);
            return DTO.DepartmentAppraisalCriteria(dr);

        }
        #endregion
    }
}
