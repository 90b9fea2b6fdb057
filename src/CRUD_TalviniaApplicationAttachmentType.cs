/*
 * Provides static create, read, update and delete operations for attachment-type records; each one
 * maps its result through DTO.TalviniaApplicationAttachmentType, except delete, which returns an
 * int. Every write first passes the record to BusinessLogic.ValidateBeforePost with the matching
 * action. Create and update build field, value and criteria text piece by piece from the record's
 * properties, format each value with Utils.valNull, and pass the trimmed text to Utils helpers.
 * Update and delete first reload the stored record through Last_TalviniaApplicationAttachmentType,
 * whose existence, row-version and permission checks can throw before any write is attempted.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ALL (TalviniaApplicationAttachmentType) // READ ALL

        /// <summary>
        /// Calls the model's ALL with an empty first argument and the Utils default page number and
        /// size, so the result covers only what ALL returns for that default page.
        /// </summary>
        public static async Task<List<TalviniaApplicationAttachmentType>> TalviniaApplicationAttachmentType()
        {
            try
            {
                return DTO.TalviniaApplicationAttachmentType(await ErpWeb.Services.Models.TalviniaApplicationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).V());
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see the failure exactly as it was raised; every method below uses the
                // same pattern.
                throw;
            }
        }

        #endregion

        #region SINGLE (TalviniaApplicationAttachmentType) // READ SINGLE RECORD BY KEY 

        public static async Task<List<TalviniaApplicationAttachmentType>> TalviniaApplicationAttachmentType(int TalviniaApplicationAttachmentTypeID)
        {
            try
            {
                // The key is formatted with the invariant culture, so 42 always becomes "42"
                // whatever the server's regional settings. Last_TalviniaApplicationAttachmentType
                // relies on this overload to fetch the stored record.
                return DTO.TalviniaApplicationAttachmentType(await (A.OTWB.B(1819516) + TalviniaApplicationAttachmentTypeID.ToString(System.Globalization.CultureInfo.InvariantCulture)).V());
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #region CREATE (TalviniaApplicationAttachmentType)

        public static async Task<List<TalviniaApplicationAttachmentType>> Create_TalviniaApplicationAttachmentType(TalviniaApplicationAttachmentType Src_TalviniaApplicationAttachmentType)
        {
            try
            {
                // Validation runs before any text is built, so if it throws, nothing is sent.
                await BusinessLogic.ValidateBeforePost(Src_TalviniaApplicationAttachmentType, Utils.CrudAction.Create);

                // Each column step appends one piece to strFields and one to strValues in the same
                // order, so the nth field lines up with the nth value. Value12 gets each value
                // after the same prefix that Update uses for that column, and crit receives only
                // the name.
                string strFields = "", strValues = "", crit = "", Value1, Value12;


                // The name is the only value added to crit, so it alone forms the criteria passed
                // as the last argument to Utils.I.
                Value1 = Utils.valNull(Src_TalviniaApplicationAttachmentType.TalviniaApplicationAttachmentTypeName);
                crit += A.OTWB.B(1819214) + Value1;
                strValues += A.OTWB.B(2226) + Value1;
                strFields += A.OTWB.B(1819297);
                Value12 = A.OTWB.B(1819368) + Value1;
                // The true flag goes with the non-text, non-date values here and in Update, while
                // the name and dates omit it; keep that pairing when adding a column.
                Value1 = Utils.valNull(Src_TalviniaApplicationAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                strValues += A.OTWB.B(2226) + Value1;
                strFields += A.OTWB.B(1511118);
                Value12 += A.OTWB.B(1511143) + Value1;
                Value1 = Utils.valNull(Src_TalviniaApplicationAttachmentType.CreatedBy.ToString(), true);
                strValues += A.OTWB.B(2226) + Value1;
                strFields += A.OTWB.B(1492285);
                Value12 += A.OTWB.B(1492308) + Value1;
                Value1 = Utils.valNull(Utils.ToDateString(Src_TalviniaApplicationAttachmentType.CreatedOn));
                strValues += A.OTWB.B(2226) + Value1;
                strFields += A.OTWB.B(1492337);
                Value12 += A.OTWB.B(1492360) + Value1;
                // The last three columns take fixed expressions instead of properties of the
                // source record, so whatever the caller sets in those properties does not reach
                // the create call.
                Value1 = A.OTWB.B(1525);
                strValues += A.OTWB.B(2226) + Value1;
                strFields += A.OTWB.B(1492389);
                Value12 += A.OTWB.B(1492412) + Value1;
                Value1 = A.OTWB.B(1525);
                strValues += A.OTWB.B(2226) + Value1;
                strFields += A.OTWB.B(1492441);
                Value12 += A.OTWB.B(1492464) + Value1;
                Value1 = A.OTWB.B(1534);
                strValues += A.OTWB.B(2226) + Value1;
                strFields += A.OTWB.B(1492493);
                Value12 += A.OTWB.B(1492516) + Value1;

                // Substring(2) drops the first two characters of each list and Substring(5) the
                // first five of crit, which cuts into the first appended prefix of each. Replace
                // then swaps one fixed piece for another throughout the criteria.
                var reader = await Utils.I(A.OTWB.B(1819445), strFields.Substring(2), strValues.Substring(2), Value12.Substring(2), crit.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
                return DTO.TalviniaApplicationAttachmentType(reader);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #region UPDATE (TalviniaApplicationAttachmentType)

        public static async Task<List<TalviniaApplicationAttachmentType>> Update_TalviniaApplicationAttachmentType(TalviniaApplicationAttachmentType Src_TalviniaApplicationAttachmentType)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(Src_TalviniaApplicationAttachmentType, Utils.CrudAction.Edit);

                string Value1, Value2, crit = "", keyCrit = "";

                // Reloading runs the existence, row-version and permission checks, and the
                // returned record is the baseline that each property is compared against.
                var Ori_TalviniaApplicationAttachmentType = await Last_TalviniaApplicationAttachmentType(Src_TalviniaApplicationAttachmentType);

                // The key criterion always uses the source EntryID, which the reload has already
                // confirmed matches exactly one stored record.
                keyCrit += A.OTWB.B(1492638) + Utils.valNull(Src_TalviniaApplicationAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

                // Each column is compared as formatted text, and only differing columns are added
                // to crit; for example, if only IsRequired changed, crit holds just that one
                // piece.
                Value1 = Utils.valNull(Src_TalviniaApplicationAttachmentType.TalviniaApplicationAttachmentTypeName);
                Value2 = Utils.valNull(Ori_TalviniaApplicationAttachmentType.TalviniaApplicationAttachmentTypeName);
                if (Value1 != Value2) crit += A.OTWB.B(1819368) + Value1;
                Value1 = Utils.valNull(Src_TalviniaApplicationAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                Value2 = Utils.valNull(Ori_TalviniaApplicationAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (Value1 != Value2) crit += A.OTWB.B(1511143) + Value1;
                Value1 = Utils.valNull(Src_TalviniaApplicationAttachmentType.UpdatedBy.ToString(), true);
                Value2 = Utils.valNull(Ori_TalviniaApplicationAttachmentType.UpdatedBy.ToString(), true);
                if (Value1 != Value2) crit += A.OTWB.B(1492412) + Value1;
                Value1 = Utils.valNull(Utils.ToDateString(Src_TalviniaApplicationAttachmentType.UpdatedOn));
                Value2 = Utils.valNull(Utils.ToDateString(Ori_TalviniaApplicationAttachmentType.UpdatedOn));
                if (Value1 != Value2) crit += A.OTWB.B(1492464) + Value1;
                Value1 = Utils.valNull(Src_TalviniaApplicationAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                Value2 = Utils.valNull(Ori_TalviniaApplicationAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (Value1 != Value2) crit += A.OTWB.B(1492516) + Value1;

                // When nothing differs, the method returns null instead of an empty list and makes
                // no call, so callers must handle null.
                if (crit == "") { return null; }

                // The set list and the key criteria are trimmed and rewritten the same way as in
                // Create.
                var reader = await Utils.K(A.OTWB.B(1819445), crit.Substring(2), keyCrit.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
                return DTO.TalviniaApplicationAttachmentType(reader);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #region DELETE (TalviniaApplicationAttachmentType)

        public static async Task<int> Delete_TalviniaApplicationAttachmentType(TalviniaApplicationAttachmentType Src_TalviniaApplicationAttachmentType)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(Src_TalviniaApplicationAttachmentType, Utils.CrudAction.Delete);

                string crit = "", keyValue = "";

                // Loading the stored record here runs the existence, row-version and permission
                // checks, which throw before Utils.M is reached.
                var Ori_TalviniaApplicationAttachmentType = await Last_TalviniaApplicationAttachmentType(Src_TalviniaApplicationAttachmentType);

                keyValue = Src_TalviniaApplicationAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(keyValue)) { keyValue = A.OTWB.B(1525); }

                crit += A.OTWB.B(1492638) + keyValue;

                // The int from Utils.M is returned unchanged to the caller.
                return await Utils.M(A.OTWB.B(1819445), crit.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Fetches the stored record by EntryID and enforces the preconditions for update and
        /// delete before returning it as the comparison baseline.
        /// </summary>
        private static async Task<TalviniaApplicationAttachmentType> Last_TalviniaApplicationAttachmentType(TalviniaApplicationAttachmentType Src_TalviniaApplicationAttachmentType)
        {
            try
            {
                var Objs = await TalviniaApplicationAttachmentType(Src_TalviniaApplicationAttachmentType.EntryID);
                // Zero matches and several matches both throw, so an unknown EntryID fails here.
                if (Objs == null || Objs.Count != 1) { throw new Exception(A.OTWB.B(1492669)); }
                var Ori_Obj = Objs[0];

                // Any SysRowVersion difference from the caller's copy throws, so a write based on
                // an older read is refused.
                if (Ori_Obj.SysRowVersion != Src_TalviniaApplicationAttachmentType.SysRowVersion) { throw new Exception(A.OTWB.B(1492740)); }
                // The permission path runs only when UpdatedBy and CreatedBy are both set and
                // differ; a record changed by its creator, or one with either value null, passes
                // straight through.
                if (Src_TalviniaApplicationAttachmentType.UpdatedBy != null && Ori_Obj.CreatedBy != null && Ori_Obj.CreatedBy.Value != Src_TalviniaApplicationAttachmentType.UpdatedBy.Value)
                {
                    var users = await DTO.Config(A.OTWB.B(14533) + Src_TalviniaApplicationAttachmentType.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                    // Any config row returned for the updater grants access at once, skipping the
                    // later lookups.
                    if (users != null && users.Count > 0) return Ori_Obj;

                    // This query combines the current session's user entry ID and session ID with
                    // the creator's ID.
                    var datas = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + Ori_Obj.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    // A missing, inactive or deleted creator lets the record through without the
                    // final check.
                    if (datas == null || datas.Count == 0 || !datas[0].IsActive || datas[0].IsDeleted) { return Ori_Obj; }

                    // The final lookup is given the updater and creator IDs, and only its first
                    // cell is inspected.
                    var x = await Utils.GetDTAsync(A.OTWB.B(1492892) + Src_TalviniaApplicationAttachmentType.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + Ori_Obj.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false);
                    if (x == null || x.Rows.Count == 0 || x.Rows[0][0].ToString() == A.OTWB.B(1534)) // If wasn't found in the updated by permissions, disallow
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }

                return Ori_Obj;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Searches by name after a length guard: a 151-character name throws and a 150-character
        /// one passes, unless its lowercase form equals the exempt piece. A null argument throws
        /// NullReferenceException at ToLower before any read.
        /// </summary>
        public static async Task<List<TalviniaApplicationAttachmentType>> Filter(string TalviniaApplicationAttachmentTypeName)
        {
            try
            {
                if (TalviniaApplicationAttachmentTypeName.ToLower() != A.OTWB.B(1525) && TalviniaApplicationAttachmentTypeName.Length > 150)
                {
                    throw new Exception(A.OTWB.B(1819615));
                }

                // The name goes through SingleQuotesExceptNull before it is appended to the query
                // prefix.
                return DTO.TalviniaApplicationAttachmentType(await (A.OTWB.B(1819777) + Utils.SingleQuotesExceptNull(TalviniaApplicationAttachmentTypeName)).V());
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion
    }
}
