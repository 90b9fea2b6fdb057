/*
 * Reads CacCompanyLien rows, checks whether a caller may change one, and edits or deletes it.
 * UPDATE holds the shared check: it reloads the row by EntryID, requires one match with an equal
 * SysRowVersion, and applies the creator/updater rule before returning the stored row. EDIT and
 * DELETE each await BusinessLogic.ValidateBeforePost first and then UPDATE, so a failed check
 * stops them before any write. EDIT compares each incoming field with the stored one and sends
 * only the changed ones to Utils.K. Query text throughout is built from A.OTWB.B results and
 * arguments.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
    public static async Task<List<CacCompanyLien>> CacCompanyLien(int ID)
    {
        // The id is written with the invariant culture after the A.OTWB.B(2083583) fragment.
        SqlDataReader R = await Utils.V(global::A.OTWB.B(2083583) + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
        return DTO.CacCompanyLien(R);
     }

     /// <summary>
     /// Each of the first three arguments is either the A.OTWB.B(1525) text after lowering or a
     /// value that must parse. The parsed values only validate the input, and the original strings
     /// are what get concatenated into the query.
     /// </summary>
     public static async Task<List<CacCompanyLien>> CacCompanyLien(string CompanyFK, string LienTypeFK, string StartDate, string Reserved)
     {
            // ToLower is called directly, so a null argument throws NullReferenceException before
            // the check runs.
            if (CompanyFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CompanyFK, out int Number))
            {
                throw new System.Exception(global::A.OTWB.B(2076384));
            }

            if (LienTypeFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(LienTypeFK, out Number))
            {
                throw new System.Exception(global::A.OTWB.B(2083652));
            }

            // DateTime.TryParse uses the current culture, and the accepted text is concatenated as
            // it was passed.
            if (StartDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(StartDate, out DateTime Date))
            { throw new System.Exception(global::A.OTWB.B(2083733)); }
            var R = await Utils.V(global::A.OTWB.B(2083824) + CompanyFK + global::A.OTWB.B(2083114) + LienTypeFK + global::A.OTWB.B(2083207) + StartDate);
            return DTO.CacCompanyLien(R);
     }
 
    //business rules for reading tblCacCompanyLien
    public static async Task<List<CacCompanyLien>> CacCompanyLien(string Filter, int PageNo, int PageSize)
    {
        // The SQL text from Models.CacCompanyLien.ALL for this filter and page is the whole query.
        var R = await Utils.V(ErpWeb.Services.Models.CacCompanyLien.ALL(Filter, PageNo, PageSize));
        return DTO.CacCompanyLien(R);
    }

    public static async Task<List<CacCompanyLien>> CacCompanyLien()
    {
        // Uses the Utils defaults, so only the default page is returned.
        var R = await Utils.V(ErpWeb.Services.Models.CacCompanyLien.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
        return DTO.CacCompanyLien(R);
    }

    //business rules for deleting a CacCompanyLien
       public static async Task<int> DELETE(CacCompanyLien BX)
        {
            // Validation runs first, then UPDATE. If the row is missing, stale or not editable by
            // this user, UPDATE throws and nothing is deleted.
            await BusinessLogic.ValidateBeforePost(BX, Utils.CrudAction.Delete);
            string BS = "";
            string EntryID="";
            // The row UPDATE returns is discarded; the call is kept only for the exceptions it
            // throws.
            await UPDATE(BX);
            EntryID = BX.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

                if (String.IsNullOrEmpty(EntryID))
                {
                    EntryID = global::A.OTWB.B(1525);
                }

            // BS starts with the A.OTWB.B(1492638) fragment. Substring(5) drops its first five
            // characters, and Replace then swaps one A.OTWB.B text for another before the
            // criterion is handed to Utils.M.
            BS += global::A.OTWB.B(1492638) + EntryID;
            int Target = await Utils.M(global::A.OTWB.B(2083542), BS.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            // The int returned by Utils.M is passed back unchanged.
            return Target;
        }
    
    //business rules for updating
       public static async Task<CacCompanyLien> UPDATE(CacCompanyLien BX)
       {
            List<CacCompanyLien> L = await CacCompanyLien(BX.EntryID);
            if (L == null || L.Count != 1)
            { throw new System.Exception(global::A.OTWB.B(1492669)); }
            CacCompanyLien PS = L[0];

            // A caller whose SysRowVersion differs from the stored row is rejected before any
            // permission check runs.
            if (PS.SysRowVersion != BX.SysRowVersion)
            { throw new System.Exception(global::A.OTWB.B(1492740)); }

            //user can update his own inet only; he can:
            //-update only when the record belong to a subordinate
            //-update his own records.
                  bool Q; if (BX.UpdatedBy.HasValue && PS.CreatedBy.HasValue)Q= (PS.CreatedBy.Value != BX.UpdatedBy.Value);else Q=false;
               // Q is true only when both ids are present and differ. In every other case the
               // stored row is returned with no lookups.
               if(Q){
                List<Config> C = await DTO.Config(global::A.OTWB.B(14533) + BX.UpdatedBy.Value.ToString()+global::A.OTWB.B(14705));
                // When the Config lookup returns any rows, the user and GetDTAsync checks are
                // skipped and PS is returned.
                if (C == null || C.Count == 0) {
                    List<UserData> D = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID,global::A.OTWB.B(1525))+global::A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,global::A.OTWB.B(1525))+global::A.OTWB.B(393186) + PS.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString()+global::A.OTWB.B(16477) + 1.ToString());
                    // If the user lookup returns nothing, or a user who is inactive or deleted,
                    // the method falls through without throwing.
                    if (D != null && D.Count>0  && D[0].IsActive && !D[0].IsDeleted) {
                     DataTable E = await Utils.GetDTAsync(global::A.OTWB.B(1492892)+BX.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + PS.CreatedBy.Value.ToString()+global::A.OTWB.B(1492969),false,"","");
                     // The method throws when there is no table, when it has no rows, or when the
                     // first cell's text equals the A.OTWB.B(1534) result.
                     if (E == null || E.Rows.Count == 0 || E.Rows[0][0].ToString() == global::A.OTWB.B(1534)){
                      throw new System.Exception(global::A.OTWB.B(1492988));}
                          E = null;
                    }
                    C = null;
                    D = null;
                }
               }
         return PS;
        }

    public static async Task<List<CacCompanyLien>> EDIT(CacCompanyLien BX, Utils.CrudAction Action)
    {
            // Validation always runs with CrudAction.Edit, and then UPDATE supplies PS, the stored
            // row used as the baseline for every comparison.
            await BusinessLogic.ValidateBeforePost(BX, Utils.CrudAction.Edit);
            string BS = "";
            string WH = "";
            string NV = "";
            string OV = "";
            CacCompanyLien PS = await UPDATE(BX);

    //build up the change string
            NV = Utils.valNull(BX.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // WH holds only the EntryID criterion and is trimmed the same way as in DELETE.
            WH = WH + global::A.OTWB.B(1492638) + NV;
            NV = Utils.valNull(BX.CacCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(PS.CacCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(2075918) + NV;
            NV = Utils.valNull(BX.LienTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(PS.LienTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(2083176) + NV;
            // Both dates go through ToDateString and valNull, so equal dates produce equal text
            // and are not written.
            NV = Utils.valNull(Utils.ToDateString(BX.LienStartDate));
            OV = Utils.valNull(Utils.ToDateString(PS.LienStartDate));
            if (NV != OV) BS = BS + global::A.OTWB.B(2083281) + NV;
            NV = Utils.valNull(Utils.ToDateString(BX.LienEndDate));
            OV = Utils.valNull(Utils.ToDateString(PS.LienEndDate));
            if (NV != OV) BS = BS + global::A.OTWB.B(2083345) + NV;
            NV = Utils.valNull(BX.ShareholdersApprovalFK.ToString(), true);
            OV = Utils.valNull(PS.ShareholdersApprovalFK.ToString(), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(2083427) + NV;
            NV = Utils.valNull(BX.BodApproval.ToString(), true);
            OV = Utils.valNull(PS.BodApproval.ToString(), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(2083509) + NV;
            NV = Utils.valNull(Utils.ToDateString(BX.FilingDate));
            OV = Utils.valNull(Utils.ToDateString(PS.FilingDate));
            if (NV != OV) BS = BS + global::A.OTWB.B(2076127) + NV;
            NV = Utils.valNull(BX.FiledBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(PS.FiledBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(2076177) + NV;
            NV = Utils.valNull(Utils.ToDateString(BX.DateConfirmed));
            OV = Utils.valNull(Utils.ToDateString(PS.DateConfirmed));
            if (NV != OV) BS = BS + global::A.OTWB.B(1507316) + NV;
            NV = Utils.valNull(BX.ConfirmedBy.ToString(), true);
            OV = Utils.valNull(PS.ConfirmedBy.ToString(), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(1786137) + NV;
            NV = Utils.valNull(BX.BillDetailsFK.ToString(), true);
            OV = Utils.valNull(PS.BillDetailsFK.ToString(), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(1547192) + NV;
            NV = Utils.valNull(BX.UpdatedBy.ToString(), true);
            OV = Utils.valNull(PS.UpdatedBy.ToString(), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(1492412) + NV;
            NV = Utils.valNull(Utils.ToDateString(BX.UpdatedOn));
            OV = Utils.valNull(Utils.ToDateString(PS.UpdatedOn));
            if (NV != OV) BS = BS + global::A.OTWB.B(1492464) + NV;
            NV = Utils.valNull(BX.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(PS.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NV != OV) BS = BS + global::A.OTWB.B(1492516) + NV;
            NV = Utils.valNull(BX.Notes);
            OV = Utils.valNull(PS.Notes);
            if (NV != OV) BS = BS + global::A.OTWB.B(1493964) + NV;
            // A null amount becomes an empty string on both sides before valNull. A null on both
            // sides therefore compares equal and is not sent as a change.
            NV = Utils.valNull(BX.TotalIssuingExpensesAndCommission?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            OV = Utils.valNull(PS.TotalIssuingExpensesAndCommission?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (NV != OV) BS = BS + global::A.OTWB.B(2081942) + NV;
            // When nothing differs, no command is sent and null is returned. CreatedBy and
            // CreatedOn are never compared, so an edit never changes them.
            if (BS == "") {
                return null;
            }

    //process the update
            SqlDataReader R = await Utils.K(global::A.OTWB.B(2083542), BS.Substring(2), WH.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CacCompanyLien(R);
        }

    }
}
