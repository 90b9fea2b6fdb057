/*
 * Data-access methods for customer attachment types and customer attachments: one insert for
 * attachment types, an edit guard for attachments, and several read overloads. Each read builds
 * SQL text, passes it to Utils.V and turns the returned SqlDataReader into a list through the
 * matching DTO method. CustomerAttachmentCheckUpdate reloads the stored row through the
 * single-EntryID read overload, so it relies on that overload returning exactly one row for an
 * existing record. The create method awaits BusinessLogic.ValidateBeforePost with the Create
 * action before any SQL text is built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data; //DataSet
using System.Data.SqlClient;
using System.Globalization;
using System.Linq; //IQueryable
using System.Threading.Tasks;
using System.Web; //HttpContext
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CustomerAttachmentType
        /// <summary>
        /// Builds four parallel strings from the model. qry1 is the column list, vn the value list,
        /// and msg a column=value list. qry2 is an AND-joined match condition that uses only the
        /// name column. Each string is then trimmed of its leading separator before the single
        /// Utils.I call.
        /// </summary>
        public async static Task<List<CustomerAttachmentType>> CustomerAttachmentTypeCreate(CustomerAttachmentType oCustomerAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(oCustomerAttachmentType, Utils.CrudAction.Create);
            string qry1 = "", qry2 = "", vl = "", vn = "", msg = "";

            // Each fragment starts with a comma (qry1, vn, msg) or ' AND ' (qry2), which is why
            // Substring(1) and Substring(5) follow. IsActive, IsDeleted and IsSys are fixed at 1,
            // 0 and 0 whatever the model holds. Example: qry2 becomes ' AND
            // [CustomerAttachmentTypeName] = <value>', and Substring(5) removes the five
            // characters of ' AND '.
            vl = Utils.valNull(oCustomerAttachmentType.CustomerAttachmentTypeName); qry1 = qry1 + ",[CustomerAttachmentTypeName]"; qry2 = qry2 + " AND [CustomerAttachmentTypeName] = " + vl; vn = vn + "," + vl; msg = msg + ",[CustomerAttachmentTypeName]=" + vl; vl = Utils.valNull(oCustomerAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); qry1 = qry1 + ",[IsRequired]"; vn = vn + "," + vl; msg = msg + ",[IsRequired]=" + vl; vl = Utils.valNull(oCustomerAttachmentType.CreatedBy.ToString(), true); qry1 = qry1 + ",[CreatedBy]"; vn = vn + "," + vl; msg = msg + ",[CreatedBy]=" + vl; vl = Utils.valNull(Utils.ToDateString(oCustomerAttachmentType.CreatedOn)); qry1 = qry1 + ",[CreatedOn]"; vn = vn + "," + vl; msg = msg + ",[CreatedOn]=" + vl; vl = "1"; qry1 = qry1 + ",[IsActive]"; vn = vn + "," + vl; msg = msg + ",[IsActive]=" + vl; vl = "0"; qry1 = qry1 + ",[IsDeleted]"; vn = vn + "," + vl; msg = msg + ",[IsDeleted]=" + vl; vl = "0"; qry1 = qry1 + ",[IsSys]"; vn = vn + "," + vl; msg = msg + ",[IsSys]=" + vl;
            // Every comma in the trimmed match condition, including one inside the name value, is
            // turned into a backquote before it is passed on.
            SqlDataReader result = await Utils.I("CustomerAttachmentType", qry1.Substring(1), vn.Substring(1), msg.Substring(1), qry2.Substring(5).Replace(",", "`"));
            return DTO.CustomerAttachmentType(result);
        }
        #endregion

        #region CustomerAttachment
        /// <summary>
        /// Returns the stored attachment when the caller may edit it. Throws when the EntryID
        /// lookup gives no row or more than one, when SysRowVersion differs from the caller's copy
        /// (the record changed since it was read), or when the ownership check refuses the edit.
        /// </summary>
        public async static Task<CustomerAttachment> CustomerAttachmentCheckUpdate(CustomerAttachment oCustomerAttachment)
        {
            List<CustomerAttachment> lCustomerAttachment = await CustomerAttachment(oCustomerAttachment.EntryID);
            if ((lCustomerAttachment == null) || (lCustomerAttachment.Count != 1)) throw new Exception("Invalid record for update");
            CustomerAttachment o2CustomerAttachment = lCustomerAttachment[0];
            if (o2CustomerAttachment.SysRowVersion != oCustomerAttachment.SysRowVersion) throw new Exception("Record was changed by another user");
            // The ownership branch runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A user editing their own record skips it and gets the stored row back.
            if (oCustomerAttachment.UpdatedBy.HasValue && o2CustomerAttachment.CreatedBy.HasValue && o2CustomerAttachment.CreatedBy.Value != oCustomerAttachment.UpdatedBy.Value)
            {
                List<Config> oCC = await DTO.Config("Emp.CreatedBy=A.UserID and A.CompanyID=CompanyID and A.UserType in(0,1,2) and A.IsActive=1 and A.IsDeleted=0 and Emp.EntryID=" + oCustomerAttachment.UpdatedBy.Value.ToString());
                // Any Config row matching the updater returns the stored row at once, so the
                // security lookup and count query are skipped.
                if (oCC != null && oCC.Count > 0) return o2CustomerAttachment;
                List<UserData> userData = await DTO.UserData("EXEC dbo.Pr_1503_Security_Get @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@IsSingleRow=1,@UserType=1,@ProjectEntryID=" + o2CustomerAttachment.CreatedBy.Value.ToString() + ",@CompanyID=" + 1.ToString() + ",@DepartmentID=" + 1.ToString());
                // If the security procedure returns no row, or an inactive or deleted one, the
                // edit is allowed without running the count query.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(EntryID) c FROM CustomerAttachmentType WHERE IsActive=1 AND IsDeleted=0 AND UpdatedBy=" + oCustomerAttachment.UpdatedBy.Value.ToString() + " AND CreatedBy=" + o2CustomerAttachment.CreatedBy.Value.ToString() + " AND Employee=''", false, "", "");
                    // Throws when the count query returns no table or no rows, or a count of
                    // exactly "1". Any other count, 0 included, falls through and returns the
                    // stored row.
                    if ((dt == null || dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == "1"))
                    {
                        throw new Exception("Edit forbidden,  can't edit each other's data. Login with another user please!");
                    }
                }
            }
            return o2CustomerAttachment;
        }
        public async static Task<List<CustomerAttachment>> CustomerAttachment()
        {
            SqlDataReader reader = await Utils.V(Models.CustomerAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerAttachment(reader);
        }
        public async static Task<List<CustomerAttachment>> CustomerAttachment(int entryID)
        {
            // CustomerAttachmentCheckUpdate expects this list to hold exactly one row for an
            // existing EntryID.
            SqlDataReader reader = await Utils.V("SET NOCOUNT ON;SELECT " + "*" + " from CustomerAttachment WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerAttachment(reader);
        }
        public async static Task<List<CustomerAttachment>> CustomerAttachment(string cn, string val)
        {
            // cn must be empty or parse as an integer, and val must be empty or at most 250
            // characters; otherwise an exception is thrown before any query runs.
            int tryint; if (!(cn.ToLower() == "" || int.TryParse(cn, out tryint))) throw new Exception("Invalid Number.");
            if (!(val.ToLower() == "" || val.Length <= 250)) throw new Exception("Invalid string length");
            SqlDataReader reader = await Utils.V("SET NOCOUNT ON;SELECT " + "*" + " FROM CustomerAttachment" + " WHERE " + cn + "=" + Utils.SingleQuotesExceptNull(val));
            return DTO.CustomerAttachment(reader);
        }
        public async static Task<List<CustomerAttachment>> CustomerAttachment(string filter, int pageNumber, int rowspPage)
        {
            SqlDataReader reader = await Utils.V(Models.CustomerAttachment.ALL(filter, pageNumber, rowspPage));
            return DTO.CustomerAttachment(reader);
        }
        public async static Task<List<CustomerAttachment>> CustomerAttachment(string filter, int pageNumber, int rowspPage, string orderBy)
        {
            // orderBy is appended verbatim after the ALL query, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.CustomerAttachment.ALL(filter, pageNumber, rowspPage) + orderBy);
            return DTO.CustomerAttachment(reader);
        }
        public async static Task<List<CustomerAttachment>> CustomerAttachment(string filter, string orderBy, int draw, int pageNumber, int rowspPage)
        {
            // Sorts descending by the given column, then by EntryID. A null orderBy becomes an
            // empty bracketed name, and each ']' is doubled so the name stays inside its brackets.
            // The draw number comes after '--', so SQL reads it as a comment and the query result
            // does not change.
            SqlDataReader reader = await Utils.V(Models.CustomerAttachment.ALL(filter, pageNumber, rowspPage) + " ORDER BY [" + (orderBy ?? "").Replace("]", "]]") + "]  DESC, EntryID DESC--" + draw.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerAttachment(reader);
        }
        #endregion
    }
}
