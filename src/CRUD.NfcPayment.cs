/*
 * Updates and deletes NfcPayment rows behind the CheckOldData gate, and offers several NfcPayment
 * lookups. Each write awaits BusinessLogic.ValidateBeforePost and then CheckOldData. CheckOldData
 * requires exactly one stored row with a matching SysRowVersion and can throw after the company
 * checks. Update then compares each formatted new value with the stored one and sends only the
 * changed assignments through K. Delete sends an EntryID condition through M. Each async call is
 * started, awaited and then read through Result. Because the task has already finished by then,
 * this gives the same value as awaiting it directly.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Mail;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NfcPayment>> Update(NfcPayment NewData)
        {
            // Validation with the Edit action must finish before the stored row is loaded.
            var v = BusinessLogic.ValidateBeforePost(NewData, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            await v;
            string SQL;
            string SQLC;
            string kav;
            string b1;

            NfcPayment OldData;
            // The stored row returned here is the baseline for every comparison below.
            // CheckOldData throws on a missing row, a version mismatch or a failed company check.
            var o = CheckOldData(NewData);
            await o;
            OldData = o.Result;

            SQL = "";
            SQLC = "";
            kav = "";
            b1 = "";

            // SQLC holds only the EntryID condition, so the update targets a single row.
            kav = valNull(NewData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLC = SQLC + global::A.OTWB.B(1492638) + kav;
            kav = valNull(NewData.Amount.ToString(CultureInfo.InvariantCulture), true);
            b1 = valNull(OldData.Amount.ToString(CultureInfo.InvariantCulture), true);
            // For example, if Amount goes from 10 to 12, the valNull texts differ, so the
            // OTWB.B(1501474) fragment plus the new value is appended. An unchanged amount adds
            // nothing.
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1501474) + kav;
            kav = valNull(NewData.PayingCardFK.ToString(CultureInfo.InvariantCulture), true);
            b1 = valNull(OldData.PayingCardFK.ToString(CultureInfo.InvariantCulture), true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(2183551) + kav;
            kav = valNull(NewData.ReceivingCardFK.ToString(CultureInfo.InvariantCulture), true);
            b1 = valNull(OldData.ReceivingCardFK.ToString(CultureInfo.InvariantCulture), true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(2183773) + kav;
            kav = valNull(NewData.UserDeviceFK.ToString(), true);
            b1 = valNull(OldData.UserDeviceFK.ToString(), true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1616352) + kav;
            kav = valNull(NewData.TransDate.ToDateString());
            b1 = valNull(OldData.TransDate.ToDateString());
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1499653) + kav;
            kav = valNull(NewData.Ref);
            b1 = valNull(OldData.Ref);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1582620) + kav;
            kav = valNull(NewData.EncryptedCardPIN);
            b1 = valNull(OldData.EncryptedCardPIN);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(2183623) + kav;
            kav = valNull(NewData.GoogleStreetName);
            b1 = valNull(OldData.GoogleStreetName);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1530046) + kav;
            // A null Lat, Lng or Fee on either side becomes an empty string before formatting, so
            // null to null counts as no change.
            kav = valNull(NewData.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            b1 = valNull(OldData.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1498695) + kav;
            kav = valNull(NewData.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            b1 = valNull(OldData.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1498723) + kav;
            kav = valNull(NewData.Fee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            b1 = valNull(OldData.Fee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(2183881) + kav;
            // CreatedBy, CreatedOn, HostName and IsActive are not compared, so this method never
            // writes them.
            kav = valNull(NewData.UpdatedBy.ToString(), true);
            b1 = valNull(OldData.UpdatedBy.ToString(), true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1492412) + kav;
            kav = valNull(NewData.UpdatedOn.ToDateString());
            b1 = valNull(OldData.UpdatedOn.ToDateString());
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1492464) + kav;
            kav = valNull(NewData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            b1 = valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1492516) + kav;
            kav = valNull(NewData.Notes);
            b1 = valNull(OldData.Notes);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(1493964) + kav;
            kav = valNull(NewData.NfcCollectionFK.ToString(), true);
            b1 = valNull(OldData.NfcCollectionFK.ToString(), true);
            if (kav != b1) SQL = SQL + global::A.OTWB.B(2763287) + kav;

            // With no differing column, this returns null rather than an empty list, and K is not
            // called.
            if (SQL == "")
            {
                return null;
            }

            // These remove the leading separator of the first assignment and of the EntryID
            // condition before both go to K.
            SQL = SQL.Substring(2);
            SQLC = SQLC.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621));

            SqlDataReader dr;
            var k = K(global::A.OTWB.B(2763328), SQL, SQLC);
            await k;
            dr = k.Result;

            return DTO.NfcPayment(dr);

        }


        public static async Task<int> Delete(NfcPayment NewData)
        {
            var v = BusinessLogic.ValidateBeforePost(NewData, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            await v;
            string SQL;
            string SQLC;

            NfcPayment OldData;
            // Delete runs the same existence, version and company checks as Update, so it can
            // throw before anything is removed.
            var o = CheckOldData(NewData);
            await o;
            OldData = o.Result;

            SQL = "";
            SQLC = "";

            SQLC = NewData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SQLC))
            {
                SQLC = global::A.OTWB.B(1525);
            }
            // SQLC is the invariant text of the int EntryID, so the condition always carries its
            // digits.
            SQL = SQL + global::A.OTWB.B(1492638) + SQLC;
            var m = M(global::A.OTWB.B(2763328), SQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            await m;

            return m.Result;
        }

        /// <summary>
        /// Loads the stored payment by EntryID and throws unless exactly one row comes back. It
        /// also throws when SysRowVersion differs from the caller's copy. When the updater differs
        /// from the creator, a matching config row ends the checks early. Otherwise, an active
        /// session user in the creator's company must have a usable company link, or this throws.
        /// It returns the stored row.
        /// </summary>
        private static async Task<NfcPayment> CheckOldData(NfcPayment NewData)
        {
            List<NfcPayment> OldList;
            var o = NfcPayment(NewData.EntryID);
            await o;
            OldList = o.Result;

            if (OldList == null || OldList.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            NfcPayment OldData = OldList[0];

            if (OldData.SysRowVersion != NewData.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            // The company checks apply only when both UpdatedBy and the stored CreatedBy have
            // values and those values differ.
            if (NewData.UpdatedBy.HasValue && OldData.CreatedBy.HasValue && OldData.CreatedBy.Value != NewData.UpdatedBy.Value)
            {
                List<Config> ConfigList;
                var c = DTO.Config(global::A.OTWB.B(14533) + NewData.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                await c;
                ConfigList = c.Result;

                // Any config row found for UpdatedBy returns the stored row at once and skips the
                // session and link checks.
                if (ConfigList != null && ConfigList.Count > 0)
                {
                    return OldData;
                }

                List<UserData> UserList;
                // The session user id and session id come from the session, with the OTWB.B(1525)
                // text as the default. They are combined with the stored CreatedBy and the literal
                // 1 values.
                var u = DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldData.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                await u;
                UserList = u.Result;

                // If no active, non-deleted session user is found, nothing throws and the stored
                // row is returned below.
                if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                {
                    DataTable dt;
                    var t = GetDTAsync(global::A.OTWB.B(1492892) + NewData.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldData.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    await t;
                    dt = t.Result;

                    // An empty result, or a first cell equal to the OTWB.B(1534) text, throws. Any
                    // other first value lets the write go ahead.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return OldData;
        }

        public static async Task<List<NfcPayment>> NfcPayment()
        {
            SqlDataReader dr;
            // An empty filter is used with the default page number and page size.
            var k = V(ErpWeb.Services.Models.NfcPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            await k;
            dr = k.Result;

            return DTO.NfcPayment(dr);
        }

        public static async Task<List<NfcPayment>> NfcPayment(int EntryID)
        {
            SqlDataReader dr;
            // The id is formatted with the invariant culture, so it goes into the SQL as plain
            // digits.
            var k = V(global::A.OTWB.B(2763361) + EntryID.ToString(CultureInfo.InvariantCulture));
            await k;
            dr = k.Result;

            return DTO.NfcPayment(dr);
        }

        public static async Task<List<NfcPayment>> NfcPayment(string FirstFK, string SecondFK, string TransDate)
        {
            int number;
            DateTime date;

            // Each argument must either equal, in lower case, the OTWB.B(1525) text or parse as an
            // int (or as a date for TransDate). The parsed values are discarded, and the original
            // strings are concatenated into the query. DateTime.TryParse reads the date using the
            // current culture.
            if (FirstFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FirstFK, out number))
            {
                throw new Exception(global::A.OTWB.B(2184046));
            }
            if (SecondFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SecondFK, out number))
            {
                throw new Exception(global::A.OTWB.B(2763422));
            }
            if (TransDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(TransDate, out date))
            {
                throw new Exception(global::A.OTWB.B(1779992));
            }

            SqlDataReader dr;
            var k = V(global::A.OTWB.B(2763513) + FirstFK + global::A.OTWB.B(2763205) + SecondFK + global::A.OTWB.B(1499595) + TransDate);
            await k;
            dr = k.Result;

            return DTO.NfcPayment(dr);
        }

        public static async Task<List<NfcPayment>> NfcPayment(string Where, int PageNo, int PageSize)
        {
            SqlDataReader dr;
            // Where, PageNo and PageSize go to NfcPayment.ALL unchanged, and no check is applied
            // here.
            var k = V(ErpWeb.Services.Models.NfcPayment.ALL(Where, PageNo, PageSize));
            await k;
            dr = k.Result;

            return DTO.NfcPayment(dr);
        }

        public static async Task<List<NfcPayment>> NfcPayment(string Where, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // FieldName becomes a column name in the SQL, so IsColumnName must accept it before
            // the query is built. The int value is formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr;
            var k = V(ErpWeb.Services.Models.NfcPayment.ALL(Where, PageNo, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            await k;
            dr = k.Result;

            return DTO.NfcPayment(dr);
        }
    }
}
