/*
 * Provides list, search, edit and delete operations for GLTrans records on the partial CRUD class.
 * It builds SQL text, hands it to Utils helpers, and turns the SqlDataReader results into lists
 * with DTO.GLTrans. Put and Delete both first run BusinessLogic.ValidateBeforePost and then
 * Duplicate. Duplicate reloads the stored row through GLTrans(int), throws unless exactly one row
 * matches with the same SysRowVersion, and applies a role check when the editor differs from the
 * creator. Put then compares each listed field against that stored copy and sends only the changed
 * ones, while Delete sends only the EntryID condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        //========= LIST =========

        public static async Task<List<GLTrans>> GLTrans ()
        {

            // Models.GLTrans.ALL gets an empty first argument plus Utils.PageNumberDefault and
            // Utils.PageSizeDefault, so this list is bounded by whatever page those defaults
            // select rather than taken from the table as a whole.
            SqlDataReader dr = await Utils.V(Models.GLTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            {
                return DTO.GLTrans(dr);
            }

        }//======


        //========= LIST - ADVANCED search =========


        public static async Task<List<GLTrans>> List (string SearchValue, string SearchDescription, string SearchEntryID,

                                                            string SearchTransTypeFK, string SearchAccountCreditFK,

                                                           string SearchAccountDebitFK, string SearchJobFK)
        {




            // The literal "-1" means no filter for every search argument; any other SearchValue
            // must be text DateTime.TryParse accepts, so "abc" throws here before any SQL is
            // built.
            if (SearchValue.ToLower() != "-1" && !DateTime.TryParse(SearchValue, out DateTime testDateTime))

                throw new System.Exception("Invalid value for [GLTrans.GJTransDate]");




            // The integer filters are checked with int.TryParse because they are placed into the
            // SQL unquoted; "12" passes, while "12a" throws before the query text exists.
            if (SearchEntryID.ToLower() != "-1" && !int.TryParse(SearchEntryID, out Int32 testSearchEntryID))

                throw new System.Exception("Invalid value for [GLTrans.EntryID]");




            if (SearchTransTypeFK.ToLower() != "-1" && !int.TryParse(SearchTransTypeFK, out Int32 testSearchTransTypeFK))

                throw new System.Exception("Invalid value for [GLTrans.TransTypeFK]");




            if (SearchAccountCreditFK.ToLower() != "-1" && !int.TryParse(SearchAccountCreditFK, out Int32 testSearchAccountCreditFK))

                throw new System.Exception("Invalid value for [GLTrans.AccountCreditFK]");




            if (SearchAccountDebitFK.ToLower() != "-1" && !int.TryParse(SearchAccountDebitFK, out Int32 testSearchAccountDebitFK))

                throw new System.Exception("Invalid value for [GLTrans.AccountDebitFK]");




            if (SearchJobFK.ToLower() != "-1" && !int.TryParse(SearchJobFK, out Int32 testJobFK))

                throw new System.Exception("Invalid value for [GLTrans.JobFK]");




            // Argument order must match dbo.GLTRANS_SEARCH. The two text values are quoted with
            // each single quote doubled, so it's becomes it''s, and a null description becomes an
            // empty string. The five integer values, "-1" included, go in bare, and
            // SearchDescription is the only argument not checked above.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.GLTRANS_SEARCH('" + SearchValue.Replace("'", "''") + "', '" + (SearchDescription ?? "").Replace("'", "''") + "', " + SearchEntryID + ", " + SearchTransTypeFK + ", " +

                                                         SearchAccountCreditFK + ", " + SearchAccountDebitFK + ", " + SearchJobFK + ")");

            {
                return DTO.GLTrans(dr);
            }



        }



        //==========

        public static async Task<List<GLTrans>> Put (GLTrans u)
        {


            // Validation for the Edit action runs before the stored copy is loaded and compared.
            await BusinessLogic.ValidateBeforePost(u, Utils.CrudAction.Edit);

            //==================



            var SQL = "";


            // FV holds each field's new formatted value and FR the stored one; both sides pass
            // through Utils.valNull with the same arguments, so they compare as like-for-like
            // strings.
            string FV = "";
            string FR = "";

            // Gathers the where clause for the update, separately from the change list kept in
            // SQL.
            string msgs = "";


            // Duplicate throws when the row is missing, when its SysRowVersion differs from u's,
            // or when the role check fails, so an edit against a stale copy stops here; its result
            // is the baseline for every comparison below.
            var original = await CRUD.Duplicate(u);



            // The key goes into the where clause unconditionally and never into the change list,
            // because it identifies the row instead of being changed.
            FV = Utils.valNull(u.EntryID.ToString(CultureInfo.InvariantCulture), true);
            msgs += " AND EntryID = " + FV;






            // Each block below follows one pattern: when new and stored text differ, a "<Label>"
            // marker plus the new value is appended to SQL. A change to only Amount and Notes
            // therefore yields two marker segments, in that order.
            FV = Utils.valNull(u.TransRef);
            FR = Utils.valNull(original.TransRef);
            if (FV != FR) SQL += "<Trans Ref>" + FV;





            // Both dates go through Utils.ToDateString so new and stored values are compared in
            // the same text form.
            FV = Utils.valNull(Utils.ToDateString(u.TransDate));
            FR = Utils.valNull(Utils.ToDateString(original.TransDate));
            if (FV != FR) SQL += "<Date>" + FV;





            // The invariant culture keeps numbers independent of the server culture, so 1234.5 is
            // never written as 1234,5.
            FV = Utils.valNull(u.Amount.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Amount>" + FV;





            FV = Utils.valNull(u.CurrencyFK.ToString(), true);
            FR = Utils.valNull(original.CurrencyFK.ToString(), true);
            if (FV != FR) SQL += "<Currency>" + FV;





            FV = Utils.valNull(u.TransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.TransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Trans Type>" + FV;





            FV = Utils.valNull(u.AccountDebitFK.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.AccountDebitFK.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Debit Account>" + FV;





            FV = Utils.valNull(u.AccountCreditFK.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.AccountCreditFK.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Credit Account>" + FV;





            FV = Utils.valNull(u.JobFK.ToString(), true);
            FR = Utils.valNull(original.JobFK.ToString(), true);
            if (FV != FR) SQL += "<Dept - Job>" + FV;





            FV = Utils.valNull(u.Notes);
            FR = Utils.valNull(original.Notes);
            if (FV != FR) SQL += "<Notes>" + FV;





            FV = Utils.valNull(u.Quantity.ToString(), true);
            FR = Utils.valNull(original.Quantity.ToString(), true);
            if (FV != FR) SQL += "<Quantity>" + FV;





            FV = Utils.valNull(u.UnitsOfMeasureFK.ToString(), true);
            FR = Utils.valNull(original.UnitsOfMeasureFK.ToString(), true);
            if (FV != FR) SQL += "<UOM>" + FV;





            FV = Utils.valNull(u.IsDebitDetailsPosted.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.IsDebitDetailsPosted.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Is Debit Posted>" + FV;





            FV = Utils.valNull(u.IsCreditDetailsPosted.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.IsCreditDetailsPosted.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Is Credit Posted>" + FV;





            FV = Utils.valNull(u.ReversalFK.ToString(), true);
            FR = Utils.valNull(original.ReversalFK.ToString(), true);
            if (FV != FR) SQL += "<Reversal>" + FV;





            FV = Utils.valNull(u.IsMemo.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.IsMemo.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Is Memo>" + FV;





            FV = Utils.valNull(u.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Is Recurring>" + FV;





            // UpdatedBy and UpdatedOn are diffed like any other field, so a change in either one
            // alone is enough to produce an update.
            FV = Utils.valNull(u.UpdatedBy.ToString(), true);
            FR = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (FV != FR) SQL += "<Updated By>" + FV;





            FV = Utils.valNull(Utils.ToDateString(u.UpdatedOn));
            FR = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (FV != FR) SQL += "<Updated On>" + FV;





            // IsDeleted is diffed here too, so changing it through Put is sent as an ordinary
            // field change rather than through Delete.
            FV = Utils.valNull(u.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FR = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FV != FR) SQL += "<Is Deleted>" + FV;





            // Returning null instead of an empty list signals that nothing was sent; callers must
            // handle null.
            if (SQL == "") //no change was made
                return null;


            // The change list is never empty here because of the check above, and msgs always
            // begins with " AND EntryID = ", so both Substring calls stay in range.
            SqlDataReader dr = await Utils.K(new Models.GLTrans()._TableName, SQL.Substring(2), msgs.Substring(5).Replace("SQLToDateFormat", ""));

            // The reader returned by Utils.K is mapped by DTO.GLTrans into the result list.
            return DTO.GLTrans(dr);


        }//=====





        //========= DELETE =========

        public static async Task<int> Delete (GLTrans u)
        {


            // Deletion runs the same validation entry point with the Delete action, then
            // Duplicate, whose row-version and role checks throw before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(u, Utils.CrudAction.Delete);

            //==================



            var SQL_T = "";


            var original = await CRUD.Duplicate(u);


            string EntryID = "";
            EntryID = u.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryID)) EntryID = "-1";
            // SQL_T always begins with " AND EntryID = ", so Substring(5) stays in range.
            SQL_T += " AND EntryID = " + EntryID;



            // For EntryID 42 the clause is " AND EntryID = 42", which Substring(5) cuts to
            // "EntryID = 42" before it goes to Utils.M with the table name from a new GLTrans
            // instance; the int it returns is passed straight back.
            return await Utils.M(new Models.GLTrans()._TableName, SQL_T.Substring(5).Replace("SQLToDateFormat", ""));

        }//=====




        public static async Task<GLTrans> Duplicate (GLTrans u)
        {

            // Reloads by key through GLTrans(int); zero rows and more than one row are both
            // treated as not found.
            var list = await CRUD.GLTrans(u.EntryID);

            if (list == null || list.Count != 1)
                throw new System.Exception("No record found for duplicate");

            var oGLTrans = list[0];

            // SysRowVersion works as a concurrency token: if the stored row has a different
            // version from the caller's copy, the operation stops here.
            if (oGLTrans.SysRowVersion != u.SysRowVersion)
                throw new System.Exception("Cannot duplicate a record that is marked inactive or deleted");



            // check role only when the record was created by another user
            // --
            if (u.UpdatedBy.HasValue && oGLTrans.CreatedBy.HasValue && oGLTrans.CreatedBy.Value != u.UpdatedBy.Value)
            {

                // Any CONFIG row whose CONFIGID equals the updater's id skips the role lookup and
                // returns the stored record at once.
                var userList = await DTO.Config("SELECT * FROM [CONFIG] WHERE [CONFIGID] = " + u.UpdatedBy.Value.ToString() + "");
                if (userList != null && userList.Count > 0)
                    return oGLTrans;


                {
                    // check role

                    var CRUDUserData = await DTO.UserData("SELECT * FROM [DATA] WHERE [ENTRYID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " and [SESSIONID] = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + " and [UPDATEDBY] = " + oGLTrans.CreatedBy.Value.ToString() + " and [UPDATEDROLE] <> " + 1.ToString() + " and [ISACTIVE] = " + 1.ToString());

                    // The database function is consulted only when a DATA row matches the
                    // session's user and session ids, the creator, a role other than 1 and
                    // ISACTIVE = 1, and that first row is active and not deleted; with no such row
                    // the record is returned unchecked.
                    if (CRUDUserData != null && CRUDUserData.Count > 0 && CRUDUserData[0].IsActive && !CRUDUserData[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync("SELECT DBO_DRARILINUSERGETROLE(" + u.UpdatedBy.Value.ToString() + "," + oGLTrans.CreatedBy.Value.ToString() + ")", false, "", "");
                        // A null table, no rows, or a first cell of "0" all mean the updater may
                        // not act on the creator's record.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new System.Exception("Insufficient privileges to duplicate a record created for another user");
                    }

                }

            }//created by/role check

            // Reached when no role check applied, when the check passed, or when no session row
            // matched.
            return oGLTrans;


        }//======




        //========= GLTrans =========


        public static async Task<List<GLTrans>> GLTrans(int id)
        {

            // The id is formatted with the invariant culture, so the SQL literal is plain digits
            // with at most a leading minus.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.GLTrans WHERE [ENTRYID] = " + id.ToString(CultureInfo.InvariantCulture));

            {
                return DTO.GLTrans(dr);
            }

        }//======


    }//===
}//===
