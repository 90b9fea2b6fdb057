/*
 * Inserts MdaCustomer rows, checks and logs changes to Mda rows, and reads Mda lists by id, name
 * or page. UPC builds its column, value, assignment and condition strings side by side and trims
 * their leading separators before the call to I. UPU relies on UPD to load the stored Mda first.
 * UPD throws on a missing row, a row-version mismatch or a refused edit of another user's record.
 * Only after that does UPU pass the log text to M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {




        /// <summary>
        /// Only CustomerName goes into the condition s_field2. Every other field goes into the
        /// column, value and assignment lists only.
        /// </summary>
        public static async Task<List<MdaCustomer>> UPC(MdaCustomer m)
        {
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Create);
            string s_field1 = "";
            string s_field2 = "";

            string s_field4 = "";
            string s_field5 = "";
            string s_value;
            s_value = valNull(m.CustomerName);
            s_field1 += ", CustomerName";
            s_field2 += " AND CustomerName=" + s_value;
            s_field4 += ", " + s_value;
            s_field5 += ", CustomerName=" + s_value;

            s_field1 += ", CustomerFK";

            s_value = valNull(m.CustomerFK.ToString(), true);
            s_field4 += ", " + s_value;
            s_field5 += ", CustomerFK=" + s_value;

            s_field1 += ", CreatedBy";
            s_value = valNull(m.CreatedBy.ToString(), true);
            s_field4 += ", " + s_value;
            s_field5 += ", CreatedBy=" + s_value;


            s_field1 += ", CreatedOn";
            s_value = valNull(Utils.ToDateString(m.CreatedOn));
            s_field4 += ", " + s_value;
            s_field5 += ", CreatedOn=" + s_value;



            // A new row gets NULL for UpdatedBy and UpdatedOn and SysRowVersion 1, whatever the
            // submitted object holds.
            s_field1 += ", UpdatedBy";
            s_value = "NULL";
            s_field4 += ", " + s_value;
            s_field5 += ", UpdatedBy=" + s_value;

            s_field1 += ", UpdatedOn";
            s_value = "NULL";
            s_field4 += ", " + s_value;
            s_field5 += ", UpdatedOn=" + s_value;

            s_field1 += ", SysRowVersion";
            s_value = "1";
            s_field4 += ", " + s_value;
            s_field5 += ", SysRowVersion=" + s_value;


            // Substring(2) trims the leading ', ' from the three lists, and Substring(5) the
            // leading ' AND ' from the condition. Every backtick in the condition becomes a single
            // quote.
            return DTO.MdaCustomer(
                await I(
                    "MdaCustomer",
                    s_field1.Substring(2),
                    s_field4.Substring(2),
                    s_field5.Substring(2),
                    s_field2.Substring(5).Replace("`", "'")
                )
            );
        }



        /// <summary>
        /// UPD runs before the log call, so any exception from it stops UPU before M is reached.
        /// Example: EntryID 7 builds '~HasSqlError=7', and Substring(1) drops the '~'. The value
        /// from M is returned unchanged.
        /// </summary>
        public static async Task<int> UPU(Mda m)
        {

            string s = "";
            string sError = "";

            await BusinessLogic.ValidateBeforePost(m, CrudAction.Delete);

            Mda d = await UPD(m);
            sError = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sError)) { sError = "NULL"; }
            s += "~HasSqlError=" + sError;


            var aid = await M("GEN_LogEntry", s.Substring(1).Replace("`", "'"));

            return aid;
        }



        /// <summary>
        /// Returns the stored Mda after the same sequence as GetForEdit. Exactly one row must exist
        /// for EntryID and the SysRowVersion values must match. For an edit by anyone other than
        /// the creator, the config and user lookups below must also pass.
        /// </summary>
        public static async Task<Mda> UPD(Mda m)
        {
            List<Mda> c = await Mda(m.EntryID);
            if (c == null || c.Count != 1)
            {
                throw new Exception("Record not found, data consistency error!");
            }
            Mda d = c[0];

            if (d.SysRowVersion != m.SysRowVersion) { throw new Exception("Record changed in back store!"); }


            if (m.UpdatedBy.HasValue && d.CreatedBy.HasValue && d.CreatedBy.Value != m.UpdatedBy.Value)
            {
                // Any config row for the updater whose ConfigName ends in
                // '.IsAllowToEditOthersData' allows the edit without further checks.
                var a = await DTO.Config("AND UserEntryID=" + m.UpdatedBy.Value.ToString() + " AND ConfigName like '%.IsAllowToEditOthersData'");

                if (a == null || a.Count == 0)
                {
                    var b = await DTO.UserData(
                        "EXEC @Sender='" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "@" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                        "', @Receiver='" + d.CreatedBy.Value.ToString() + "', @IsTextRequired=" + 1.ToString() +
                        ", @IsFailed=" + 1.ToString()
                    );
                    if (b != null && b.Count > 0 && b[0].IsActive && !b[0].IsDeleted)
                    {
                        // Only the first returned row is compared. The edit passes only when its
                        // Setting reads exactly '1'; no row at all refuses it.
                        var g = await Utils.GetDTAsync("Select Setting from Config Where ConfigName='Config.IsAllowToEditOthersData' AND UserEntryID IN (" + m.UpdatedBy.Value.ToString() + ", " + d.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (g == null || g.Rows.Count == 0 || g.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("Editing other's data is not allowed");
                        }
                        g = null;
                    }
                }
            }

            return d;
        }



        /// <summary>
        /// Reads one page using Utils.PageNumberDefault and Utils.PageSizeDefault, with no search
        /// text.
        /// </summary>
        public static async Task<List<Mda>> Mda()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.Mda.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Mda(dr);
        }


        public static async Task<List<Mda>> Mda(int EntryID)
        {
            SqlDataReader dr = await V("EXEC GEN_SelectMda " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Mda(dr);
        }

        public static async Task<List<Mda>> Mda(string CustomerName)
        {
            // Any name longer than 250 characters throws 'Parameter Error' before the query is
            // built.
            if (CustomerName.ToLower() != "NULL" && CustomerName.Length > 250)
            {
                throw new Exception("Parameter Error");
            }

            SqlDataReader dr = await V("EXEC MdaCustomer_SelectByCustomerName " + SingleQuotesExceptNull(CustomerName));
            return DTO.Mda(dr);
        }



        public static async Task<List<Mda>> Mda_SelectALL(string SearchText, int iPageStart1, int iPageEnd)
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.Mda.ALL(SearchText, iPageStart1, iPageEnd));
            return DTO.Mda(dr);
        }



        public static async Task<List<Mda>> Mda_SelectALL_ByField(string SearchText, string fieldName, int fieldValue, int iPageStart1, int iPageEnd)
        {
            // fieldName must pass IsColumnName before it is spliced in. The condition joins ALL's
            // text with ' and '.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await V(ErpWeb.Services.Models.Mda.ALL(SearchText, iPageStart1, iPageEnd) + " and " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Mda(dr);
        }

        public static async Task<List<Mda>> Mda_SelectALL_Where(string SearchText, int iPageStart1, int iPageEnd, string sWhere)
        {
            // sWhere must pass IsFilterCondition and is appended straight after ALL's text.
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.Mda.ALL(SearchText, iPageStart1, iPageEnd) + sWhere);
            return DTO.Mda(dr);
        }


    }
}
