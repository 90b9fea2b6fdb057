/*
 * Read, update and delete operations for TaxRegistrationProcessingAction rows, plus the check that
 * guards every write. PostTaxRegistrationProcessingAction and
 * DeleteTaxRegistrationProcessingAction both validate through BusinessLogic and then call
 * TaxRegistrationProcessingActionCheck. That check reloads the row by EntryID and throws on a
 * version mismatch or a failed ownership rule before anything is sent. Updates pass only the
 * changed columns, as comma-separated name=value text, to TaxRegistrationProcessingAction_updt;
 * deletes pass the key to TaxRegistrationProcessingAction_del. The read overloads differ only in
 * the SQL they hand to Utils.V, and SafeSortField screens the sort column.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// FK is formatted with InvariantCulture and matched on EntryID. Because of top 1, at most
        /// one row comes back; the check method uses this to reload the stored copy.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(int FK)
        {
            return DTO.TaxRegistrationProcessingAction(await Utils.V($@"select top 1 * from taxregistrationprocessingaction where EntryID = {FK.ToString(CultureInfo.InvariantCulture)}"));
        }

        /// <summary>
        /// Each argument must be the text "undefined" in any case or must parse as an int,
        /// otherwise it throws. ToLower is called first, so a null argument fails there. Accepted
        /// strings, including "undefined" itself, are spliced unchanged into the stored procedure
        /// call as its three named parameters.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(string From, string To, string By)
        {
            if (From.ToLower() != "undefined" && !int.TryParse(From, out int fromNum))
            {
                throw new Exception("From value cannot be null and must be numeric");
            }

            if (To.ToLower() != "undefined" && !int.TryParse(To, out int toNum))
            {
                throw new Exception("To value cannot be null and must be numeric");
            }

            if (By.ToLower() != "undefined" && !int.TryParse(By, out int byNum))
            {
                throw new Exception("By value cannot be null and must be numeric");
            }

            return DTO.TaxRegistrationProcessingAction(
                await Utils.V($@"exec spGet_ProcessingActionRelatedLastByDate
							 @TaxRegistrationFK={From}, @ParentFK={To}, @ProcessingActionFK={By}"));
        }

        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(string OData, int start, int end)
        {
            return DTO.TaxRegistrationProcessingAction(await Utils.V(ErpWeb.Services.Models.TaxRegistrationProcessingAction.ALL(OData, start, end)));
        }

        /// <summary>
        /// Appends an order by clause to the ALL text. The column passes through SafeSortField. Any
        /// negative sortOrder sorts descending; zero or positive sorts ascending. Example:
        /// sortField "DateRaised" with sortOrder -1 gives "order by DateRaised  desc".
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(string OData, string sortField, int sortOrder, int start, int end)
        {
            return DTO.TaxRegistrationProcessingAction(await Utils.V(ErpWeb.Services.Models.TaxRegistrationProcessingAction.ALL(OData, start, end) +
                    $" order by {SafeSortField(sortField)}  {(sortOrder < 0 ? "desc" : "asc")}"));
        }

        /// <summary>
        /// Uses an empty first argument with the Utils default page number and size.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction()
        {
            return DTO.TaxRegistrationProcessingAction(await Utils.V(ErpWeb.Services.Models.TaxRegistrationProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Builds rs0 from the changed fields only and rs1 from EntryID, the row key. Returns null
        /// when no field differs, so callers must treat null as nothing saved. Validation uses
        /// CrudAction.Edit even though this is the update entry point.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingAction>> PostTaxRegistrationProcessingAction(TaxRegistrationProcessingAction C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            var rs0 = $@"";
            var rs1 = $@"";

            var FldVal0 = $@"";
            var FldVal1 = $@"";

            // Throws here on a missing row, a changed SysRowVersion or a failed ownership rule, so
            // no comparison or update runs for stale data.
            TaxRegistrationProcessingAction N = await CRUD.TaxRegistrationProcessingActionCheck(C); // get the original record from SQL Db

            FldVal0 = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // rs1 carries only the key; EntryID is never compared or placed in the update list.
            rs1 += ",EntryID=" + FldVal0;

            FldVal0 = Utils.valNull(C.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            FldVal1 = Utils.valNull(N.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal0 != FldVal1)
                rs0 += ",ProcessingActionFK=" + FldVal0;

            // ParentFK is formatted with default ToString rather than InvariantCulture, unlike the
            // other numeric fields.
            FldVal0 = Utils.valNull(C.ParentFK.ToString(), true);
            FldVal1 = Utils.valNull(N.ParentFK.ToString(), true);
            if (FldVal0 != FldVal1)
                rs0 += ",ParentFK=" + FldVal0;

            FldVal0 = Utils.valNull(C.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            FldVal1 = Utils.valNull(N.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal0 != FldVal1)
                rs0 += ",ActionBy=" + FldVal0;

            FldVal0 = Utils.valNull(C.ActionRequired);
            FldVal1 = Utils.valNull(N.ActionRequired);
            if (FldVal0 != FldVal1)
                rs0 += ",ActionRequired=" + FldVal0;

            FldVal0 = Utils.valNull(C.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            FldVal1 = Utils.valNull(N.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal0 != FldVal1)
                rs0 += ",ExpectedDuration=" + FldVal0;

            FldVal0 = Utils.valNull(C.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            FldVal1 = Utils.valNull(N.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal0 != FldVal1)
                rs0 += ",DurationUnit=" + FldVal0;

            FldVal0 = Utils.valNull(C.SortOrder);
            FldVal1 = Utils.valNull(N.SortOrder);
            if (FldVal0 != FldVal1)
                rs0 += ",SortOrder=" + FldVal0;

            FldVal0 = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            FldVal1 = Utils.valNull(N.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal0 != FldVal1)
                rs0 += ",IsRequired=" + FldVal0;

            // The three audit columns are named with a leading underscore (_UpdatedBy, _UpdatedOn,
            // _IsDeleted), unlike the plain names above.
            FldVal0 = Utils.valNull(C.UpdatedBy.ToString(), true);
            FldVal1 = Utils.valNull(N.UpdatedBy.ToString(), true);
            if (FldVal0 != FldVal1)
                rs0 += ",_UpdatedBy=" + FldVal0;

            FldVal0 = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            FldVal1 = Utils.valNull(Utils.ToDateString(N.UpdatedOn));
            if (FldVal0 != FldVal1)
                rs0 += ",_UpdatedOn=" + FldVal0;

            FldVal0 = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FldVal1 = Utils.valNull(N.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal0 != FldVal1)
                rs0 += ",_IsDeleted=" + FldVal0;

            // Every entry starts with a comma, so Substring(1) removes only the first one. The key
            // text also has its single quotes doubled before the call.
            if (rs0 == "")
                return null;
            else
                return DTO.TaxRegistrationProcessingAction(await Utils.K("TaxRegistrationProcessingAction_updt",
                rs0.Substring(1), rs1.Substring(1).Replace("'", "''")));
        }

        /// <summary>
        /// Validates with CrudAction.Delete and runs the same check, so a stale or unauthorised
        /// delete throws first. The key text is sent as EntryID=&lt;id&gt;, and the int result is
        /// returned.
        /// </summary>
        public static async Task<int> DeleteTaxRegistrationProcessingAction(TaxRegistrationProcessingAction C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            var rs1 = $@"";

            var FldVal0 = $@"";

            TaxRegistrationProcessingAction N = await CRUD.TaxRegistrationProcessingActionCheck(C); // get the original record from SQL Db

            FldVal0 = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(FldVal0))
                FldVal0 = "NULL";
            rs1 += ",EntryID=" + FldVal0;

            return await Utils.M("TaxRegistrationProcessingAction_del",
                rs1.Substring(1).Replace("'", "''"));
        }

        /// <summary>
        /// Throws unless exactly one stored row matches C.EntryID and its SysRowVersion equals C's.
        /// When the updater differs from the creator, a Config row for the updater with caption
        /// db_UpdatesLimitToSelf skips the remaining checks. Otherwise a UserData lookup for the
        /// session user must find an active, non-deleted admin entry before the reporting-line
        /// query runs. If that lookup finds nothing, O is returned with no further check.
        /// </summary>
        public static async Task<TaxRegistrationProcessingAction> TaxRegistrationProcessingActionCheck(TaxRegistrationProcessingAction C)
        {
            var recs = await CRUD.TaxRegistrationProcessingAction(C.EntryID);
            if (recs == null || recs.Count != 1)
                throw new Exception("The record being updated was not found or the allowed row is > 1 row");
            TaxRegistrationProcessingAction O = recs[0];

            if (O.SysRowVersion != C.SysRowVersion)
                throw new Exception("Sorry, the data you are trying to update has been modified while you where editing it, please reload the form again with the latest copy from the server and make the required changes as the ones you have made seems to be outdated...");

            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> I = await DTO.Config($"select * from config where createdby = {C.UpdatedBy.Value.ToString()} and caption='db_UpdatesLimitToSelf'");
                if (I == null || I.Count == 0)
                {
                    List<UserData> U = await DTO.UserData($@"Select top 1 * From UserData where createdby = {Utils.GetSessionValue(Sessions.UserEntryID, "0")} and SessionID ={
                            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))} and loginname = {O.CreatedBy.Value.ToString()} and isdeleted=0 and IsActive ={1.ToString()} and isadmin={1.ToString()}");
                    if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                    {
                        // Throws when the query returns no row or its first cell is "1"; any other
                        // entry id lets the update through.
                        var T = await Utils.GetDTAsync(
                            // Check if the logged in user has authority to edit records done by other people, they have to be a the same department and the person has to be his manager

                            $@"select top 1 c.entryid from pearluseraccount u
                                    left join pearluseraccount c on isnull(u.[_ReportsTo],0) = c.entryid
                                    where (u.entryid={C.UpdatedBy.Value.ToString()} or  
                                            u.imappedemployeefk = ( select top 1 imappedemployeefk from pearluseraccount where entryid ={O.CreatedBy.Value.ToString()} ))", false, "", "");
                        if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("the record was not created by you, and you an not one of his managers");
                        }
                        else
                        {
                            T = null;
                        }
                    }

                    U = null;
                }

                I = null;
            }

            return O;
        }

        /// <summary>
        /// Returns the field unchanged only if it starts with a letter or underscore and continues
        /// with letters, digits, underscores, dots or square brackets; null or anything else
        /// becomes an empty string. Example: "t.Col" passes, while "[dbo].[Col]" fails because it
        /// starts with a bracket.
        /// </summary>
        private static string SafeSortField(string field)
        {
            if (field != null && Regex.IsMatch(field, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$"))
                return field;
            return "";
        }
    }
}
