/*
 * Loads allotment call-up and IcePaymentDate rows, and inserts, updates and deletes call-up rows,
 * with each literal piece of text coming from an A.OTWB.B call. Writes follow one pattern: await
 * BusinessLogic.ValidateBeforePost, build lists and a key condition, strip their leading
 * separators and call Utils.I, Utils.K or Utils.M. Update and Delete go through GetExisting first.
 * GetExisting reloads the stored row and compares row versions, and when the editing user differs
 * from the creator it runs further lookups against config, user data and a query. Update sends
 * only the columns whose formatted text differs from the stored row.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The integer is formatted with the invariant culture and appended to the text from
        /// A.OTWB.B(2370970); GetExisting passes a record's EntryID here.
        /// </summary>
        public async static Task<List<CacCapitalAllotmentCallUp>> CacCapitalAllotmentCallUp(int CacCapitalAllotmentFK)
        {
            SqlDataReader sdr = await Utils.V(global::A.OTWB.B(2370970) + CacCapitalAllotmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacCapitalAllotmentCallUp(sdr);
        }
        public async static Task<List<CacCapitalAllotmentCallUp>> CacCapitalAllotmentCallUp()
        {
            // Reads with an empty key and the default page number and page size from Utils.
            SqlDataReader sdr = await Utils.V(Models.CacCapitalAllotmentCallUp.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacCapitalAllotmentCallUp(sdr);
        }
        public async static Task<List<IcePaymentDate>> IcePaymentDate(string strID, int parentFK, int parentTypeFK = 1, string strCondition = "")
        {
            // strCondition is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition or the call throws before any query runs.
            if (!IsFilterCondition(strCondition)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(Models.IcePaymentDate.ALL(strID, parentFK, parentTypeFK) + strCondition);
            return DTO.IcePaymentDate(sdr);
        }
        public async static Task<List<CacCapitalAllotmentCallUp>> Insert(CacCapitalAllotmentCallUp Cac)
        {
            // Validation comes first, so a rejected record builds no text.
            await BusinessLogic.ValidateBeforePost(Cac, Utils.CrudAction.Create);
            // strChangeColumns, strValues, strChangeValues and strFields take, in that order, the
            // argument positions that fields, keys, values and id take in
            // CreateCacCapitalChangeDiscount.
            string strFields = "";
            string strValues = "";
            string strChangeColumns = "";
            string strChangeValues = "";
            // Only CacCapitalAllotmentFK and DateCalledUp are added to strFields, so those two
            // form the key condition.
            string s = Utils.valNull(Cac.CacCapitalAllotmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strFields = strFields + global::A.OTWB.B(2370563) + s;
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(2370622);
            strChangeValues = strChangeValues + global::A.OTWB.B(2370669) + s;
            s = Utils.valNull(Utils.ToDateString(Cac.DateCalledUp));
            strFields = strFields + global::A.OTWB.B(2370722) + s;
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(2370763);
            strChangeValues = strChangeValues + global::A.OTWB.B(2370792) + s;
            // From here on each column adds to the other three lists but not to strFields.
            s = Utils.valNull(Cac.QuantityCalledUp.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(2370827);
            strChangeValues = strChangeValues + global::A.OTWB.B(2370864) + s;
            s = Utils.valNull(Cac.CreatedBy.ToString(), true);
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(1492285);
            strChangeValues = strChangeValues + global::A.OTWB.B(1492308) + s;
            s = Utils.valNull(Utils.ToDateString(Cac.CreatedOn));
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(1492337);
            strChangeValues = strChangeValues + global::A.OTWB.B(1492360) + s;
            // The last three columns take fixed texts rather than values from Cac, so whatever the
            // record holds for them is ignored on insert.
            s = global::A.OTWB.B(1525);
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(1492389);
            strChangeValues = strChangeValues + global::A.OTWB.B(1492412) + s;
            s = global::A.OTWB.B(1525);
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(1492441);
            strChangeValues = strChangeValues + global::A.OTWB.B(1492464) + s;
            s = global::A.OTWB.B(1534);
            strValues = strValues + global::A.OTWB.B(2226) + s;
            strChangeColumns += global::A.OTWB.B(1492493);
            strChangeValues = strChangeValues + global::A.OTWB.B(1492516) + s;
            // Substring(2) drops each list's two-character leading separator and Substring(5)
            // drops the first five characters of the key condition before the Replace call.
            SqlDataReader sdr = await Utils.I(global::A.OTWB.B(2370907), strChangeColumns.Substring(2), strValues.Substring(2), strChangeValues.Substring(2), strFields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CacCapitalAllotmentCallUp(sdr);
        }
        public async static Task<List<CacCapitalAllotmentCallUp>> Update(CacCapitalAllotmentCallUp Cac)
        {
            await BusinessLogic.ValidateBeforePost(Cac, Utils.CrudAction.Edit);
            string strFields = "", strLastValue = "";
            string strChangeColumns = "";
            // The stored row returned by GetExisting is the baseline for comparison; if it throws,
            // no update text is built.
            CacCapitalAllotmentCallUp cacOld = await GetExisting(Cac);
            // EntryID forms the key condition only and is never compared.
            strFields = strFields + global::A.OTWB.B(1492638) + Utils.valNull(Cac.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each column is formatted the same way for the new and stored records, and its
            // assignment is appended only when the two texts differ. CreatedBy and CreatedOn are
            // never compared, so they never appear in the change list.
            strLastValue = Utils.valNull(Cac.CacCapitalAllotmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string strCurrentValue = Utils.valNull(cacOld.CacCapitalAllotmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strLastValue != strCurrentValue) strChangeColumns = strChangeColumns + global::A.OTWB.B(2370669) + strLastValue;
            strLastValue = Utils.valNull(Utils.ToDateString(Cac.DateCalledUp));
            strCurrentValue = Utils.valNull(Utils.ToDateString(cacOld.DateCalledUp));
            if (strLastValue != strCurrentValue) strChangeColumns = strChangeColumns + global::A.OTWB.B(2370792) + strLastValue;
            strLastValue = Utils.valNull(Cac.QuantityCalledUp.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strCurrentValue = Utils.valNull(cacOld.QuantityCalledUp.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strLastValue != strCurrentValue) strChangeColumns = strChangeColumns + global::A.OTWB.B(2370864) + strLastValue;
            strLastValue = Utils.valNull(Cac.UpdatedBy.ToString(), true);
            strCurrentValue = Utils.valNull(cacOld.UpdatedBy.ToString(), true);
            if (strLastValue != strCurrentValue) strChangeColumns = strChangeColumns + global::A.OTWB.B(1492412) + strLastValue;
            strLastValue = Utils.valNull(Utils.ToDateString(Cac.UpdatedOn));
            strCurrentValue = Utils.valNull(Utils.ToDateString(cacOld.UpdatedOn));
            if (strLastValue != strCurrentValue) strChangeColumns = strChangeColumns + global::A.OTWB.B(1492464) + strLastValue;
            strLastValue = Utils.valNull(Cac.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strCurrentValue = Utils.valNull(cacOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strLastValue != strCurrentValue) strChangeColumns = strChangeColumns + global::A.OTWB.B(1492516) + strLastValue;
            // With no changed column the method returns null without calling Utils.K.
            if (strChangeColumns == "") return null;
            SqlDataReader sdr = await Utils.K(global::A.OTWB.B(2370907), strChangeColumns.Substring(2), strFields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CacCapitalAllotmentCallUp(sdr);
        }
        public async static Task<int> Delete(CacCapitalAllotmentCallUp Cac)
        {
            await BusinessLogic.ValidateBeforePost(Cac, Utils.CrudAction.Delete);
            string strKeyWhereClause = "";
            string strFields = "";
            // cacOld is not read afterwards, but awaiting GetExisting means any exception from its
            // checks stops the delete before Utils.M runs.
            CacCapitalAllotmentCallUp cacOld = await GetExisting(Cac);
            strKeyWhereClause = Cac.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strKeyWhereClause)) strKeyWhereClause = global::A.OTWB.B(1525);
            strFields = strFields + global::A.OTWB.B(1492638) + strKeyWhereClause;
            return await Utils.M(global::A.OTWB.B(2370907), strFields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Returns the stored copy of Cac once its checks pass; every failure is an exception,
        /// never a null result.
        /// </summary>
        private async static Task<CacCapitalAllotmentCallUp> GetExisting(CacCapitalAllotmentCallUp Cac)
        {
            List<CacCapitalAllotmentCallUp> lstCacCapitalAllotmentCallUp = await CacCapitalAllotmentCallUp(Cac.EntryID);
            // Zero rows and more than one row both throw, so the key must match exactly one
            // record.
            if (lstCacCapitalAllotmentCallUp == null || (lstCacCapitalAllotmentCallUp.Count != 1)) throw new Exception(global::A.OTWB.B(1492669));
            CacCapitalAllotmentCallUp CacOld = lstCacCapitalAllotmentCallUp[0];
            // A SysRowVersion that differs from the caller's copy throws, so a change based on an
            // older read of the row is refused.
            if (CacOld.SysRowVersion != Cac.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and the stored CreatedBy both have values
            // and those values differ; a record updated by its creator skips them.
            if (Cac.UpdatedBy.HasValue && CacOld.CreatedBy.HasValue && CacOld.CreatedBy.Value != Cac.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533) + Cac.UpdatedBy.Value + global::A.OTWB.B(14705));
                // Config rows found for the updating user end the checks here; only when none are
                // found does it go on.
                if (lstConfig == null || lstConfig.Count == 0)
                {
                    // The lookup combines the creator's ID with the current session's user entry
                    // ID and session ID, each falling back to A.OTWB.B(1525) when the session
                    // lacks it.
                    List<UserData> lstUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + CacOld.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // When no user record comes back, or it is inactive or deleted, no further
                    // check runs and the stored row is returned.
                    if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Cac.UpdatedBy.Value + global::A.OTWB.B(2226) + CacOld.CreatedBy.Value + global::A.OTWB.B(1492969));
                        // The query on updating user and creator must return a row whose first
                        // cell differs from the text of A.OTWB.B(1534); a null table or no rows
                        // also throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }
                    else lstUser = null;
                }
                else lstConfig = null;
            }
            return CacOld;
        }

    }
}
