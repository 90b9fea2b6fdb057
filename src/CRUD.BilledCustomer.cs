/*
 * Handles BilledCustomer records: stale-data and permission checks, update, delete and several
 * read queries, with SQL text assembled from A.OTWB.B results. EditBilledCustomer and
 * DeleteBilledCustomer both call UpdateBilledCustomer first. That method reloads the row by
 * EntryID and compares SysRowVersion. When the updating user is not the creator, it runs Config,
 * UserData and GetDTAsync lookups, any of which can end in an exception. Edit then collects only
 * the fields whose rendered text differs from the stored row, and returns null when none differ.
 * The reads pass each Utils.V reader to DTO.BilledCustomer.
 */
using A;
using Microsoft.CSharp;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web.Security;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<System.Collections.Generic.List<BilledCustomer>> EditBilledCustomer(BilledCustomer bC)
        {
            await BusinessLogic.ValidateBeforePost(bC, CrudAction.Edit);
            
            string sUpdateProperties = "";
            string sOld = "";
            string sLogEntry = "";

            // UpdateBilledCustomer throws for a missing, stale or forbidden row, so no update text
            // is built in those cases. Its result supplies the stored values compared below.
            BilledCustomer oOld = await UpdateBilledCustomer(bC);



            // The EntryID goes only into sLogEntry, which becomes the third argument to Utils.K,
            // never into the changed-field list.
            sOld = valNull(bC.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sLogEntry += A.OTWB.B(1492638) + sOld;

            // sOld holds the incoming value from bC and sNew the stored one from oOld. When they
            // differ, bC's value is the one appended.
            sOld = valNull(bC.CustomerFK.ToString(), true);
            string sNew = valNull(oOld.CustomerFK.ToString(), true);
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1498208) + sOld;
            sOld = valNull(bC.BilledCustomerClassFK.ToString(), true);
            sNew = valNull(oOld.BilledCustomerClassFK.ToString(), true);
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1591595) + sOld;
            sOld = valNull(bC.BillGroupFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sNew = valNull(oOld.BillGroupFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1591714) + sOld;
            // Dates on both sides go through ToDateString before valNull, so they are compared in
            // the same rendering.
            sOld = valNull(ToDateString(bC.DateStarted));
            sNew = valNull(ToDateString(oOld.DateStarted));
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1494610) + sOld;
            sOld = valNull(ToDateString(bC.DateStopped));
            sNew = valNull(ToDateString(oOld.DateStopped));
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1494709) + sOld;
            sOld = valNull(bC.Notes);
            sNew = valNull(oOld.Notes);
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1493964) + sOld;
            sOld = valNull(bC.UpdatedBy.ToString(), true);
            sNew = valNull(oOld.UpdatedBy.ToString(), true);
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1492412) + sOld;
            sOld = valNull(ToDateString(bC.UpdatedOn));
            sNew = valNull(ToDateString(oOld.UpdatedOn));
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1492464) + sOld;
            sOld = valNull(bC.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sNew = valNull(oOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1492516) + sOld;

            
            sOld = valNull(bC.CustomerId);
            sNew = valNull(oOld.CustomerId);
            if (sOld != sNew) sUpdateProperties += A.OTWB.B(1860761) + sOld;

            // No field differed, so Utils.K is not called and the caller receives null. CreatedBy
            // and CreatedOn are never among the compared fields.
            if (sUpdateProperties == "") return null;

            // Substring(2) drops the first two characters of the changed-field text. Substring(5)
            // drops the first five characters of sLogEntry before the Replace.
            SqlDataReader SqlDR = await Utils.K(A.OTWB.B(2570046), sUpdateProperties.Substring(2), sLogEntry.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

            return DTO.BilledCustomer(SqlDR);
        }

        public static async Task<int> DeleteBilledCustomer(BilledCustomer bC)
        {
            await BusinessLogic.ValidateBeforePost(bC, CrudAction.Delete);

            string sUpdateProperties = "";

            // The stored row returned here is not used. The call is made only for the checks that
            // can throw.
            BilledCustomer oOld = await UpdateBilledCustomer(bC);
            string sOld = bC.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sOld)) sOld = A.OTWB.B(1525);
            
            sUpdateProperties += A.OTWB.B(1492638) + sOld;

            // The key text is trimmed and rewritten the same way as sLogEntry in
            // EditBilledCustomer.
            return await Utils.M(A.OTWB.B(2570046), sUpdateProperties.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        public static async Task<BilledCustomer> UpdateBilledCustomer(BilledCustomer bC)
        {

            
            // Exactly one row must come back for bC.EntryID. None, several or a null list all
            // throw.
            System.Collections.Generic.List<BilledCustomer> L = await BilledCustomer(bC.EntryID);

            
            if (L == null || L.Count != 1) throw new System.Exception(A.OTWB.B(1492669));
            else
            {
                BilledCustomer oOriginal = L[0];
                // A differing SysRowVersion means the stored row changed after bC was loaded, so
                // the operation stops here.
                if (oOriginal.SysRowVersion != bC.SysRowVersion) throw new System.Exception(A.OTWB.B(1492740));
                // Permission lookups run only when UpdatedBy and the stored CreatedBy are both set
                // and differ.
                if (bC.UpdatedBy.HasValue && oOriginal.CreatedBy.HasValue && oOriginal.CreatedBy.Value != bC.UpdatedBy.Value)
                {
                    System.Collections.Generic.List<Config> configs = await DTO.Config(A.OTWB.B(14533) + bC.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                    // Config rows for the updating user skip the other lookups. Only a null or
                    // empty result goes on to the UserData check.
                    if (configs == null || configs.Count == 0)
                    {
                        System.Collections.Generic.List<UserData> UserData = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + oOriginal.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                        // GetDTAsync is consulted only when the creator's UserData row is active
                        // and not deleted. Otherwise the stored row is returned without it.
                        if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                        {
                            System.Data.DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + bC.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + oOriginal.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                            // A null table, no rows, or a first cell equal to the A.OTWB.B(1534)
                            // text throws. Any other value lets the call continue.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                                throw new System.Exception(A.OTWB.B(1492988));
                            else dt = null;
                        }
                        UserData = null;
                    }
                    configs = null;
                }

            }
            // Returns the same row checked above, for the caller's field comparison.
            return L[0];
        }

        public static async Task<System.Collections.Generic.List<BilledCustomer>> AllBilledCustomer()
        {
            // Uses an empty search string with the Utils default page number and page size.
            SqlDataReader SqlDR = await Utils.V(ErpWeb.Services.Models.BilledCustomer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BilledCustomer(SqlDR);
        }

        public static async Task<System.Collections.Generic.List<BilledCustomer>> BilledCustomer(int iEntryID)
        {

            // The id is written in invariant format and appended to the fixed query text.
            SqlDataReader SqlDR = await Utils.V(A.OTWB.B(2570087) + iEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BilledCustomer(SqlDR);
        }

        public static async Task<System.Collections.Generic.List<BilledCustomer>> BilledCustomerByFilter(string sCustomerFK, string sBilledCustomerClassFK, string sBillGroupFK, string sDateStarted)
        {

            int iValue;
            // Each argument must either lower-case to the A.OTWB.B(1525) text or parse as an int.
            // sDateStarted must instead pass DateTime.TryParse, which reads it in the current
            // culture.
            if (sCustomerFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(sCustomerFK, out iValue)) { throw new System.Exception(A.OTWB.B(1562533)); }
            if (sBilledCustomerClassFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(sBilledCustomerClassFK, out iValue)) { throw new System.Exception(A.OTWB.B(2564771)); }
            if (sBillGroupFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(sBillGroupFK, out iValue)) { throw new System.Exception(A.OTWB.B(1592429)); }
            DateTime dValue;
            if (sDateStarted.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(sDateStarted, out dValue)) { throw new System.Exception(A.OTWB.B(1680327)); }

            // The strings are appended as received, not as their parsed values, so surrounding
            // whitespace that TryParse accepts stays in the query text.
            SqlDataReader SqlDR = await Utils.V(A.OTWB.B(2570202) + sCustomerFK + A.OTWB.B(2570323) + sBilledCustomerClassFK + A.OTWB.B(1772092) + sBillGroupFK + A.OTWB.B(1494544) + sDateStarted);
            return DTO.BilledCustomer(SqlDR);
        }

        public static async Task<System.Collections.Generic.List<BilledCustomer>> SearchBilledCustomer(string sSearch, int iPageSize, int iPageNumber)
        {
            // This method takes the page size before the page number, but ALL receives the number
            // first.
            SqlDataReader SqlDR = await Utils.V(ErpWeb.Services.Models.BilledCustomer.ALL(sSearch, iPageNumber, iPageSize));
            return DTO.BilledCustomer(SqlDR);
        }

        public static async Task<System.Collections.Generic.List<BilledCustomer>> CustomSearchBilledCustomer(string sSearch, string sCustomSearch, int iCustomValue, int iPageSize, int iPageNumber)
        {
            // sCustomSearch is placed between A.OTWB.B fragments only after IsFilterCondition
            // accepts it. iCustomValue is written in invariant format.
            if (!IsFilterCondition(sCustomSearch)) throw new Exception("Invalid filter");
            SqlDataReader SqlDR = await Utils.V(ErpWeb.Services.Models.BilledCustomer.ALL(sSearch, iPageNumber, iPageSize) + A.OTWB.B(1493668) + sCustomSearch + A.OTWB.B(1493675) + iCustomValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BilledCustomer(SqlDR);
        }
    }
}
