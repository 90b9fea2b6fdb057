/*
 * Reads, updates and deletes ExpenseType rows for the partial CRUD class, building each statement
 * as text from A.OTWB.B fragments and the entity's values. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then CheckConcurrency. CheckConcurrency reloads the stored
 * row through ExpenseType(int) and throws if the row is missing, has a different SysRowVersion or
 * fails the creator check. Update then compares the incoming values with that stored copy and
 * sends only the ones that differ. The listing overloads pass a query text to Utils.V and map the
 * reader with DTO.ExpenseType; those that take a raw condition check it with IsFilterCondition
 * first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD
        public static async Task<List<ExpenseType>> Update(ExpenseType c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            var PKM_ = "";
            var PKW_ = "";

            var PA = "";
            var PB = "";
            // PC is the stored row. Fetching it before any text is built means a stale
            // SysRowVersion or a failed creator check throws before anything is assembled.
            var PC = await CheckConcurrency(c);

            // PKW_ holds only the key fragment and EntryID, so it selects the row and is built
            // whether or not anything changed.
            PA = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            PKW_ = PKW_ + A.OTWB.B(1492638) + PA;
            PA = Utils.valNull(c.ExpenseTypeName);
            PB = Utils.valNull(PC.ExpenseTypeName);
            // A field is added to PKM_ only when its normalised text differs from the stored one.
            // For example, renaming "Fuel" to "Fuel & Parking" adds one fragment, while unchanged
            // UpdatedBy, UpdatedOn and IsDeleted add none.
            if (PA != PB)
                PKM_ = PKM_ + A.OTWB.B(2386073) + PA;
            PA = Utils.valNull(c.UpdatedBy.ToString(), true);
            PB = Utils.valNull(PC.UpdatedBy.ToString(), true);
            if (PA != PB)
                PKM_ = PKM_ + A.OTWB.B(1492412) + PA;
            PA = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            PB = Utils.valNull(Utils.ToDateString(PC.UpdatedOn));
            if (PA != PB)
                PKM_ = PKM_ + A.OTWB.B(1492464) + PA;
            PA = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            PB = Utils.valNull(PC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (PA != PB)
                PKM_ = PKM_ + A.OTWB.B(1492516) + PA;
            // When none of ExpenseTypeName, UpdatedBy, UpdatedOn or IsDeleted differs, the method
            // returns null without calling Utils.K. CreatedBy and CreatedOn are never compared or
            // sent.
            if (PKM_ == "")
                return null;
            // Substring(2) and Substring(5) drop the leading characters of the change and key
            // strings before both go to Utils.K. The change string is known to be non-empty here,
            // and the reader is mapped back through DTO.ExpenseType.
            return DTO.ExpenseType(await Utils.K(A.OTWB.B(2386114), PKM_.Substring(2), PKW_.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        public static async Task<int> Delete(ExpenseType c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
            var PKM_ = "";
            var PKY_ = "";
            // The returned row is not used. The call is made so that a missing row, a row-version
            // mismatch or a failed creator check throws before Utils.M is reached.
            var PC = await CheckConcurrency(c);
            PKY_ = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PKY_))
                PKY_ = A.OTWB.B(1525);
            PKM_ = PKM_ + A.OTWB.B(1492638) + PKY_;
            return await Utils.M(A.OTWB.B(2386114), PKM_.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        public static async Task<ExpenseType> CheckConcurrency(ExpenseType c)
        {
            var PKM_ = await ExpenseType(c.EntryID);
            // Exactly one stored row must match EntryID; zero rows, several rows or a null list
            // all throw.
            if (PKM_ == null || PKM_.Count != 1) throw new Exception(A.OTWB.B(1492669));
            var PKW_ = PKM_[0];

            // Concurrency Handling of Entries

            if (PKW_.SysRowVersion != c.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            // The creator check runs only when both UpdatedBy and the stored CreatedBy have values
            // and they differ. For example, a row created by 7 and edited by 7 skips it, while an
            // edit by 9 enters it.
            if (c.UpdatedBy.HasValue && PKW_.CreatedBy.HasValue)
                if (PKW_.CreatedBy.Value != c.UpdatedBy.Value)
                {
                    // Any Config row found for the updating user ends the check early and returns
                    // the stored row.
                    var PA = await DTO.Config(A.OTWB.B(14533) + c.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                    if (PA != null && PA.Count > 0)
                        return PKW_;
                    var PC = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + PKW_.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    // If no active, non-deleted user row comes back, no further check is made and
                    // the stored row is returned.
                    if (PC != null && PC.Count > 0 && PC[0].IsActive && !PC[0].IsDeleted)
                    {
                        var PCW_ = await Utils.GetDTAsync(A.OTWB.B(1492892) + c.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + PKW_.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        // A null table, an empty table, or a first cell equal to the fixed
                        // fragment each count as a refusal and throw.
                        if (PCW_ == null || PCW_.Rows.Count == 0 || PCW_.Rows[0][0].ToString() == A.OTWB.B(1534))
                        {
                            throw new Exception(A.OTWB.B(1492988));
                        }
                        PCW_ = null;
                    }
                }

            return PKW_;
        }

        public static async Task<List<ExpenseType>> ExpenseType()
        {
            // Lists with an empty first argument and the default page number and page size.
            return DTO.ExpenseType(await Utils.V(Models.ExpenseType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        #endregion CRUD

        public static async Task<List<ExpenseType>> ExpenseType(int PKm)
        {
            return DTO.ExpenseType(await Utils.V(A.OTWB.B(2386149) + PKm.ToString(CultureInfo.InvariantCulture)));
        }
        #region All

        public static async Task<List<ExpenseType>> ExpenseType(string PKm)
        {
            // Text longer than 150 characters throws, unless its lowercase form equals the
            // fragment used elsewhere in this file as the session-value fallback.
            if (PKm.ToLower() != A.OTWB.B(1525) && PKm.Length > 150) throw new Exception(A.OTWB.B(2386212));
            return DTO.ExpenseType(await Utils.V(A.OTWB.B(2386337) + Utils.SingleQuotesExceptNull(PKm)));
        }

        public static async Task<List<ExpenseType>> ExpenseType(string PKm, int PKW_, int PC)
        {
            return DTO.ExpenseType(await Utils.V(Models.ExpenseType.ALL(PKm, PKW_, PC)));
        }

        public static async Task<List<ExpenseType>> ExpenseType(string PKm, string PPa, int PKv, int PKW_, int PC)
        {
            // The raw condition must pass IsFilterCondition before it is appended after the
            // listing query, together with PKv.
            if (!IsFilterCondition(PPa)) throw new Exception("Invalid filter");
            return DTO.ExpenseType(await Utils.V(Models.ExpenseType.ALL(PKm, PKW_, PC) + A.OTWB.B(1493668) + PPa + A.OTWB.B(1493675) + PKv.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ExpenseType>> ExpenseType(string PKm, int PKW_, int PC, string PPa)
        {
            if (!IsFilterCondition(PPa)) throw new Exception("Invalid filter");
            return DTO.ExpenseType(await Utils.V(Models.ExpenseType.ALL(PKm, PKW_, PC) + PPa));
        }
        #endregion All
    }
}
