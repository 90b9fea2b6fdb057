/*
 * Reads WsRmtUnLinkAccountHdr rows through several GetWsRmtUnLinkAccountHdr overloads and inserts,
 * updates and deletes WsRmtUnLinkAccountIn rows. Each method assembles query text, much of it from
 * values returned by OTWB.B, passes it to a Utils call, and maps the result with a DTO method; the
 * read and write results are disposed in a using block after mapping. Insert, update and delete
 * first run BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then
 * load the stored row through CRUD.WsRmtUnLinkAccountIn, whose row-version and permission checks
 * can stop the change before anything is sent.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    //Class structure for entities:
    //[Methods]: CUDs
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered listing that uses an empty filter and the Utils default page number and page
        /// size.
        /// </summary>
        public async static Task<List<WsRmtUnLinkAccountHdr>> GetWsRmtUnLinkAccountHdr()
        {
            using (var sdr = await Utils.V(WsRmtUnLinkAccountHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.WsRmtUnLinkAccountHdr(sdr);
            }
        }

        public async static Task<List<WsRmtUnLinkAccountHdr>> GetWsRmtUnLinkAccountHdr(int Year)
        {
            // Year is an int, so it is appended as plain digits formatted with the invariant
            // culture.
            using (var sdr = await Utils.V(global::A.OTWB.B(1939412) + Year.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return DTO.WsRmtUnLinkAccountHdr(sdr);
            }
        }

        public async static Task<List<WsRmtUnLinkAccountHdr>> GetWsRmtUnLinkAccountHdr(string PeriodMonth, string Year)
        {
            // PeriodMonth is lower-cased and compared with the value from OTWB.B(1525). Any other
            // value must parse as an int, or an exception is thrown before a query is built.
            if (PeriodMonth.ToLower() != global::A.OTWB.B(1525))
            {
                int pm;
                if (!int.TryParse(PeriodMonth, out pm))
                {
                    throw new Exception(global::A.OTWB.B(1918228));
                }
            }

            // Year is limited to 500 characters unless it matches that same OTWB.B(1525) value.
            // For example, a 501-character Year is refused.
            if (Year.ToLower() != global::A.OTWB.B(1525) && Year.Length > 500)
            {
                throw new Exception(global::A.OTWB.B(1918335));
            }

            // After the check above, PeriodMonth goes into the text as given, while Year is passed
            // through SingleQuotesExceptNull.
            using (var sdr = await Utils.V(global::A.OTWB.B(1939542) + PeriodMonth + global::A.OTWB.B(1917709) + Utils.SingleQuotesExceptNull(Year)))
            {
                return DTO.WsRmtUnLinkAccountHdr(sdr);
            }
        }

        /// <summary>
        /// Paged listing that passes the filter and page values straight to
        /// WsRmtUnLinkAccountHdr.ALL.
        /// </summary>
        public async static Task<List<WsRmtUnLinkAccountHdr>> GetWsRmtUnLinkAccountHdr(string filter, int pgNum, int maxRows)
        {
            using (var sdr = await Utils.V(WsRmtUnLinkAccountHdr.ALL(filter, pgNum, maxRows)))
            {
                return DTO.WsRmtUnLinkAccountHdr(sdr);
            }
        }

        /// <summary>
        /// Applies the same PeriodMonth check as the two-string overload. The month and the
        /// invariant-formatted year are then appended after the ALL text, each preceded by its own
        /// OTWB.B value.
        /// </summary>
        public async static Task<List<WsRmtUnLinkAccountHdr>> GetWsRmtUnLinkAccountHdr(string filter, string PeriodMonth, int Year, int pgNum, int maxRows)
        {
            if (PeriodMonth.ToLower() != global::A.OTWB.B(1525))
            {
                int pm;
                if (!int.TryParse(PeriodMonth, out pm))
                {
                    throw new Exception(global::A.OTWB.B(1918228));
                }
            }

            using (var sdr = await Utils.V(WsRmtUnLinkAccountHdr.ALL(filter, pgNum, maxRows) + global::A.OTWB.B(1493668) + PeriodMonth + global::A.OTWB.B(1493675) + Year.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return DTO.WsRmtUnLinkAccountHdr(sdr);
            }
        }

        public async static Task<List<WsRmtUnLinkAccountHdr>> GetWsRmtUnLinkAccountHdr(string filter, int pgNum, int maxRows, string LineFilter)
        {
            // LineFilter is appended directly after the ALL text, so it must pass
            // IsFilterCondition. Otherwise an Exception is thrown before any query runs.
            if (!IsFilterCondition(LineFilter)) throw new Exception("Invalid filter");
            using (var sdr = await Utils.V(WsRmtUnLinkAccountHdr.ALL(filter, pgNum, maxRows) + LineFilter))
            {
                return DTO.WsRmtUnLinkAccountHdr(sdr);
            }
        }

        //insert
        public async static Task<List<WsRmtUnLinkAccountIn>> InsertWsRmtUnLinkAccountIn(WsRmtUnLinkAccountIn recordToAdd)
        {
            // Shared validation for Create runs before anything is built; any exception from it
            // stops the insert.
            await BusinessLogic.ValidateBeforePost(recordToAdd, Utils.CrudAction.Create);

            // Per column, qfieldName receives the value after OTWB.B(2226), fieldName receives one
            // OTWB.B piece, and displayValue receives a piece plus the value. displayValue uses
            // the same OTWB.B values that UpdateWsRmtUnLinkAccountIn uses for its change list.
            // qfieldValue receives only the first two columns.
            string qfieldName = "";
            string qfieldValue = "";
            string fieldFilter = "";
            string fieldName = "";
            string displayValue = "";

            // The header key is numeric and formatted with the invariant culture. valNull gets
            // true for it and for CreatedBy.
            fieldFilter = Utils.valNull(recordToAdd.WsRmtUnLinkAccountHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            qfieldValue += global::A.OTWB.B(1939704) + fieldFilter;
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1939767);
            displayValue += global::A.OTWB.B(1939818) + fieldFilter;

            fieldFilter = Utils.valNull(recordToAdd.accountToken);
            qfieldValue += global::A.OTWB.B(1939875) + fieldFilter;
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1939916);
            displayValue += global::A.OTWB.B(1939945) + fieldFilter;

            // From DatePosted on, values are no longer added to qfieldValue, so only the header
            // key and accountToken are in the condition passed to Utils.I.
            fieldFilter = Utils.valNull(Utils.ToDateString(recordToAdd.DatePosted));
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1887260);
            displayValue += global::A.OTWB.B(1887285) + fieldFilter;

            fieldFilter = Utils.valNull(recordToAdd.CreatedBy.ToString(), true);
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1492285);
            displayValue += global::A.OTWB.B(1492308) + fieldFilter;

            fieldFilter = Utils.valNull(Utils.ToDateString(recordToAdd.CreatedOn));
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1492337);
            displayValue += global::A.OTWB.B(1492360) + fieldFilter;

            // The next three columns take fixed values, OTWB.B(1525) twice and then OTWB.B(1534),
            // whatever recordToAdd holds.
            fieldFilter = global::A.OTWB.B(1525);
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1492389);
            displayValue += global::A.OTWB.B(1492412) + fieldFilter;

            fieldFilter = global::A.OTWB.B(1525);
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1492441);
            displayValue += global::A.OTWB.B(1492464) + fieldFilter;

            fieldFilter = global::A.OTWB.B(1534);
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1492493);
            displayValue += global::A.OTWB.B(1492516) + fieldFilter;

            fieldFilter = Utils.valNull(recordToAdd.TransactionId);
            qfieldName += global::A.OTWB.B(2226) + fieldFilter;
            fieldName += global::A.OTWB.B(1918959);
            displayValue += global::A.OTWB.B(1918990) + fieldFilter;

            // The leading separators are stripped with Substring(2) and Substring(5). Every
            // OTWB.B(1492606) value in the condition is replaced by the OTWB.B(1492621) value
            // before the call.
            using (var sdr = await Utils.I(global::A.OTWB.B(1939980), fieldName.Substring(2), qfieldName.Substring(2), displayValue.Substring(2), qfieldValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.WsRmtUnLinkAccountIn(sdr);
            }
        }

        //update
        public async static Task<List<WsRmtUnLinkAccountIn>> UpdateWsRmtUnLinkAccountIn(WsRmtUnLinkAccountIn recordToUpdate)
        {
            // Validates for Edit first. The stored-row lookup below throws unless exactly one row
            // matches EntryID with the same SysRowVersion, and it can also throw on its permission
            // checks.
            await BusinessLogic.ValidateBeforePost(recordToUpdate, Utils.CrudAction.Edit);

            string fieldName = "";
            string qfieldValue = "";
            string fieldFilter = "";
            string fieldFilter2 = "";

            // rec1 is the stored row that each field of recordToUpdate is compared against.
            var rec0 = await CRUD.WsRmtUnLinkAccountIn(recordToUpdate);
            var rec1 = rec0;
            rec0 = null;

            // EntryID alone forms the condition that selects the row to change.
            fieldFilter = Utils.valNull(recordToUpdate.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            qfieldValue += global::A.OTWB.B(1492638) + fieldFilter;

            // Each field is rendered the same way on both sides and added to fieldName only when
            // the text differs, so unchanged columns are left out. For example, if only
            // accountToken changed, fieldName holds just that one entry.
            fieldFilter = Utils.valNull(recordToUpdate.WsRmtUnLinkAccountHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fieldFilter2 = Utils.valNull(rec1.WsRmtUnLinkAccountHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (fieldFilter != fieldFilter2) fieldName += global::A.OTWB.B(1939818) + fieldFilter;

            fieldFilter = Utils.valNull(recordToUpdate.accountToken);
            fieldFilter2 = Utils.valNull(rec1.accountToken);
            if (fieldFilter != fieldFilter2) fieldName += global::A.OTWB.B(1939945) + fieldFilter;

            fieldFilter = Utils.valNull(Utils.ToDateString(recordToUpdate.DatePosted));
            fieldFilter2 = Utils.valNull(Utils.ToDateString(rec1.DatePosted));
            if (fieldFilter != fieldFilter2) fieldName += global::A.OTWB.B(1887285) + fieldFilter;

            // Of the audit fields, only UpdatedBy, UpdatedOn and IsDeleted are compared. CreatedBy
            // and CreatedOn are never part of the update.
            fieldFilter = Utils.valNull(recordToUpdate.UpdatedBy.ToString(), true);
            fieldFilter2 = Utils.valNull(rec1.UpdatedBy.ToString(), true);
            if (fieldFilter != fieldFilter2) fieldName += global::A.OTWB.B(1492412) + fieldFilter;

            fieldFilter = Utils.valNull(Utils.ToDateString(recordToUpdate.UpdatedOn));
            fieldFilter2 = Utils.valNull(Utils.ToDateString(rec1.UpdatedOn));
            if (fieldFilter != fieldFilter2) fieldName += global::A.OTWB.B(1492464) + fieldFilter;

            fieldFilter = Utils.valNull(recordToUpdate.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fieldFilter2 = Utils.valNull(rec1.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (fieldFilter != fieldFilter2) fieldName += global::A.OTWB.B(1492516) + fieldFilter;

            fieldFilter = Utils.valNull(recordToUpdate.TransactionId);
            fieldFilter2 = Utils.valNull(rec1.TransactionId);
            if (fieldFilter != fieldFilter2) fieldName += global::A.OTWB.B(1918990) + fieldFilter;

            // When no field differs, nothing is sent and null is returned instead of a list, so
            // callers must handle a null result.
            if (fieldName == "")
            {
                return null;
            }

            // Utils.K receives the table value, the change list without its leading separator, and
            // the EntryID condition after the same replacement that insert uses.
            using (var sdr = await Utils.K(global::A.OTWB.B(1939980), fieldName.Substring(2), qfieldValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.WsRmtUnLinkAccountIn(sdr);
            }
        }

        //delete
        public async static Task<int> DeleteWsRmtUnLinkAccountIn(WsRmtUnLinkAccountIn recordToDelete)
        {
            // Validates for Delete, then loads the stored row. That call throws if the row is
            // missing, its version changed, or permission is refused.
            await BusinessLogic.ValidateBeforePost(recordToDelete, Utils.CrudAction.Delete);

            string fieldValue = "";
            string qfieldValue = "";

            var rec0 = await CRUD.WsRmtUnLinkAccountIn(recordToDelete);
            var rec1 = rec0;
            rec0 = null;

            fieldValue = recordToDelete.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fieldValue))
            {
                fieldValue = global::A.OTWB.B(1525);
            }

            // The condition targets the row by EntryID only, and the int returned by Utils.M is
            // passed back as is.
            qfieldValue += global::A.OTWB.B(1492638) + fieldValue;

            var ret0 = await Utils.M(global::A.OTWB.B(1939980), qfieldValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return ret0;
        }
    }
}
