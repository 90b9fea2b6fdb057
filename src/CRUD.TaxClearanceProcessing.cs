/*
 * Reads, filters and saves TaxClearanceProcessing records, and saves TaxClearanceProcessingAction
 * records, by building SQL text. Reads query VW_TaxClearanceProcessing or the text from
 * TaxClearanceProcessing.ALL, and DTO.TaxClearanceProcessing maps the rows back to model lists.
 * CheckUpdatePermission reloads a record by EntryID through the single-id reader, then checks its
 * row version and whether the updater may edit the creator's records. Both I_U overloads first run
 * BusinessLogic.ValidateBeforePost with the Create action. Each then builds column, value and
 * assignment lists from its model and hands them with the table name to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record when every check passes. It throws, in this order, for a
        /// missing record, a SysRowVersion mismatch, or a failed edit-rights check when the updater
        /// differs from the creator.
        /// </summary>
        public static async Task<TaxClearanceProcessing> CheckUpdatePermission(TaxClearanceProcessing aTaxClearanceProcessing)
        {
            var list = await TaxClearanceProcessing(aTaxClearanceProcessing.EntryID);

            // Zero rows and several matching rows both count as not found; the message reports
            // that the record was not found.
            if (list == null || list.Count != 1)
            {
                throw new Exception("لم يتم العثور على السجل !");
            }

            var current = list[0];

            // Any difference in SysRowVersion means the record changed after the caller read it,
            // so the edit is refused with a message saying another user modified it.
            if (!(current.SysRowVersion == aTaxClearanceProcessing.SysRowVersion))
            {
                throw new Exception("تم تعديل السجل من قبل مستخدم آخر !");
            }

            // The ownership checks apply only when both ids are set and differ. Editing one's own
            // record, or a record with no CreatedBy, goes straight to the final return.
            if (aTaxClearanceProcessing.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != aTaxClearanceProcessing.UpdatedBy.Value)
            {
                // Any active Config row for the updater's UserFK counts as permission to override
                // and returns at once.
                var configs = await DTO.Config("select * from Config where UserFK = " + aTaxClearanceProcessing.UpdatedBy.Value.ToString() + " and IsActive = 1");

                if (configs != null && configs.Count > 0)
                {
                    return current;
                }

                // The session user id, the session id and the creator's id go to SP_UserData,
                // which is asked for page 1 with one row per page. Missing session values default
                // to the text null.
                var users = await DTO.UserData("exec SP_UserData @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + current.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @RowspPage = " + 1.ToString());

                // Edit rights are checked only when the creator's row comes back active and not
                // deleted; otherwise the stored record is returned without that check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // FN_CanEditUserData receives the updater first and the creator second, and
                    // its single returned cell decides access.
                    var dt = await Utils.GetDTAsync("select dbo.FN_CanEditUserData(" + aTaxClearanceProcessing.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");

                    // A missing table, no rows or a value of 0 all refuse the edit with a
                    // no-permission message.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("ليس لديك صلاحية التعديل على هذا السجل !");
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Reads with an empty keyword and the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<TaxClearanceProcessing>> TaxClearanceProcessing()
        {
            
            var dt = await Utils.V(ErpWeb.Services.Models.TaxClearanceProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            
            return DTO.TaxClearanceProcessing(dt);
        }

        /// <summary>
        /// Reads the view by EntryID; CheckUpdatePermission relies on this returning exactly one
        /// row for an existing record.
        /// </summary>
        public static async Task<List<TaxClearanceProcessing>> TaxClearanceProcessing(int EntryID)
        {
            var dt = await Utils.V("select * from VW_TaxClearanceProcessing where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.TaxClearanceProcessing(dt);
        }

        /// <summary>
        /// Each filter argument is either a value or the word null in any letter case, and null
        /// turns its test into IS NULL. FromDate and ToDate must parse as dates and EmployeeID as
        /// an int before the query is built.
        /// </summary>
        public static async Task<List<TaxClearanceProcessing>> TaxClearanceProcessing(string FromDate = null, string ToDate = null, string EmployeeID = null, string userName = null)
        {
            if (FromDate.ToLower() != "null" && false == DateTime.TryParse(FromDate, out DateTime d))
            {
                throw new Exception("يرجى التأكد من صحة تاريخ القيد الأول !");
            }

            if (ToDate.ToLower() != "null" && false == DateTime.TryParse(ToDate, out d))
            {
                throw new Exception("يرجى التأكد من صحة تاريخ القيد الثاني !");
            }


            if (EmployeeID.ToLower() != "null" && false == int.TryParse(EmployeeID, out int n))
            {
                throw new Exception("يرجى التأكد من صحة  تحديد رقم الموظف  !");
            }


            if (userName.ToLower() != "null" && false == DateTime.TryParse(userName, out DateTime FromDt))
            {
                throw new Exception("الرجاء التأكد من اسم المستخدم   !");
            }

            // Example: FromDate "null", ToDate "null" and EmployeeID "8" produce CreatedOn IS NULL
            // and CreatedOn IS NULL and EmployeeID = 8, followed by the condition built from
            // userName.
            var dt = await Utils.V("select * from VW_TaxClearanceProcessing  where  1=1  and CreatedOn" + (FromDate.ToLower() == "null" ? " IS NULL" : " >= '" + FromDate + "'") + " and CreatedOn" + (ToDate.ToLower() == "null" ? " IS NULL" : " <= '" + ToDate + "'") + " and EmployeeID" + (EmployeeID.ToLower() == "null" ? " IS NULL" : " = " + EmployeeID) + " and  CreatedOn <= " + Utils.SingleQuotesExceptNull(userName));
            
            return DTO.TaxClearanceProcessing(dt);
        }

        /// <summary>
        /// The parameters arrive as rows then page, but ALL takes page then rows, so the call swaps
        /// their order.
        /// </summary>
        public static async Task<List<TaxClearanceProcessing>> TaxClearanceProcessing(string Keyword, int RowspPage, int PageNumber)
        {
            var dt = await Utils.V(ErpWeb.Services.Models.TaxClearanceProcessing.ALL(Keyword, PageNumber, RowspPage));
            
            return DTO.TaxClearanceProcessing(dt);
        }

        /// <summary>
        /// The text of like joins the ALL text to the CreatedBy test; with " and " and UserID 3,
        /// the tail reads "and CreatedBy = 3", apart from spacing.
        /// </summary>
        public static async Task<List<TaxClearanceProcessing>> TaxClearanceProcessing(string Keyword, string like, int UserID, int RowspPage, int PageNumber)
        {
            var dt = await Utils.V(ErpWeb.Services.Models.TaxClearanceProcessing.ALL(Keyword, PageNumber, RowspPage) + " " + like + " CreatedBy = " + UserID.ToString(CultureInfo.InvariantCulture));

            return DTO.TaxClearanceProcessing(dt);
        }

        /// <summary>
        /// like defaults to " and " and is appended raw after the ALL text, so IsFilterCondition
        /// must accept it, or Invalid filter is thrown before any query runs. Paging is passed in
        /// ALL's order, as in the overloads above.
        /// </summary>
        public static async Task<List<TaxClearanceProcessing>> TaxClearanceProcessing(string Keyword, int RowspPage, int PageNumber, string like = " and ")
        {
            if (!IsFilterCondition(like)) throw new Exception("Invalid filter");
            var dt = await Utils.V(ErpWeb.Services.Models.TaxClearanceProcessing.ALL(Keyword, PageNumber, RowspPage) + like);

            return DTO.TaxClearanceProcessing(dt);
        }

        /// <summary>
        /// Builds four parallel strings in which every piece starts with a comma that Substring(1)
        /// later drops. Fields lists column names, Values holds the matching values, Columns
        /// repeats those values, and UpdateConditions holds "column=value" pairs.
        /// </summary>
        public static async Task<List<TaxClearanceProcessing>> I_U(TaxClearanceProcessing aTaxClearanceProcessing)
        {
            string UpdateConditions = "";
            var Fields = "";
            var Values = "";
            var Columns = "";
            var valStr = "";

            // Validation runs before any value is read from the model; if it throws, nothing is
            // saved.
            await BusinessLogic.ValidateBeforePost(aTaxClearanceProcessing, Utils.CrudAction.Create);

            // FromDate is added to all four strings, and the same pattern repeats for each column
            // through CreatedOn.
            valStr = Utils.valNull(aTaxClearanceProcessing.FromDate);
            UpdateConditions += ",FromDate=" + valStr;
            Fields += ",FromDate";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessing.CompanyName);
            UpdateConditions += ",CompanyName=" + valStr;
            Fields += ",CompanyName";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessing.EmployeeID.ToString());
            UpdateConditions += ",EmployeeID=" + valStr;
            Fields += ",EmployeeID";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessing.Employee_Name);
            UpdateConditions += ",Employee_Name=" + valStr;
            Fields += ",Employee_Name";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessing.ActualEndingDate);
            UpdateConditions += ",ActualEndingDate=" + valStr;
            Fields += ",ActualEndingDate";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessing.ExpectedEndingDate);
            UpdateConditions += ",ExpectedEndingDate=" + valStr;
            Fields += ",ExpectedEndingDate";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessing.Status);
            UpdateConditions += ",Status=" + valStr;
            Fields += ",Status";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessing.CreatedBy.ToString());
            UpdateConditions += ",CreatedBy=" + valStr;
            Fields += ",CreatedBy";
            Values += "," + valStr;
            Columns += "," + valStr;

            valStr = Utils.valNull(Utils.ToDateString(aTaxClearanceProcessing.CreatedOn));
            UpdateConditions += ",CreatedOn=" + valStr;
            Fields += ",CreatedOn";
            Values += "," + valStr;
            Columns += "," + valStr;

            // UpdatedBy is always written as null and UpdatedOn as GETDATE(), so neither value
            // comes from the model.
            UpdateConditions += ",UpdatedBy=null";
            Fields += ",UpdatedBy";
            Values += ",null";
            Columns += ",null";

            UpdateConditions += ",UpdatedOn=GETDATE()";
            Fields += ",UpdatedOn";
            Values += ",GETDATE()";
            Columns += ",GETDATE()";

            // Booleans become 1 or 0. IsActive and IsDeleted go into Fields, Values and
            // UpdateConditions but not into Columns, so Columns ends at UpdatedOn with two entries
            // fewer than Values.
            valStr = (aTaxClearanceProcessing.IsActive ? 1.ToString() : 0.ToString());
            UpdateConditions += ",IsActive=" + valStr;
            Fields += ",IsActive";
            Values += "," + valStr;

            valStr = (aTaxClearanceProcessing.IsDeleted ? 1.ToString() : 0.ToString());
            UpdateConditions += ",IsDeleted=" + valStr;
            Fields += ",IsDeleted";
            Values += "," + valStr;

            // Substring(1) removes each leading comma, so Fields becomes
            // "FromDate,CompanyName,...,IsDeleted". DTO.TaxClearanceProcessing maps the returned
            // reader.
            var dt = await Utils.I("TaxClearanceProcessing", Fields.Substring(1), Values.Substring(1), Columns.Substring(1), UpdateConditions.Substring(1).Replace(" and TaxClearanceProcessing.SysRowVersion = @SysRowVersion_In", ""));

            return DTO.TaxClearanceProcessing(dt);
        }

        /// <summary>
        /// Uses ", " and " and " as separators, so the lists are trimmed with Substring(2) and the
        /// conditions with Substring(5). Here Columns holds "column = value" pairs, while
        /// UpdateConditions holds conditions on only ProcessingActionFK, ParentFK and ActionBy.
        /// </summary>
        public static async Task<List<TaxClearanceProcessingAction>> I_U(TaxClearanceProcessingAction aTaxClearanceProcessingAction)
        {
            string UpdateConditions = "";
            var Fields = "";
            var Values = "";
            var Columns = "";
            var valStr = "";

            await BusinessLogic.ValidateBeforePost(aTaxClearanceProcessingAction, Utils.CrudAction.Create);

            valStr = Utils.valNull(aTaxClearanceProcessingAction.ProcessingActionFK.ToString(), true);
            // These three columns are the only ones also added to UpdateConditions, joined by and
            // once the first separator is trimmed.
            UpdateConditions += " and ProcessingActionFK = " + valStr;
            Fields += ", ProcessingActionFK";
            Values += ", " + valStr;
            Columns += ", ProcessingActionFK = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.ParentFK.ToString(), true);
            UpdateConditions += " and ParentFK = " + valStr;
            Fields += ", ParentFK";
            Values += ", " + valStr;
            Columns += ", ParentFK = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.ActionBy.ToString(), true);
            UpdateConditions += " and ActionBy = " + valStr;
            Fields += ", ActionBy";
            Values += ", " + valStr;
            Columns += ", ActionBy = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.ActionRequired);
            Fields += ", ActionRequired";
            Values += ", " + valStr;
            Columns += ", ActionRequired = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.ExpectedDuration.ToString(), true);
            Fields += ", ExpectedDuration";
            Values += ", " + valStr;
            Columns += ", ExpectedDuration = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.DurationUnit.ToString(), true);
            Fields += ", DurationUnit";
            Values += ", " + valStr;
            Columns += ", DurationUnit = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.SortOrder);
            Fields += ", SortOrder";
            Values += ", " + valStr;
            Columns += ", SortOrder = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.IsRequired.ToString(), true);
            Fields += ", IsRequired";
            Values += ", " + valStr;
            Columns += ", IsRequired = " + valStr;

            valStr = Utils.valNull(aTaxClearanceProcessingAction.CreatedBy.ToString(), true);
            Fields += ", CreatedBy";
            Values += ", " + valStr;
            Columns += ", CreatedBy = " + valStr;

            valStr = Utils.valNull(Utils.ToDateString(aTaxClearanceProcessingAction.CreatedOn));
            Fields += ", CreatedOn";
            Values += ", " + valStr;
            Columns += ", CreatedOn = " + valStr;

            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever the model
            // holds.
            valStr = "null";
            Fields += ", UpdatedBy";
            Values += ", " + valStr;
            Columns += ", UpdatedBy = " + valStr;

            valStr = "null";
            Fields += ", UpdatedOn";
            Values += ", " + valStr;
            Columns += ", UpdatedOn = " + valStr;

            valStr = "0";
            Fields += ", IsDeleted";
            Values += ", " + valStr;
            Columns += ", IsDeleted = " + valStr;

            // The trimmed strings go with the table name to Utils.I, and
            // DTO.TaxClearanceProcessingAction maps the reader it returns.
            var dt = await Utils.I("TaxClearanceProcessingAction", Fields.Substring(2), Values.Substring(2), Columns.Substring(2), UpdateConditions.Substring(5).Replace(" and TaxClearanceProcessingAction.SysRowVersion = @SysRowVersion_In", ""));

            return DTO.TaxClearanceProcessingAction(dt);
        }

    }
}
