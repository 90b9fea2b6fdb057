/*
 * Reads, edits and deletes BankAccountBalance rows for the shared CRUD partial class. Each read
 * overload builds a text from fixed pieces and caller input, hands it to V, and turns the result
 * into a list with DTO.BankAccountBalance. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost and then VALIDATE_BEFORE_EDIT. VALIDATE_BEFORE_EDIT reloads the
 * stored row by EntryID, compares SysRowVersion and may check cross-user rights, so both methods
 * throw before any write when the row is missing or stale. Edit sends only the columns whose
 * formatted values differ from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
//--------------------------------------------------

using static ErpWeb.Services.MyCode.Utils;

//--------------------------------------------------

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //--------------------------------------------------

        public static async Task<List<BankAccountBalance>> BankAccountBalance()
        {//Select and Filter
            // The catch only rethrows with a bare throw, so exceptions reach the caller unchanged
            // and keep their stack trace; the same pattern repeats in every method below.
            try
            {
                // This is the unfiltered read: an empty search text with the default page number
                // and page size from Utils.
                return DTO.BankAccountBalance(await V(ErpWeb.Services.Models.BankAccountBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<BankAccountBalance>> BankAccountBalance(int nEntryID)
        {
            try
            {
                // The id is formatted with the invariant culture so the appended number never
                // carries group separators or culture-specific digits.
                return DTO.BankAccountBalance(await V(global::A.OTWB.B(2539755) + nEntryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<BankAccountBalance>> BankAccountBalance(string nCustomerBankAccountFK, string dtTransDate)
        {
            try
            {
                // Each argument must either equal, once lower-cased, the marker string from
                // global::A.OTWB.B(1525) or parse as its type. Otherwise the method throws before
                // V is reached.
                if (nCustomerBankAccountFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(nCustomerBankAccountFK, out int rr))
                {
                    throw new Exception(global::A.OTWB.B(1495302));
                }
                // DateTime.TryParse uses the current culture, so whether a date text passes
                // depends on the server's culture settings.
                if (dtTransDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dtTransDate, out DateTime dt))
                {
                    throw new Exception(global::A.OTWB.B(1779992));
                }
                // The texts are appended exactly as the caller gave them, not as the parsed
                // values. int.TryParse accepts surrounding whitespace, so a key of " 5" passes the
                // check and the space also goes into the text.
                return DTO.BankAccountBalance(await V(global::A.OTWB.B(2539832) + nCustomerBankAccountFK + global::A.OTWB.B(1499595) + dtTransDate));
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<BankAccountBalance>> BankAccountBalance(string SearchText, string FilterColumn, int FilterValue, int RecordLimit, int PageNumber)
        {
            // This check sits outside the try block, so an unknown column raises ArgumentException
            // naming FilterColumn and V is never called.
            if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
            try
            {
                // The filter column and value are appended after the paged ALL text. FilterValue
                // is an int, so it is formatted invariantly.
                return DTO.BankAccountBalance(await V(ErpWeb.Services.Models.BankAccountBalance.ALL(SearchText, PageNumber, RecordLimit) + global::A.OTWB.B(1493668) + FilterColumn + global::A.OTWB.B(1493675) + FilterValue.ToString(CultureInfo.InvariantCulture)));
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<BankAccountBalance>> BankAccountBalance(string SearchText, int RecordLimit, int PageNumber)
        {
            try
            {
                // ALL takes the page number before the page size, while this method's parameters
                // list RecordLimit first, so the arguments are swapped on purpose here.
                return DTO.BankAccountBalance(await V(ErpWeb.Services.Models.BankAccountBalance.ALL(SearchText, PageNumber, RecordLimit)));
            }
            catch
            {
                throw;
            }
        }


        //--------------------------------------------------

        public static async Task<List<BankAccountBalance>> Edit(BankAccountBalance C)
        {
            try
            {
                // Business validation runs first, so a rejected object never triggers the database
                // read in VALIDATE_BEFORE_EDIT.
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

                // sSQL collects the assignments for changed columns and tSQL holds the key
                // condition. In each pair below, sOld holds the incoming C value and sLive the
                // stored D value.
                string sSQL = "", tSQL = "", sOld = "", sLive = "";

                // D is the stored row. This call also throws on a missing or stale row, or on a
                // denied cross-user edit.
                BankAccountBalance D = await VALIDATE_BEFORE_EDIT(C);

                // EntryID goes only into the key condition and is never compared or sent as a
                // changed column.
                sOld = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);    //1 EntryID
                tSQL += global::A.OTWB.B(1492638) + sOld;

                sOld = Utils.valNull(C.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true); //2 CustomerBankAccountFK
                sLive = Utils.valNull(D.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
                // A column is added only when the formatted incoming and stored values differ. The
                // compared text is the same text that gets written.
                if (sOld != sLive) sSQL += global::A.OTWB.B(1494491) + sOld;

                sOld = Utils.valNull(Utils.ToDateString(C.TransDate)); //3 TransDate
                sLive = Utils.valNull(Utils.ToDateString(D.TransDate));
                if (sOld != sLive) sSQL += global::A.OTWB.B(1499653) + sOld;

                // A null balance becomes an empty string before valNull, so two nulls produce
                // equal text and the column is skipped.
                sOld = Utils.valNull(C.DrTotalBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);    //4 DrTotalBankBalance
                sLive = Utils.valNull(D.DrTotalBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(2539243) + sOld;

                sOld = Utils.valNull(C.CrTotalBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);    //5 CrTotalBankBalance
                sLive = Utils.valNull(D.CrTotalBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(2539331) + sOld;

                sOld = Utils.valNull(C.DrAvailBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);    //6 DrAvailBankBalance
                sLive = Utils.valNull(D.DrAvailBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(2539419) + sOld;

                sOld = Utils.valNull(C.Notes);    //7 Notes
                sLive = Utils.valNull(D.Notes);
                if (sOld != sLive) sSQL += global::A.OTWB.B(1493964) + sOld;

                // Nullable ToString gives an empty string when there is no value, so a missing
                // UpdatedBy on both sides compares equal.
                sOld = Utils.valNull(C.UpdatedBy.ToString(), true); //8 UpdatedBy
                sLive = Utils.valNull(D.UpdatedBy.ToString(), true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(1492412) + sOld;

                // Dates are compared through ToDateString, so values that differ only below that
                // format's precision count as unchanged.
                sOld = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); //9 UpdatedOn
                sLive = Utils.valNull(Utils.ToDateString(D.UpdatedOn));
                if (sOld != sLive) sSQL += global::A.OTWB.B(1492464) + sOld;

                sOld = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); //10 IsDeleted
                sLive = Utils.valNull(D.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(1492516) + sOld;

                sOld = Utils.valNull(C.CrAvailBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);    //11 CrAvailBankBalance
                sLive = Utils.valNull(D.CrAvailBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(2539507) + sOld;

                sOld = Utils.valNull(C.DrSystemBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);   //12 DrSystemBalance
                sLive = Utils.valNull(D.DrSystemBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(2539589) + sOld;

                sOld = Utils.valNull(C.CrSystemBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);   //13 CrSystemBalance
                sLive = Utils.valNull(D.CrSystemBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                if (sOld != sLive) sSQL += global::A.OTWB.B(2539665) + sOld;


                // When nothing differs, the method writes nothing and returns null rather than an
                // empty list, so callers must handle null.
                if (sSQL == "") return null;

                // Substring(2) and Substring(5) cut the first two and five characters. This
                // assumes sSQL and tSQL each start with a prefix of exactly that length. Replace
                // then swaps one separator form for another inside the key condition.
                return DTO.BankAccountBalance(await K(global::A.OTWB.B(2539706), sSQL.Substring(2), tSQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            }
            catch
            {
                throw;
            }
        }

        //--------------------------------------------------
        //---------
        private static async Task<BankAccountBalance> VALIDATE_BEFORE_EDIT(BankAccountBalance C)
        {
            // The stored row is reloaded through the single-row read overload by EntryID.
            List<BankAccountBalance> D = await BankAccountBalance(C.EntryID);
            // Anything other than exactly one row, including a null list, throws.
            if (D == null || D.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            BankAccountBalance E = D[0];
            // A SysRowVersion that differs from the caller's copy means the row changed since it
            // was read, so the method throws.
            if (E.SysRowVersion != C.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Rights checks run only when both UpdatedBy and CreatedBy are set and differ.
            // Same-user edits, or rows missing either value, go straight to the return.
            if (C.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != C.UpdatedBy.Value)
            {//Different Users
                List<Config> chSOD = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updating user ends the check early and allows the
                // change.
                if (chSOD != null && chSOD.Count > 0) return E;

                List<UserData> udmat = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + E.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The branch query runs only if the creator's UserData row exists, is active and
                // is not deleted. A missing or inactive creator lets the change through.
                if (udmat != null && udmat.Count > 0 && udmat[0].IsActive && !udmat[0].IsDeleted)
                {//Employee is Active
                    DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + E.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The method throws when the query yields no table, no rows, or a first cell
                    // equal to the string from global::A.OTWB.B(1534).
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return E;
        }

        //--------------------------------------------------

        //---------

        public static async Task<int> Delete(BankAccountBalance C)
        {
            string tSQL = "";

            try
            {
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
                // This runs the same existence, version and rights checks as Edit, before anything
                // is deleted.
                BankAccountBalance D = await VALIDATE_BEFORE_EDIT(C);

                string XX = C.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(XX))
                {
                    XX = global::A.OTWB.B(1525);
                }
                tSQL += global::A.OTWB.B(1492638) + XX;

                // The key condition is trimmed and rewritten the same way as in Edit, and the int
                // from M is returned to the caller.
                return await M(global::A.OTWB.B(2539706), tSQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            }
            catch
            {
                throw;
            }
        }
    }
}
