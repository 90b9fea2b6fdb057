/*
 * Loads BillRePayment rows and writes BillService rows, building SQL fragments from text returned
 * by OTWB.B and passing them to Utils.V, Utils.I or Utils.K, with DTO mapping the readers.
 * Create_BillRePayment inserts nothing: it reloads a repayment by EntryID, checks the row count
 * and SysRowVersion, and runs cross-user checks. Create collects field lists for Utils.I. Edit
 * sends only changed fields to Utils.K after CheckBeforeChange, and Delete sends a single field to
 * Utils.K and returns the count of mapped rows.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<BillRePayment> Create_BillRePayment(BillRePayment RePayment)
        {
            // Exactly one row must come back for the given EntryID; otherwise an exception is
            // raised.
            List<BillRePayment> dtos = await BillRePayment(RePayment.EntryID);
            if (dtos == null || dtos.Count != 1) throw new Exception(OTWB.B(1492669));

            BillRePayment dto = dtos[0];            
            // A SysRowVersion mismatch means the row changed after the caller read it.
            if (dto.SysRowVersion != RePayment.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // Four tests return the stored row without further checks: a missing editor, a missing
            // creator, an editor who is the creator, or a non-empty Config lookup for the editor.
            // The tests run in that order, so the Config query runs only when the first three
            // fail.
            if (RePayment.UpdatedBy == null || dto.CreatedBy == null
                || dto.CreatedBy.Value == RePayment.UpdatedBy.Value ||
                ((await DTO.Config(OTWB.B(14533) + RePayment.UpdatedBy.Value.ToString() + OTWB.B(14705)))?.Count > 0))
                return dto;


            // Convert.ToInt32(true) is 1, so both trailing values in this query text are the
            // number 1.
            List<UserData> USER = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + dto.CreatedBy.Value.ToString() + OTWB.B(16452) + Convert.ToInt32(true) + OTWB.B(16477) + Convert.ToInt32(true));
            // Only an active, non-deleted user row triggers the second lookup; otherwise the
            // stored row is returned.
            if (USER != null && USER.Count > 0 && USER[0].IsActive && !USER[0].IsDeleted)
            {
                DataTable userTable = await Utils.GetDTAsync(OTWB.B(1492892) + RePayment.UpdatedBy.Value.ToString() + OTWB.B(2226) + dto.CreatedBy.Value.ToString() + OTWB.B(1492969));
                // Fails when the lookup yields no row or when the first cell equals the text from
                // OTWB.B(1534). Only row 0, column 0 is read.
                if (userTable == null || userTable.Rows.Count == 0 || userTable.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
            }
            return dto;
        }

        public static async System.Threading.Tasks.Task<List<BillRePayment>> BillRePayment()
        {
            // Default page of repayments, paged by Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.BillRePayment(await Utils.V(ErpWeb.Services.Models.BillRePayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        }

        public static async System.Threading.Tasks.Task<List<BillRePayment>> BillRePayment(int EntryID)
        {
            // The id is rendered with the invariant culture before it is appended to the query
            // text.
            return DTO.BillRePayment(await Utils.V(OTWB.B(2299876) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<BillRePayment>> BillRePayment(string WhereClause, string OrderBy)
        {
            // Each argument must equal OTWB.B(1525) after lowercasing or parse as an int. The
            // parsed value is discarded and the original text goes into the query; the out
            // variable id declared here is reused on the next line.
            if (WhereClause.ToLower() != OTWB.B(1525) && !Int32.TryParse(WhereClause, out int id)) throw new Exception(OTWB.B(2299989));
            if (OrderBy.ToLower() != OTWB.B(1525) && !Int32.TryParse(OrderBy, out id)) throw new Exception(OTWB.B(2296385));
            return DTO.BillRePayment(await Utils.V(OTWB.B(2300076) + WhereClause + OTWB.B(2296593) + OrderBy + OTWB.B(1508159)));
        }

        public static async System.Threading.Tasks.Task<List<BillRePayment>> BillRePayment(string WhereClause, int MaximumRows, int StartRowIndex)
        {
            // All three arguments go to ALL unchanged.
            return DTO.BillRePayment(await Utils.V(ErpWeb.Services.Models.BillRePayment.ALL(WhereClause, MaximumRows, StartRowIndex)));
        }


        public static async System.Threading.Tasks.Task<List<BillRePayment>> BillRePayment(string WhereClause, string OrderBy, int RowOffset, int MaximumRows, int StartRowIndex)
        {
            // Only OrderBy is checked with IsFilterCondition, and WhereClause goes into ALL as
            // given. RowOffset is appended as an invariant integer.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.BillRePayment(await Utils.V(ErpWeb.Services.Models.BillRePayment.ALL(WhereClause, MaximumRows, StartRowIndex) + OTWB.B(1493668) + OrderBy + OTWB.B(1493675) + RowOffset.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<BillRePayment>> BillRePayment(string WhereClause, int MaximumRows, int StartRowIndex, string OrderBy)
        {
            // OrderBy is appended immediately after the ALL text with no separator of its own.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.BillRePayment(await Utils.V(ErpWeb.Services.Models.BillRePayment.ALL(WhereClause, MaximumRows, StartRowIndex) + OrderBy));
        }


        public static async System.Threading.Tasks.Task<List<BillService>> Create(BillService business)
        {
            // Validation runs first, so an invalid entity never reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(business, Utils.CrudAction.Create);

            // For each field, ss gets one piece and filterReplace and sql another, while filter
            // gets a piece only for BillProviderFK and ServiceName. Every piece starts with a
            // separator that the Substring calls remove at the end.
            string ss = "", filter = "", value = "", filterReplace = "", sql = "";


            value = Utils.valNull(business.BillProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            filter += OTWB.B(2300201) + value;
            filterReplace += OTWB.B(2226) + value;
            ss += OTWB.B(2300246);
            sql += OTWB.B(2300279) + value;

            value = Utils.valNull(business.ServiceName);
            filter += OTWB.B(1988610) + value;
            filterReplace += OTWB.B(2226) + value;
            ss += OTWB.B(1988649);
            sql += OTWB.B(1988676) + value;

            // CreatedBy and CreatedOn go into every list except filter.
            value = Utils.valNull(business.CreatedBy.ToString(), true);
            filterReplace += OTWB.B(2226) + value;
            ss += OTWB.B(1492285);
            sql += OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(business.CreatedOn));
            filterReplace += OTWB.B(2226) + value;
            ss += OTWB.B(1492337);
            sql += OTWB.B(1492360) + value;

            // The last three fields use fixed OTWB.B text rather than entity values, so a new row
            // ignores the caller's UpdatedBy, UpdatedOn and IsDeleted.
            value = OTWB.B(1525);
            filterReplace += OTWB.B(2226) + value;
            ss += OTWB.B(1492389);
            sql += OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            filterReplace += OTWB.B(2226) + value;
            ss += OTWB.B(1492441);
            sql += OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            filterReplace += OTWB.B(2226) + value;
            ss += OTWB.B(1492493);
            sql += OTWB.B(1492516) + value;

            // Substring(2) and Substring(5) drop the leading separator of each list before the
            // call; filter then has one OTWB.B text replaced with another.
            return DTO.BillService(await Utils.I(OTWB.B(2300318), ss.Substring(2), filterReplace.Substring(2), sql.Substring(2), filter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }



        public static async System.Threading.Tasks.Task<List<BillService>> Edit(BillService business)
        {
            await BusinessLogic.ValidateBeforePost(business, Utils.CrudAction.Edit);

            string ss = "", filter = "", value = "", filterReplace = "";
            // CheckBeforeChange loads the stored row and applies the version and ownership checks
            // before any change is built.
            BillService businessOld = await CheckBeforeChange(business);

            // filter holds only the EntryID condition. CreatedBy and CreatedOn are never compared
            // here.
            filter += OTWB.B(1492638) + Utils.valNull(business.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            value = Utils.valNull(business.BillProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each field is appended to ss only when its rendered new value differs from the
            // rendered stored value.
            if (value != Utils.valNull(businessOld.BillProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) ss += OTWB.B(2300279) + value;

            value = Utils.valNull(business.ServiceName);
            if (value != Utils.valNull(businessOld.ServiceName)) ss += OTWB.B(1988676) + value;

            value = Utils.valNull(business.UpdatedBy.ToString(), true);
            if (value != Utils.valNull(businessOld.UpdatedBy.ToString(), true)) ss += OTWB.B(1492412) + value;

            value = Utils.valNull(Utils.ToDateString(business.UpdatedOn));
            if (value != Utils.valNull(Utils.ToDateString(businessOld.UpdatedOn))) ss += OTWB.B(1492464) + value;

            value = Utils.valNull(business.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != Utils.valNull(businessOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) ss += OTWB.B(1492516) + value;

            // No field differs, so the method returns null instead of an empty list.
            if (ss == "") return null;

            return DTO.BillService(await Utils.K(OTWB.B(2300318), ss.Substring(2), filter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }


        public static async System.Threading.Tasks.Task<int> Delete(BillService business)
        {
            string ss = "", filter = "";
            // Delete does not await BusinessLogic.ValidateBeforePost; CheckBeforeChange is its
            // only check.
            BillService businessOld = await CheckBeforeChange(business);

            filter += OTWB.B(1492638) + Utils.valNull(business.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // The only change piece sent is OTWB.B(1492516), the same text Edit appends for
            // IsDeleted.
            ss += OTWB.B(1492516);

            // The table text comes from OTWB.B(3127205), not the OTWB.B(2300318) used by Create
            // and Edit. The result is the number of rows DTO.BillService maps from the reader.
            return DTO.BillService(await Utils.K(OTWB.B(3127205), ss.Substring(2), filter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)))).Count;
        }
    }
}
