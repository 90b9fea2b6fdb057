/*
 * Reads BillingServicePaymentInstruction rows by concatenating SQL text and passing it to Utils.V,
 * with DTO.BillingServicePaymentInstruction mapping the reader to a list. The overload that takes
 * an entry is the gatekeeper for changes. It re-reads the row by EntryID, throws on a wrong row
 * count or a SysRowVersion mismatch, and applies the same Config, UserData and [User] checks when
 * the updater is not the creator. The other overloads read everything, one id, six validated
 * search values, a page, a sorted page or an extra filter. Each one checks the caller's text or
 * requires numeric types before concatenating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Resources;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Data.SqlClient;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not Entry, once every check passes; an exception means the
        /// caller must not proceed with the change.
        /// </summary>
        public static async Task<BillingServicePaymentInstruction> BillingServicePaymentInstruction(BillingServicePaymentInstruction Entry)
        {
            List<BillingServicePaymentInstruction> List = await BillingServicePaymentInstruction(Entry.EntryID);
            if (List == null || List.Count != 1)
                throw new Exception(OTWB.B(1492669));

            BillingServicePaymentInstruction T = List[0];

            if (T.SysRowVersion != Entry.SysRowVersion)
                throw new Exception(OTWB.B(1492740));


            // These checks run only when both ids are set and differ. The supervisor query runs
            // only when no Config row matches and the first UserData record is active and not
            // deleted.
            if (Entry.UpdatedBy.HasValue && T.CreatedBy.HasValue && T.CreatedBy.Value != Entry.UpdatedBy.Value)
            {
                List<Config> ListConfig = await DTO.Config(OTWB.B(14533) + Entry.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (ListConfig == null || ListConfig.Count == 0)
                {
                    List<UserData> ListUserData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + T.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (ListUserData != null && ListUserData.Count > 0 && ListUserData[0].IsActive && !ListUserData[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync(OTWB.B(1492892) + Entry.UpdatedBy.Value.ToString() + OTWB.B(2226) + T.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // A null table, no rows, or a first cell equal to OTWB.B(1534) all lead to
                        // a refusal.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == OTWB.B(1534))
                            throw new Exception(OTWB.B(1492988));
                        DT = null;
                    }
                }
            }


            return T;
        }
        public static async Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstruction()
        {
            SqlDataReader S = await Utils.V(ErpWeb.Services.Models.BillingServicePaymentInstruction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.BillingServicePaymentInstruction(S));
        }
        public static async Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstruction(int EntryID)
        {
            SqlDataReader S = await Utils.V(OTWB.B(2028924) + EntryID.ToString(CultureInfo.InvariantCulture));
            return (DTO.BillingServicePaymentInstruction(S));

        }
        /// <summary>
        /// Each of the six arguments must be non-null and either match OTWB.B(1525) after
        /// lowercasing or parse as an int; FromDate must parse as a DateTime instead. Only then are
        /// they concatenated unquoted between the OTWB.B fragments.
        /// </summary>
        public static async Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstruction(string PaymentName, string PaymentMethod, string IsActive, string IsDeleted, string FromDate, string CreatedBy)
        {
            {
                int I;
                DateTime D;
                if (PaymentName.ToLower() != OTWB.B(1525) && !int.TryParse(PaymentName, out I))
                    throw new Exception(OTWB.B(2025041));
                if (PaymentMethod.ToLower() != OTWB.B(1525) && !int.TryParse(PaymentMethod, out I))
                    throw new Exception(OTWB.B(2029029));
                if (IsActive.ToLower() != OTWB.B(1525) && !int.TryParse(IsActive, out I))
                    throw new Exception(OTWB.B(2025213));
                if (IsDeleted.ToLower() != OTWB.B(1525) && !int.TryParse(IsDeleted, out I))
                    throw new Exception(OTWB.B(2025306));
                if (FromDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(FromDate, out D))
                    throw new Exception(OTWB.B(2025403));
                if (CreatedBy.ToLower() != OTWB.B(1525) && !int.TryParse(CreatedBy, out I))
                    throw new Exception(OTWB.B(2029132));
            }
            SqlDataReader S = await Utils.V(OTWB.B(2029229) + PaymentName + OTWB.B(2029383) + PaymentMethod + OTWB.B(2025802) + IsActive + OTWB.B(2025885) + IsDeleted + OTWB.B(2024210) + FromDate + OTWB.B(2029468) + CreatedBy + OTWB.B(1508159));
            return (DTO.BillingServicePaymentInstruction(S));
        }
        public static async Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstruction3(string req, int pageIndex, int PageSize)
        {
            SqlDataReader S = await Utils.V(ErpWeb.Services.Models.BillingServicePaymentInstruction.ALL(req, pageIndex, PageSize));
            return (DTO.BillingServicePaymentInstruction(S));
        }
        public static async Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstruction2(string req, string orderByField, int sortOrder, int pageIndex, int PageSize)
        {
            // A null or empty sort field skips the check. Otherwise only letters, digits,
            // underscore, dot, square brackets, whitespace and commas are allowed, so
            // "[PaymentName], EntryID" passes and any text containing a quote throws.
            if (!string.IsNullOrEmpty(orderByField) && !Regex.IsMatch(orderByField, @"^[A-Za-z0-9_\.\[\]\s,]*$"))
                throw new Exception("Invalid sort field.");
            SqlDataReader S = await Utils.V(ErpWeb.Services.Models.BillingServicePaymentInstruction.ALL(req, pageIndex, PageSize) + OTWB.B(1493668) + orderByField + OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture));
            return (DTO.BillingServicePaymentInstruction(S));
        }
        public static async Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstruction(string req, int pageIndex, int PageSize, string extraSql)
        {
            // The extra text must pass IsFilterCondition, and it is appended straight after ALL's
            // output with no separator.
            if (!IsFilterCondition(extraSql)) throw new Exception("Invalid filter");
            SqlDataReader S = await Utils.V(ErpWeb.Services.Models.BillingServicePaymentInstruction.ALL(req, pageIndex, PageSize) + extraSql);
            return (DTO.BillingServicePaymentInstruction(S));
        }
    }
}
