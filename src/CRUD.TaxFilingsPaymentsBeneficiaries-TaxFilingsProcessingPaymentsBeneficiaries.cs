/*
 * Updates, deletes and reads TaxFilingsPaymentsBeneficiaries rows inside the partial CRUD class,
 * and declares a TaxFilingsProcessingPaymentsBeneficiaries method that throws on every call.
 * Update and delete both call the private Get first. Get reloads the row by EntryID, requires
 * exactly one match with an equal SysRowVersion, and checks permission when the editor is not the
 * creator. Update then compares each field of the incoming and stored rows as formatted text and
 * sends only the bracketed col = value pairs that differ. The read overloads either build a select
 * directly or append checked text to the paged query from TaxFilingsPaymentsBeneficiaries.ALL.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without calling K when nothing differs. EntryID forms the key text and is
        /// never compared, and CreatedBy and CreatedOn are never sent.
        /// </summary>
        public async static Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries(TaxFilingsPaymentsBeneficiaries TaxFilingsPaymentsBeneficiaries)
        {
            string sTmp = "";
            string sValue = "";
            string val = "";
            string valNew = "";
            // Get throws on a missing, duplicated or stale row, so nothing below runs in those
            // cases.
            TaxFilingsPaymentsBeneficiaries TaxFilingsPaymentsBeneficiariesOld = await Get(TaxFilingsPaymentsBeneficiaries);
            val = Utils.valNull(TaxFilingsPaymentsBeneficiaries.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sValue = sValue + " and [EntryID] = " + val;
            val = Utils.valNull(TaxFilingsPaymentsBeneficiaries.TaxFilingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(TaxFilingsPaymentsBeneficiariesOld.TaxFilingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew) sTmp = sTmp + ", [TaxFilingPaymentsFK] = " + val;
            val = Utils.valNull(TaxFilingsPaymentsBeneficiaries.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(TaxFilingsPaymentsBeneficiariesOld.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew) sTmp = sTmp + ", [Beneficiary] = " + val;
            val = Utils.valNull(TaxFilingsPaymentsBeneficiaries.Amount.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(TaxFilingsPaymentsBeneficiariesOld.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew) sTmp = sTmp + ", [Amount] = " + val;
            val = Utils.valNull(TaxFilingsPaymentsBeneficiaries.UpdatedBy.ToString(), true);
            valNew = Utils.valNull(TaxFilingsPaymentsBeneficiariesOld.UpdatedBy.ToString(), true);
            if (val != valNew) sTmp = sTmp + ", [UpdatedBy] = " + val;
            val = Utils.valNull(Utils.ToDateString(TaxFilingsPaymentsBeneficiaries.UpdatedOn));
            valNew = Utils.valNull(Utils.ToDateString(TaxFilingsPaymentsBeneficiariesOld.UpdatedOn));
            if (val != valNew) sTmp = sTmp + ", [UpdatedOn] = " + val;
            val = Utils.valNull(TaxFilingsPaymentsBeneficiaries.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(TaxFilingsPaymentsBeneficiariesOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew) sTmp = sTmp + ", [IsDeleted] = " + val;
            if (sTmp != "")
            {
                // Substring(5) removes the leading " and " from the key text, giving for example
                // "[EntryID] = 7". Substring(2) removes the first ", " from the SET list.
                return DTO.TaxFilingsPaymentsBeneficiaries(await Utils.K("TaxFilingsPaymentsBeneficiaries", sTmp.Substring(2), sValue.Substring(5).Replace(" , ", " and ")));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the same row and permission checks in Get as update does, then passes "[EntryID] =
        /// n" to M after the leading " and " is stripped.
        /// </summary>
        public async static Task<int> TaxFilingsPaymentsBeneficiaries_SetDelete(TaxFilingsPaymentsBeneficiaries TaxFilingsPaymentsBeneficiaries)
        {
            string sValue = "";
            string sEntryID = "";
            TaxFilingsPaymentsBeneficiaries TaxFilingsPaymentsBeneficiariesOld = await Get(TaxFilingsPaymentsBeneficiaries);
            sEntryID = TaxFilingsPaymentsBeneficiaries.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID))
            {
                sEntryID = "0";
            }
            sValue = sValue + " and [EntryID] = " + sEntryID;
            return await Utils.M("TaxFilingsPaymentsBeneficiaries", sValue.Substring(5).Replace(" , ", " and "));
        }

        /// <summary>
        /// Returns the stored row that update uses as its baseline. Throws a concurrency error when
        /// the key lookup does not give exactly one row, or when SysRowVersion differs from the
        /// caller's copy.
        /// </summary>
        private async static Task<TaxFilingsPaymentsBeneficiaries> Get(TaxFilingsPaymentsBeneficiaries TaxFilingsPaymentsBeneficiaries)
        {
            List<TaxFilingsPaymentsBeneficiaries> TaxFilingsPaymentsBeneficiariesData = await CRUD.TaxFilingsPaymentsBeneficiaries(TaxFilingsPaymentsBeneficiaries.EntryID);
            if (TaxFilingsPaymentsBeneficiariesData == null || TaxFilingsPaymentsBeneficiariesData.Count != 1) throw new Exception("Concurrency error - TaxFilingsPaymentsBeneficiaries.");
            TaxFilingsPaymentsBeneficiaries TaxFilingsPaymentsBeneficiariesOld = TaxFilingsPaymentsBeneficiariesData[0];
            if (TaxFilingsPaymentsBeneficiariesOld.SysRowVersion != TaxFilingsPaymentsBeneficiaries.SysRowVersion) { throw new Exception("Concurrency error - TaxFilingsPaymentsBeneficiaries."); }
            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (TaxFilingsPaymentsBeneficiaries.UpdatedBy.HasValue && TaxFilingsPaymentsBeneficiariesOld.CreatedBy.HasValue && TaxFilingsPaymentsBeneficiariesOld.CreatedBy.Value != TaxFilingsPaymentsBeneficiaries.UpdatedBy.Value)
            {
                // Queries ViewPermissionedRecords for the session user and session, with FormID
                // set to the creator's ID and access type and level both 1. The session values
                // default to "0", and the session ID goes through SingleQuotesExceptNull.
                List<UserData> UserDataSecurityTmp = await DTO.UserData("SELECT * FROM [ViewPermissionedRecords] WHERE [UserEntryID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND [SessionID] = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " AND [FormID] = " + TaxFilingsPaymentsBeneficiariesOld.CreatedBy.Value + " AND [csAccessType] = " + 1 + " AND [csAccessLevel] = " + 1);
                if (UserDataSecurityTmp != null && UserDataSecurityTmp.Count > 0 && UserDataSecurityTmp[0].IsActive && !UserDataSecurityTmp[0].IsDeleted)
                {
                    // Runs only when such an active, undeleted row exists: fnCanAccess(editor,
                    // creator, null) must return 1, otherwise the update is refused. When no such
                    // row is found, the stored row is returned without this test.
                    DataTable dtSecurityTmp = await Utils.GetDTAsync("SELECT [dbo].[fnCanAccess](" + TaxFilingsPaymentsBeneficiaries.UpdatedBy.Value + ", " + TaxFilingsPaymentsBeneficiariesOld.CreatedBy.Value + ", null)", false, "", "");
                    if (dtSecurityTmp == null || dtSecurityTmp.Rows.Count == 0 || dtSecurityTmp.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("You are attempting to update a record that was made by another user that you do not supervise");
                    }
                    dtSecurityTmp = null;
                }
                UserDataSecurityTmp = null;
            }
            return TaxFilingsPaymentsBeneficiariesOld;
        }

        public async static Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries()
        {
            return DTO.TaxFilingsPaymentsBeneficiaries(await Utils.V(ErpWeb.Services.Models.TaxFilingsPaymentsBeneficiaries.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Selects directly by bracketed EntryID, formatted with the invariant culture.
        /// </summary>
        public async static Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries(int EntryID)
        {
            return DTO.TaxFilingsPaymentsBeneficiaries(await Utils.V(" SELECT * FROM [TaxFilingsPaymentsBeneficiaries] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture) + ""));
        }

        /// <summary>
        /// Both the WHERE text and the ORDER BY text must pass IsFilterCondition before they are
        /// spliced into the select.
        /// </summary>
        public async static Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries_WEB(string _w, string _o)
        {
            if (!IsFilterCondition(_w)) throw new Exception("Invalid filter");
            if (!IsFilterCondition(_o)) throw new Exception("Invalid filter");
            return DTO.TaxFilingsPaymentsBeneficiaries(await Utils.V(" SELECT * FROM [TaxFilingsPaymentsBeneficiaries] WHERE " + _w + " order by " + _o));
        }
        public async static Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries_WEB(string _w, int _p, int _tr)
        {
            return DTO.TaxFilingsPaymentsBeneficiaries(await Utils.V(ErpWeb.Services.Models.TaxFilingsPaymentsBeneficiaries.ALL(_w, _p, _tr)));
        }
        /// <summary>
        /// Appends " and " plus _aw, and leaves out the row whose EntryID equals _eid.
        /// </summary>
        public async static Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries_WEB(string _w, string _aw, int _eid, int _p, int _tr)
        {
            if (!IsFilterCondition(_aw)) throw new Exception("Invalid filter");
            return DTO.TaxFilingsPaymentsBeneficiaries(await Utils.V(ErpWeb.Services.Models.TaxFilingsPaymentsBeneficiaries.ALL(_w, _p, _tr) + " and " + _aw + " and EntryID <> " + _eid.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// After IsFilterCondition accepts _aw, it is appended after the ALL text with no
        /// separator.
        /// </summary>
        public async static Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries_WEB(string _w, int _p, int _tr, string _aw)
        {
            if (!IsFilterCondition(_aw)) throw new Exception("Invalid filter");
            return DTO.TaxFilingsPaymentsBeneficiaries(await Utils.V(ErpWeb.Services.Models.TaxFilingsPaymentsBeneficiaries.ALL(_w, _p, _tr) + _aw));
        }
        public async static Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries(TaxFilingsProcessingPaymentsBeneficiaries TaxFilingsProcessingPaymentsBeneficiaries)
        {
            throw new Exception("NOT YET..");
        }
    }
}
