/*
 * Handles two entity kinds in the shared CRUD partial class. For SocialMediaTalneViotachmentType,
 * the update method reloads the stored row by EntryID through the parameterized lookup at the end
 * of the file. It requires exactly one match with an equal SysRowVersion, runs a cross-user
 * permission check, and then returns the stored row. A group of list overloads builds SQL text
 * from the entity's ALL builder or from fixed fragments, guards caller-supplied SQL with
 * IsFilterCondition, and maps each reader through DTO. For BankChargesType, a create method runs
 * business validation and then builds several fragment lists in step before passing them to
 * Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Remoting.Contexts;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "SocialMediaTalneViotachmentType"

        //Update
        public static async System.Threading.Tasks.Task<ErpWeb.Services.Models.SocialMediaTalneViotachmentType> UpdateSocialMediaTalneViotachmentType(SocialMediaTalneViotachmentType E)
        {
            // Reloads the row by key through the EntryID lookup defined at the end of the class;
            // from E, only EntryID, SysRowVersion and UpdatedBy are used below.
            var M = await SocialMediaTalneViotachmentType(E.EntryID);

            // A null list, zero rows or more than one row all throw, so M[0] below always exists.
            if (!((M != null && M.Count == 1)))
                throw new Exception(global::A.OTWB.B(1492669));

            var O = M[0];

            // The caller must send the SysRowVersion it read; any change to the row since then
            // makes this throw before any permission check runs.
            if (!(O.SysRowVersion == E.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));

            // The cross-user check runs only when UpdatedBy and CreatedBy are both set and differ;
            // editing your own row, or a row with no creator, goes straight to the return.
            if (E.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != E.UpdatedBy.Value)
            {
                var userCreater = await ErpWeb.Services.Models.DTO.Config(global::A.OTWB.B(14533) + E.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // A non-empty Config result for the updater skips the rest of the checks; only a
                // null or empty result leads to the creator lookup.
                if (userCreater == null || userCreater.Count == 0)
                {
                    var userAddresser = await ErpWeb.Services.Models.DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The query below runs only when the creator's user record comes back active
                    // and not deleted; otherwise the method returns without it.
                    if (userAddresser != null && userAddresser.Count > 0 && userAddresser[0].IsActive && !(userAddresser[0].IsDeleted))
                    {
                        System.Data.DataTable DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + E.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, ("" ?? ""), "");
                        // Throws when the table is null or empty, or when its first cell equals
                        // the string from B(1534); any other first cell lets the method continue.
                        if ((DT == null || DT.Rows.Count == 0) || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            // Returns the stored row, not E; this method issues no write of its own.
            return O;
        }

        //List
        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.SocialMediaTalneViotachmentType>> ListSocialMediaTalneViotachmentType()
        {            
           
            // Passes an empty where clause and the Utils default page number and size to ALL.
            return DTO.SocialMediaTalneViotachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SocialMediaTalneViotachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        //List by number
        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.SocialMediaTalneViotachmentType>> ListSocialMediaTalneViotachmentType(int P)
        {            
            // P is formatted with the invariant culture, so the number text does not depend on the
            // server's regional settings.
            return DTO.SocialMediaTalneViotachmentType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2360207) + P.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        //List by value
        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.SocialMediaTalneViotachmentType>> ListSocialMediaTalneViotachmentType(string C)
        {            
            // C is lower-cased first, so a null C throws NullReferenceException; text longer than
            // 150 characters is rejected unless it matches the string from B(1525).
            if (C.ToLower() != global::A.OTWB.B(1525) && C.Length > 150)
                throw new Exception(global::A.OTWB.B(2360312));

            // C goes through SingleQuotesExceptNull before it is appended to the fixed prefix.
            return DTO.SocialMediaTalneViotachmentType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2360480) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(C)));
        }

        //List by where clause with pagination by page number
        public static async System.Threading.Tasks.Task<List<ErpWeb.Services.Models.SocialMediaTalneViotachmentType>> ListSocialMediaTalneViotachmentType(string C, int P, int N)
        {            
            return DTO.SocialMediaTalneViotachmentType(await Utils.V(ErpWeb.Services.Models.SocialMediaTalneViotachmentType.ALL(C, P, N)));
        }

        //List with sort by
        public static async System.Threading.Tasks.Task<List<SocialMediaTalneViotachmentType>> ListSocialMediaTalneViotachmentType(string C, string SB, int O, int P, int N)
        {            
            // SB is placed into the SQL text as it is, so it must pass IsFilterCondition; O is
            // formatted invariantly and comes after SB.
            if (!IsFilterCondition(SB)) throw new Exception("Invalid filter");
            return DTO.SocialMediaTalneViotachmentType(await V(ErpWeb.Services.Models.SocialMediaTalneViotachmentType.ALL(C, P, N) + global::A.OTWB.B(1493668) + SB + global::A.OTWB.B(1493675) + O.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        //List with sort by
        public static async System.Threading.Tasks.Task<List<SocialMediaTalneViotachmentType>> ListSocialMediaTalneViotachmentType(string C, int P, int N, string SB)
        {            
            if (!IsFilterCondition(SB)) throw new Exception("Invalid filter");
            // Same guard as the overload above, but SB follows ALL's output directly, with no
            // fragment between them.
            return DTO.SocialMediaTalneViotachmentType(await V(ErpWeb.Services.Models.SocialMediaTalneViotachmentType.ALL(C, P, N) + SB));
        }

        #endregion


        #region "BankChargesType"

        //Create
        public static async Task<List<BankChargesType>> CreateBankChargesType(BankChargesType BankChargesTypeE)
        {
            // Business validation runs before any SQL text is built, so a rejected entity never
            // reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(BankChargesTypeE, Utils.CrudAction.Create);

            // FN holds the current formatted value. For each column, LF gains a separator plus FN,
            // AF gains a fixed fragment, and LV gains a fixed fragment plus FN; AV collects only
            // the name.
            string AF = "", AV = "", FN = "", LF = "", LV = "";
            FN = ErpWeb.Services.MyCode.Utils.valNull(BankChargesTypeE.BankChargesTypeName);
            AV = AV + global::A.OTWB.B(2360690) + FN;
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(2360745);
            LV = LV + global::A.OTWB.B(2360788) + FN;
            // Each of the three flags follows the same four-step pattern and is formatted with the
            // invariant culture before valNull.
            FN = ErpWeb.Services.MyCode.Utils.valNull(BankChargesTypeE.IsTurnoverBased.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(2360837);
            LV = LV + global::A.OTWB.B(2360872) + FN;
            FN = ErpWeb.Services.MyCode.Utils.valNull(BankChargesTypeE.IsFixedCharge.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(2360913);
            LV = LV + global::A.OTWB.B(2360944) + FN;
            FN = ErpWeb.Services.MyCode.Utils.valNull(BankChargesTypeE.IsPenalty.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(2360981);
            LV = LV + global::A.OTWB.B(2361004) + FN;
            FN = ErpWeb.Services.MyCode.Utils.valNull(BankChargesTypeE.CreatedBy.ToString(), true);
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(1492285);
            LV = LV + global::A.OTWB.B(1492308) + FN;
            // The date text comes from ToDateString and then goes through valNull like the other
            // values.
            FN = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BankChargesTypeE.CreatedOn));
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(1492337);
            LV = LV + global::A.OTWB.B(1492360) + FN;
            // The last three columns take fixed strings, not entity values. Their LV fragments are
            // the same ones the update methods use for UpdatedBy, UpdatedOn and IsDeleted.
            FN = global::A.OTWB.B(1525);
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(1492389);
            LV = LV + global::A.OTWB.B(1492412) + FN;
            FN = global::A.OTWB.B(1525);
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(1492441);
            LV = LV + global::A.OTWB.B(1492464) + FN;
            // At the end, AF, LF and LV lose their first two characters and AV its first five,
            // which drops the leading part of each first fragment; all four are always filled
            // before that.
            FN = global::A.OTWB.B(1534);
            LF = LF + global::A.OTWB.B(2226) + FN;
            AF = AF + global::A.OTWB.B(1492493);
            LV = LV + global::A.OTWB.B(1492516) + FN;

            //Output
            return ErpWeb.Services.Models.DTO.BankChargesType(await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2361033), AF.Substring(2), LF.Substring(2), LV.Substring(2), AV.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        #endregion

        public static async Task<List<SocialMediaTalneViotachmentType>> SocialMediaTalneViotachmentType(int EntryID)
        {
            return DTO.SocialMediaTalneViotachmentType(await Utils.V("SELECT * FROM [dbo].[tbSocialMediaTalneViotachmentType] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
