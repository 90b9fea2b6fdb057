/*
 * Read overloads and the pre-write check for attachment types, plus the insert for booking
 * payments. Text pieces from global::A.OTWB.B calls are joined with caller values. Update loads
 * the stored type by id and requires an equal SysRowVersion. When another user is updating, it
 * also applies a config bypass or a session and hierarchy test, and the U and D methods for
 * attachment types call it before they write. Create for payments builds column, value, assignment
 * and match strings in parallel and hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Services.Models.BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType()
        {
            // An unfiltered read with the default page number and page size.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Services.Models.BillBoardBookingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillBoardBookingAttachmentType(reader);
        }

        public static async Task<List<Services.Models.BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType(int entryID)
        {
            // The invariant int string follows a B fragment; Update depends on this overload to
            // reload one row by EntryID.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2551139) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillBoardBookingAttachmentType(reader);
        }

        public static async Task<List<Services.Models.BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType(string name)
        {
            // A name longer than 150 characters throws, unless it lower-cases to the text from
            // B(1525); the name is then wrapped by SingleQuotesExceptNull.
            if ((name.ToLower() != global::A.OTWB.B(1525) && name.Length > 150)) throw new Exception(global::A.OTWB.B(2551240));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2551404) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(name));
            return DTO.BillBoardBookingAttachmentType(reader);
        }

        public static async Task<List<Services.Models.BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Services.Models.BillBoardBookingAttachmentType.ALL(filter, page, pageSize));
            return DTO.BillBoardBookingAttachmentType(reader);
        }

        public static async Task<List<Services.Models.BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType(string filter, string orderBy, int rows, int page, int pageSize)
        {
            // orderBy must pass IsFilterCondition before it is placed between two B fragments,
            // followed by rows in invariant form.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Services.Models.BillBoardBookingAttachmentType.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + rows.ToString(CultureInfo.InvariantCulture));
            return DTO.BillBoardBookingAttachmentType(reader);
        }

        public static async Task<List<Services.Models.BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType(string filter, int page, int pageSize, string suffix)
        {
            // suffix is appended directly to the ALL text, so IsFilterCondition checks it first.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Services.Models.BillBoardBookingAttachmentType.ALL(filter, page, pageSize) + suffix);
            return DTO.BillBoardBookingAttachmentType(reader);
        }

        /// <summary>
        /// Writes nothing: it returns the stored row or throws, unlike
        /// Update(BillBoardBookingPayment), which does write.
        /// </summary>
        public static async Task<Services.Models.BillBoardBookingAttachmentType> Update(Services.Models.BillBoardBookingAttachmentType s)
        {
            List<Services.Models.BillBoardBookingAttachmentType> G = await BillBoardBookingAttachmentType(s.EntryID);
            Services.Models.BillBoardBookingAttachmentType E;
            // Zero or several rows for the id both throw, and a differing SysRowVersion throws
            // next, so a model read before another save cannot go through.
            if ((G == null || G.Count != 1)) throw new Exception(global::A.OTWB.B(1492669));
            E = G[0];
            if ((E.SysRowVersion != s.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            // The owner checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if ((s.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != s.UpdatedBy.Value))
            {
                // Any Config row returned for a key built from the updater's id ends the check
                // early and returns the stored row.
                List<Services.Models.Config> Eb = await Services.Models.DTO.Config(global::A.OTWB.B(14533) + s.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if ((Eb != null && Eb.Count > 0))
                {
                    return E;
                }

                // Joins the session user id, the session id (each with B(1525) as the second
                // argument to GetSessionValue) and the creator's id into the UserData query;
                // without an active, non-deleted result, the next test is skipped and the stored
                // row is returned.
                List<Services.Models.UserData> w = await Services.Models.DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + E.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if ((w != null && w.Count > 0 && w[0].IsActive && !w[0].IsDeleted))
                {
                    DataTable W = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + s.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + E.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    DataTable K = W;
                    // Throws when the second query gives no table or no rows, or when its first
                    // cell's text equals B(1534); any other value lets the update proceed.
                    if ((K == null || K.Rows.Count == 0 || K.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return E;
        }

        /// <summary>
        /// Each field's formatted value goes into values, its name piece into columns and its
        /// assignment piece into assignments; only BillBoardBookingFK, CurrencyFK and TransDate
        /// also go into where.
        /// </summary>
        public static async Task<List<BillBoardBookingPayment>> Create(BillBoardBookingPayment item)
        {
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string assignments = "";

            // The booking id is formatted with invariant culture so its text does not vary with
            // the server locale.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.BillBoardBookingFK.ToString(CultureInfo.InvariantCulture), true);
            where += global::A.OTWB.B(2550224) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2550277);
            assignments += global::A.OTWB.B(2550318) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1885811);
            assignments += global::A.OTWB.B(1885836) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.CurrencyFK.ToString(), true);
            where += global::A.OTWB.B(1852210) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1506533);
            assignments += global::A.OTWB.B(1506558) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.TransDate));
            where += global::A.OTWB.B(1499595) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1499630);
            assignments += global::A.OTWB.B(1499653) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.ValueDate));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1545783);
            assignments += global::A.OTWB.B(1545806) + value;

            // A null BankAccountFK reaches valNull as null through ?..
            value = ErpWeb.Services.MyCode.Utils.valNull(item.BankAccountFK?.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1493769);
            assignments += global::A.OTWB.B(1493800) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.PaymentRef);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1560111);
            assignments += global::A.OTWB.B(1560136) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.ReceiptRef);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2497271);
            assignments += global::A.OTWB.B(2497296) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.PaidBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2296033);
            assignments += global::A.OTWB.B(2296050) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments += global::A.OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments += global::A.OTWB.B(1492360) + value;

            // The last three columns take their values from B calls rather than from item.
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments += global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments += global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments += global::A.OTWB.B(1492516) + value;

            // Substring(2) cuts the first two characters of columns, values and assignments, and
            // Substring(5) cuts five from where. The first argument and the assignment pieces are
            // the same ones Update(BillBoardBookingPayment) and Delete use, so a column change
            // must be made in both files.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2551606), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.BillBoardBookingPayment(reader);
        }
    }
}
