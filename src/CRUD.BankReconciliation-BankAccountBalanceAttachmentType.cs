using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions; //Esta para las consultas Lambda y procesos avanzados de Linq.
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BankReconciliation>> Create(BankReconciliation r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Create);

            string fields = "";
            string original = "";
            string parameters = "";
            string values = "";
            string updates = "";
            
            parameters = Utils.valNull(r.BankAccountBalanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            original = original + global::A.OTWB.B(1609152) + parameters;
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1609209);
            updates = updates + global::A.OTWB.B(1609254) + parameters;
            
            parameters = Utils.valNull(Utils.ToDateString(r.ReconciliationDate));
            original = original + global::A.OTWB.B(1610598) + parameters;
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1610651);
            updates = updates + global::A.OTWB.B(1610692) + parameters;
            
            parameters = Utils.valNull(Utils.ToDateString(r.DateCompleted));
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1508966);
            updates = updates + global::A.OTWB.B(1508997) + parameters;
            
            parameters = Utils.valNull(r.ReconciledBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1610739);
            updates = updates + global::A.OTWB.B(1610768) + parameters;
            
            parameters = Utils.valNull(r.ReviewedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1493893);
            updates = updates + global::A.OTWB.B(1493918) + parameters;
            
            parameters = Utils.valNull(r.Notes);
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1493949);
            updates = updates + global::A.OTWB.B(1493964) + parameters;
            
            parameters = Utils.valNull(r.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + parameters;
            
            parameters = Utils.valNull(Utils.ToDateString(r.CreatedOn));
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + parameters;
            
            parameters = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + parameters;
            
            parameters = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + parameters;
            
            parameters = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + parameters;
            fields = fields + global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + parameters;

            return DTO.BankReconciliation(await Utils.I(global::A.OTWB.B(1610803), fields.Substring(2), values.Substring(2), updates.Substring(2), original.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<List<BankReconciliation>> Edit(BankReconciliation r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Edit);

            string updates = "";
            string original = "";
            string parameters = "";
            string originalParameters = "";
            BankReconciliation b_r = await BankReconciliation(r);
            BankReconciliation originalReg = b_r;
            b_r = null;
            parameters = Utils.valNull(r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            original = original + global::A.OTWB.B(1492638) + parameters;
            parameters = Utils.valNull(r.BankAccountBalanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            originalParameters = Utils.valNull(originalReg.BankAccountBalanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1609254) + parameters;
            parameters = Utils.valNull(Utils.ToDateString(r.ReconciliationDate));
            originalParameters = Utils.valNull(Utils.ToDateString(originalReg.ReconciliationDate));
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1610692) + parameters;
            parameters = Utils.valNull(Utils.ToDateString(r.DateCompleted));
            originalParameters = Utils.valNull(Utils.ToDateString(originalReg.DateCompleted));
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1508997) + parameters;
            parameters = Utils.valNull(r.ReconciledBy.ToString(), true);
            originalParameters = Utils.valNull(originalReg.ReconciledBy.ToString(), true);
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1610768) + parameters;
            parameters = Utils.valNull(r.ReviewedBy.ToString(), true);
            originalParameters = Utils.valNull(originalReg.ReviewedBy.ToString(), true);
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1493918) + parameters;
            parameters = Utils.valNull(r.Notes);
            originalParameters = Utils.valNull(originalReg.Notes);
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1493964) + parameters;
            parameters = Utils.valNull(r.UpdatedBy.ToString(), true);
            originalParameters = Utils.valNull(originalReg.UpdatedBy.ToString(), true);
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1492412) + parameters;
            parameters = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
            originalParameters = Utils.valNull(Utils.ToDateString(originalReg.UpdatedOn));
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1492464) + parameters;
            parameters = Utils.valNull(r.IsDeleted.ToString(), true);
            originalParameters = Utils.valNull(originalReg.IsDeleted.ToString(), true);
            if (parameters != originalParameters) updates = updates + global::A.OTWB.B(1492516) + parameters;
            if (updates == "") //No updates
                return null;

            return DTO.BankReconciliation(await Utils.K(global::A.OTWB.B(1610803), updates.Substring(2), original.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<int> Delete(BankReconciliation r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Delete);

            BankReconciliation originalReg;
            string parameters = "";
            string original = "";

            BankReconciliation b_r = await BankReconciliation(r);
            {
                originalReg = b_r;
                b_r = null;
            }
            parameters = r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(parameters))
                parameters = global::A.OTWB.B(1525);

            original = original + global::A.OTWB.B(1492638) + parameters;

            return await Utils.M(global::A.OTWB.B(1610803), original.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        #if REPEAT // built in CRUD.BankAccountBalanceAttachmentType.cs
        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentType(string filter, int user, int parentEntryID)
        { return DTO.BankAccountBalanceAttachmentType(await Utils.V(BankAccountBalanceAttachmentType.ALL(filter, user, parentEntryID))); }
        #endif

        public static async Task<List<BankAccountBalanceAttachmentType>> PaginatedBankAccountBalanceAttachmentTypeList(int CurrentPage, string Filter, string Sort, int RowsPerPage, int user, int EntryID)
        { if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter"); return DTO.BankAccountBalanceAttachmentType(await Utils.V(Models.BankAccountBalanceAttachmentType.ALL(Filter, user, EntryID) + global::A.OTWB.B(1493668) + Sort + global::A.OTWB.B(1493675) + RowsPerPage.ToString(System.Globalization.CultureInfo.InvariantCulture))); }

        //This method retrieves the details for a speciffic parent's child records
        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentTypeDatesForDynamicBankReconciliationRegisterDiv(String filter, int user, int parentEntryID, string suffix)
        { return DTO.BankAccountBalanceAttachmentType(await Utils.V(Models.BankAccountBalanceAttachmentType.ALL(filter, user, parentEntryID) + (IsFilterCondition(suffix) ? suffix : throw new Exception("Invalid filter")))); }

        private static async Task<BankReconciliation> BankReconciliation(BankReconciliation Entry)
        {
            List<BankReconciliation> rows = await BankReconciliation(Entry.EntryID);
            if (rows == null || rows.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var originalReg = rows[0];

            if (originalReg.SysRowVersion != Entry.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            //Dynamic security check

            if (Entry.UpdatedBy.HasValue && originalReg.CreatedBy.HasValue && originalReg.CreatedBy.Value != Entry.UpdatedBy.Value)
            { //User is trying to change a record created by other user, we need to check further permissions for this...

                var lstConfig = await DTO.Config(global::A.OTWB.B(14533) + Entry.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                if (lstConfig == null || lstConfig.Count == 0)
                { //Here we check if the updating user has modify others' records permission, if not we check views permissions...
                    List<UserData> lstUserData = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + originalReg.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                    if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                    { //Check the view structure clearance for the requesting user against the view of the owner user...

                        DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + Entry.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + originalReg.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        dt = null;
                    }
                }
            }
            return originalReg;
        }
    }
}
