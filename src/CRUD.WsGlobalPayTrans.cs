/*
 * Reads, queries, creates, edits and deletes WsGlobalPayTrans rows, mostly through the
 * SpWsGlobalPayTrans stored procedure. Entry points that take strings validate every argument
 * before concatenating it into an exec statement, and all reads end in DTO.WsGlobalPayTrans. Edit
 * and delete both call GetCheckedSqlVersion first. It reloads the row through the single-id
 * overload, compares SysRowVersion and applies the ownership rule, so the caller's object must
 * carry the version it was read with. EditWsGlobalPayTrans then sends only the fields that differ
 * from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsGlobalPayTrans>> WsGlobalPayTrans()
        {
            // Uses an empty sort with the default page number and page size.
            SqlDataReader r = await MyCode.Utils.V(global::ErpWeb.Services.Models.WsGlobalPayTrans.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsGlobalPayTrans(r);
        }

        public static async Task<List<WsGlobalPayTrans>> WsGlobalPayTrans(string Sort, int PageSize, int PageNo)
        {
            // ALL takes the page number first, as in the default call above, so the two arguments
            // are passed in the reverse of the signature's order.
            SqlDataReader r = await MyCode.Utils.V(global::ErpWeb.Services.Models.WsGlobalPayTrans.ALL(Sort, PageNo, PageSize));
            return DTO.WsGlobalPayTrans(r);
        }

        public static async Task<List<WsGlobalPayTrans>> Filter(string pAnd, string pOr, string Sort, int PageSize, int PageNo)
        {
            SqlDataReader r = await MyCode.Utils.V(global::ErpWeb.Services.Models.WsGlobalPayTrans.ALL(Sort, PageNo, PageSize));
            return DTO.WsGlobalPayTrans(r);
        }

        public static async Task<List<WsGlobalPayTrans>> WsGlobalPayTrans(int EntryID)
        {
            // The id is formatted invariantly and passed to SelectWsGlobalPayTrans;
            // GetCheckedSqlVersion expects exactly one row from this overload.
            SqlDataReader r = await MyCode.Utils.V("exec SelectWsGlobalPayTrans " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsGlobalPayTrans(r);
        }

        public static async Task<List<WsGlobalPayTrans>> QueryWsGlobalPayTrans(
            string WsGlobalPayMerchantFK,
            string PayingCustomerFK,
            string TransRef,
            string TransDate,
            string PaymentMethodFK)
        {
            // An argument equal to "null" in any case skips its check and is sent as that literal.
            // x and the discards only receive parse results; the caller's original strings are
            // what get sent.
            if (WsGlobalPayMerchantFK.ToLower() != "null" && !int.TryParse(WsGlobalPayMerchantFK, out int x))
            {
                throw new Exception("Field WsGlobalPayMerchantFK to be of Type Int");
            }

            if (PayingCustomerFK.ToLower() != "null" && !int.TryParse(PayingCustomerFK, out x))
            {
                throw new Exception("Field PayingCustomerFK to be of Type Int");
            }

            // TransRef may hold at most 50 characters.
            if (TransRef.ToLower() != "null" && TransRef.Length > 50)
            {
                throw new Exception("Field TransRef cannot be more than 50 Characters");
            }

            if (TransDate.ToLower() != "null" && !DateTime.TryParse(TransDate, out _))
            {
                throw new Exception("Field TransDate to be of Type Date");
            }

            if (PaymentMethodFK.ToLower() != "null" && !int.TryParse(PaymentMethodFK, out x))
            {
                throw new Exception("Field PaymentMethodFK to be of Type Int");
            }

            // The int fields go in unquoted, while TransRef and TransDate pass through
            // SingleQuotesExceptNull. With merchant "5", customer "NULL" and method "3", the call
            // reads @WsGlobalPayMerchantFK =5, @PayingCustomerFK =NULL and @PaymentMethodFK =3,
            // keeping the caller's spelling.
            SqlDataReader r = await MyCode.Utils.V(
            "exec SpWsGlobalPayTrans " +
            "@WsGlobalPayMerchantFK =" + WsGlobalPayMerchantFK + ",@PayingCustomerFK =" + PayingCustomerFK + ",@TransRef =" + MyCode.Utils.SingleQuotesExceptNull(TransRef) + ",@TransDate =" + MyCode.Utils.SingleQuotesExceptNull(TransDate) + ",@PaymentMethodFK =" + PaymentMethodFK + "");
            return DTO.WsGlobalPayTrans(r);
        }

        public static async Task<List<WsGlobalPayTrans>> NewWsGlobalPayTrans(
            string EntryID,
            string WsGlobalPayMerchantFK,
            string PayingCustomerFK,
            string TransRef,
            string TransAmount,
            string CurrencyFK,
            string TransDate,
            string PaymentMethodFK,
            string PaymentStatus,
            string LastStatusCheckDate,
            string UpdatedBy,
            string UpdatedOn,
            string IsDeleted,
            string SysRowVersion,
            string Narration,
            string PaymentStatusRef)
        {
            // An empty EntryID becomes "0" so that it passes the int check further down.
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "0";
            }
            // All required-field checks run before the type checks, so an empty field is reported
            // even when an earlier field is malformed.
            if (string.IsNullOrEmpty(WsGlobalPayMerchantFK))
            {
                throw new Exception("Required Field WsGlobalPayMerchantFK cannot be null");
            }
            if (string.IsNullOrEmpty(PayingCustomerFK))
            {
                throw new Exception("Required Field PayingCustomerFK cannot be null");
            }
            if (string.IsNullOrEmpty(TransRef))
            {
                throw new Exception("Required Field TransRef cannot be null");
            }
            if (string.IsNullOrEmpty(TransAmount))
            {
                throw new Exception("Required Field TransAmount cannot be null");
            }
            if (string.IsNullOrEmpty(CurrencyFK))
            {
                throw new Exception("Required Field CurrencyFK cannot be null");
            }
            if (string.IsNullOrEmpty(TransDate))
            {
                throw new Exception("Required Field TransDate cannot be null");
            }
            if (string.IsNullOrEmpty(PaymentMethodFK))
            {
                throw new Exception("Required Field PaymentMethodFK cannot be null");
            }
            if (string.IsNullOrEmpty(PaymentStatus))
            {
                throw new Exception("Required Field PaymentStatus cannot be null");
            }
            if (string.IsNullOrEmpty(LastStatusCheckDate))
            {
                throw new Exception("Required Field LastStatusCheckDate cannot be null");
            }
            if (string.IsNullOrEmpty(UpdatedBy))
            {
                throw new Exception("Required Field UpdatedBy cannot be null");
            }
            if (string.IsNullOrEmpty(UpdatedOn))
            {
                throw new Exception("Required Field UpdatedOn cannot be null");
            }
            if (string.IsNullOrEmpty(IsDeleted))
            {
                throw new Exception("Required Field IsDeleted cannot be null");
            }
            if (string.IsNullOrEmpty(SysRowVersion))
            {
                throw new Exception("Required Field SysRowVersion cannot be null");
            }
            if (!int.TryParse(EntryID, out int x))
            {
                throw new Exception("Field EntryID to be of Type Int");
            }

            if (!int.TryParse(WsGlobalPayMerchantFK, out x))
            {
                throw new Exception("Field WsGlobalPayMerchantFK to be of Type Int");
            }

            if (!int.TryParse(PayingCustomerFK, out x))
            {
                throw new Exception("Field PayingCustomerFK to be of Type Int");
            }

            if (TransRef.Length > 50)
            {
                throw new Exception("Field TransRef cannot be more than 50 Characters");
            }

            // xx keeps the parsed amount. It is parsed under the current culture but written with
            // the invariant one, so under a culture that uses a decimal comma, "12,5" is sent as
            // 12.5.
            if (!decimal.TryParse(TransAmount, out decimal xx))
            {
                throw new Exception("Field TransAmount to be of Type Money");
            }

            if (!int.TryParse(CurrencyFK, out x))
            {
                throw new Exception("Field CurrencyFK to be of Type Int");
            }

            if (!DateTime.TryParse(TransDate, out _))
            {
                throw new Exception("Field TransDate to be of Type Date");
            }

            if (!int.TryParse(PaymentMethodFK, out x))
            {
                throw new Exception("Field PaymentMethodFK to be of Type Int");
            }

            if (PaymentStatus.Length > 50)
            {
                throw new Exception("Field PaymentStatus cannot be more than 50 Characters");
            }

            if (!DateTime.TryParse(LastStatusCheckDate, out _))
            {
                throw new Exception("Field LastStatusCheckDate to be of Type Date");
            }

            if (!int.TryParse(UpdatedBy, out x))
            {
                throw new Exception("Field UpdatedBy to be of Type Int");
            }

            if (!DateTime.TryParse(UpdatedOn, out _))
            {
                throw new Exception("Field UpdatedOn to be of Type Date");
            }

            // IsDeleted accepts true or false, or any integer in invariant format such as "1" or
            // "0", and is later sent unquoted exactly as typed.
            if (!bool.TryParse(IsDeleted, out bool xb) && !int.TryParse(IsDeleted, NumberStyles.Integer, CultureInfo.InvariantCulture, out x))
            {
                throw new Exception("Field IsDeleted to be of Type Bit");
            }
            // Narration and PaymentStatusRef are optional and are length-checked only when
            // supplied, at 1000 and 100 characters.
            if (!string.IsNullOrEmpty(Narration) && Narration.Length > 1000)
            {
                throw new Exception("Field Narration cannot be more than 1000 Characters");
            }

            if (!string.IsNullOrEmpty(PaymentStatusRef) && PaymentStatusRef.Length > 100)
            {
                throw new Exception("Field PaymentStatusRef cannot be more than 100 Characters");
            }

            // Strings and dates keep the caller's text and pass through SingleQuotesExceptNull.
            // The int fields go in unquoted, and the amount is the reformatted xx rather than the
            // raw input.
            SqlDataReader r = await MyCode.Utils.V(
            "exec SpWsGlobalPayTrans " +
            "@WsGlobalPayMerchantFK =" + WsGlobalPayMerchantFK + ",@PayingCustomerFK =" + PayingCustomerFK + ",@TransRef =" + MyCode.Utils.SingleQuotesExceptNull(TransRef) + ",@TransAmount =" + xx.ToString(CultureInfo.InvariantCulture) + ",@CurrencyFK =" + CurrencyFK + ",@TransDate =" + MyCode.Utils.SingleQuotesExceptNull(TransDate) + ",@PaymentMethodFK =" + PaymentMethodFK + ",@PaymentStatus =" + MyCode.Utils.SingleQuotesExceptNull(PaymentStatus) + ",@LastStatusCheckDate =" + MyCode.Utils.SingleQuotesExceptNull(LastStatusCheckDate) + ",@UpdatedBy =" + UpdatedBy + ",@UpdatedOn =" + MyCode.Utils.SingleQuotesExceptNull(UpdatedOn) + ",@IsDeleted =" + IsDeleted + ",@Narration =" + MyCode.Utils.SingleQuotesExceptNull(Narration) + ",@PaymentStatusRef =" + MyCode.Utils.SingleQuotesExceptNull(PaymentStatusRef) + "");
            return DTO.WsGlobalPayTrans(r);
        }

        public static async Task<List<WsGlobalPayTrans>> EditWsGlobalPayTrans(WsGlobalPayTrans TCargus)
        {
            // Validation and then GetCheckedSqlVersion run before any field is compared, so a
            // stale row or a refused edit throws without sending anything.
            await BusinessLogic.ValidateBeforePost(TCargus, MyCode.Utils.CrudAction.Edit);

            // qry collects changed fields as |Name|value pairs and q holds the key clause; vC is
            // the caller's value and vNC the stored one.
            string qry = "";
            string q = "";
            string vC = "";
            string vNC = "";

            WsGlobalPayTrans TSqlVersion = await GetCheckedSqlVersion(TCargus);

            // The key clause starts with " AND " so that Substring(5) later leaves just "EntryID =
            // " plus the id.
            vC = MyCode.Utils.valNull(TCargus.EntryID.ToString(CultureInfo.InvariantCulture), true);
            q += " AND EntryID = " + vC;

            // Each field is turned into text the same way on both sides: numbers through the
            // invariant culture, dates through ToDateString. Equal values therefore compare equal
            // as strings, and only a field that differs is appended.
            vC = MyCode.Utils.valNull(TCargus.WsGlobalPayMerchantFK.ToString(CultureInfo.InvariantCulture), true);
            vNC = MyCode.Utils.valNull(TSqlVersion.WsGlobalPayMerchantFK.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vNC)
            {
                qry += "|" + "WsGlobalPayMerchantFK|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.PayingCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            vNC = MyCode.Utils.valNull(TSqlVersion.PayingCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vNC)
            {
                qry += "|" + "PayingCustomerFK|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.TransRef);
            vNC = MyCode.Utils.valNull(TSqlVersion.TransRef);
            if (vC != vNC)
            {
                qry += "|" + "TransRef|" + vC;
            }

            // For example, a stored TransAmount of 10 edited to 12.5 appends "|TransAmount|"
            // followed by valNull's form of 12.5.
            vC = MyCode.Utils.valNull(TCargus.TransAmount.ToString(CultureInfo.InvariantCulture), true);
            vNC = MyCode.Utils.valNull(TSqlVersion.TransAmount.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vNC)
            {
                qry += "|" + "TransAmount|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.CurrencyFK.ToString(CultureInfo.InvariantCulture), true);
            vNC = MyCode.Utils.valNull(TSqlVersion.CurrencyFK.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vNC)
            {
                qry += "|" + "CurrencyFK|" + vC;
            }

            vC = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TCargus.TransDate));
            vNC = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TSqlVersion.TransDate));
            if (vC != vNC)
            {
                qry += "|" + "TransDate|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.PaymentMethodFK.ToString(), true);
            vNC = MyCode.Utils.valNull(TSqlVersion.PaymentMethodFK.ToString(), true);
            if (vC != vNC)
            {
                qry += "|" + "PaymentMethodFK|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.PaymentStatus);
            vNC = MyCode.Utils.valNull(TSqlVersion.PaymentStatus);
            if (vC != vNC)
            {
                qry += "|" + "PaymentStatus|" + vC;
            }

            vC = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TCargus.LastStatusCheckDate));
            vNC = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TSqlVersion.LastStatusCheckDate));
            if (vC != vNC)
            {
                qry += "|" + "LastStatusCheckDate|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.UpdatedBy.ToString(), true);
            vNC = MyCode.Utils.valNull(TSqlVersion.UpdatedBy.ToString(), true);
            if (vC != vNC)
            {
                qry += "|" + "UpdatedBy|" + vC;
            }

            vC = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TCargus.UpdatedOn));
            vNC = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TSqlVersion.UpdatedOn));
            if (vC != vNC)
            {
                qry += "|" + "UpdatedOn|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vNC = MyCode.Utils.valNull(TSqlVersion.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vNC)
            {
                qry += "|" + "IsDeleted|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.Narration);
            vNC = MyCode.Utils.valNull(TSqlVersion.Narration);
            if (vC != vNC)
            {
                qry += "|" + "Narration|" + vC;
            }

            vC = MyCode.Utils.valNull(TCargus.PaymentStatusRef);
            vNC = MyCode.Utils.valNull(TSqlVersion.PaymentStatusRef);
            if (vC != vNC)
            {
                qry += "|" + "PaymentStatusRef|" + vC;
            }

            // When nothing differs, the method returns null rather than a list and makes no call,
            // so callers must handle a null result.
            if (qry == "")
            {
                return null;
            }

            // Substring(1) drops the leading pipe, so two changes give
            // "TransRef|…|PaymentStatus|…"; q loses its leading " AND ".
            SqlDataReader r = await MyCode.Utils.K(
                "SpWsGlobalPayTrans", qry.Substring(1), q.Substring(5).Replace("@SysRowVersion =", "@McSysRowVersion ="));
            return DTO.WsGlobalPayTrans(r);
        }

        public static async Task<int> DeleteWsGlobalPayTrans(WsGlobalPayTrans Wc)
        {
            // GetCheckedSqlVersion is awaited only for its checks: a version mismatch or a refused
            // ownership check throws before the delete.
            await BusinessLogic.ValidateBeforePost(Wc, MyCode.Utils.CrudAction.Delete);

            string q = "";
            string vC = "";

            WsGlobalPayTrans TSqlVersion = await GetCheckedSqlVersion(Wc);

            vC = Wc.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vC))
            {
                vC = "null";
            }

            q += " AND EntryID = " + vC;

            // With id 42, Substring(5) leaves "EntryID = 42" for Utils.M along with the procedure
            // name.
            return await MyCode.Utils.M(
            "SpWsGlobalPayTrans", q.Substring(5).Replace("@SysRowVersion =", "@McSysRowVersion ="));
        }

        private static async Task<WsGlobalPayTrans> GetCheckedSqlVersion(WsGlobalPayTrans Wc)
        {
            // Zero rows and several rows for the id both throw.
            List<WsGlobalPayTrans> rows = await WsGlobalPayTrans(Wc.EntryID);
            if (rows == null || rows.Count != 1)
            {
                throw new Exception("");
            }

            WsGlobalPayTrans TSqlVersion = rows[0];
            // A different SysRowVersion means another save happened after the caller read the row.
            if (TSqlVersion.SysRowVersion != Wc.SysRowVersion)
            {
                throw new Exception("");
            }

            // The ownership rule applies only when editor and creator are both known and differ;
            // otherwise the stored row is returned straight away.
            if (Wc.UpdatedBy.HasValue && TSqlVersion.CreatedBy.HasValue && TSqlVersion.CreatedBy.Value != Wc.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + Wc.UpdatedBy.Value.ToString() + "");
                // Any config row for the editor clears them without the user and rights lookups.
                if (config != null && config.Count > 0)
                {
                    return TSqlVersion;
                }

                List<UserData> users = await DTO.UserData("" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "" + TSqlVersion.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // Rights are looked up only for an active, undeleted creator; a missing or
                // inactive creator lets the change through.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("" + Wc.UpdatedBy.Value.ToString() + "" + TSqlVersion.CreatedBy.Value.ToString() + "", false, "", "");
                    // The change is refused when the rights table is null, has no rows, or has an
                    // empty first cell.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }

            // Returns the stored copy so that EditWsGlobalPayTrans can compare each field against
            // it.
            return TSqlVersion;
        }
    }
}
