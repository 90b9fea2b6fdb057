/*
 * Reads, edits and deletes WsElvedorApiUploadFile rows by building SQL text, running it through V,
 * K or M, and mapping the readers with DTO.WsElvedorApiUploadFile. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost and then WsElvedorApiUploadFileCheck. That check reloads the
 * stored row by EntryID, rejects a stale SysRowVersion and applies the ownership rule when the
 * updater is not the creator. Edit then writes only the columns whose formatted value differs from
 * the reloaded row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{   //---------------------------------------------------
    public partial class CRUD
    {
        //---------------------------------------------------
        public static async Task<List<WsElvedorApiUploadFile>> WsElvedorApiUploadFile()
        {
            // Unfiltered read: an empty search term with the default page number and page size
            // from Utils, passed to ALL to build the query.
            var r = DTO.WsElvedorApiUploadFile(await V(ErpWeb.Services.Models.WsElvedorApiUploadFile.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return r;
        }

        public static async Task<List<WsElvedorApiUploadFile>> WsElvedorApiUploadFile(int EntryID)
        {
            // Returns a list rather than a single row; WsElvedorApiUploadFileCheck treats any
            // count other than one as an error. The invariant culture keeps the id as plain
            // digits.
            var r = DTO.WsElvedorApiUploadFile(await V("SELECT * FROM [WsElvedorApiUploadFile] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
            return r;
        }

        public static async Task<List<WsElvedorApiUploadFile>> WsElvedorApiUploadFile(string SearchTerm, int StartIndex, int StopIndex)
        {
            var r = DTO.WsElvedorApiUploadFile(await V(ErpWeb.Services.Models.WsElvedorApiUploadFile.ALL(SearchTerm, StartIndex, StopIndex)));
            return r;
        }

        public static async Task<List<WsElvedorApiUploadFile>> WsElvedorApiUploadFile(string RecordsPerPage, string FilterSearchBox, string PagingPageNumber)
        {
            // Each argument may be the word all in any letter case. Otherwise RecordsPerPage and
            // PagingPageNumber must parse as an int and FilterSearchBox may have at most 250
            // characters. Any other value throws a resource-message exception before SQL is built,
            // and a null argument fails at ToLower with NullReferenceException.
            if (!(RecordsPerPage.ToLower()=="all" || int.TryParse(RecordsPerPage, out _)))
                throw new Exception(Resources.Resource.ErrInvalideRecordsPerPage);
            if (!(FilterSearchBox.ToLower() == "all" || FilterSearchBox.Length <= 250))
                throw new Exception(Resources.Resource.ErrSizeFilterSearchBox);
            if (!(PagingPageNumber.ToLower() == "all" || int.TryParse(PagingPageNumber, out _)))
                throw new Exception(Resources.Resource.ErrInvalidePagingPageNumber);
            // The two paging values are wrapped in single quotes, so 25 reaches the procedure as
            // '25', while the filter goes through SingleQuotesExceptNull.
            var r = DTO.WsElvedorApiUploadFile(await V("EXEC [WsElvedorApiUploadFile_Paging] @RecordsPerPage='" + RecordsPerPage + "', @FilterSearchBox=" + SingleQuotesExceptNull(FilterSearchBox) + ", @PagingPageNumber='" + PagingPageNumber + "'"));
            return r;
        }
        //---------------------------------------------------
        public static async Task<List<WsElvedorApiUploadFile>> Edit(WsElvedorApiUploadFile o)
        {
            await BusinessLogic.ValidateBeforePost(o, CrudAction.Edit);
            string setT = "";
            string rFilter = "";
            string b = "";
            string a = "";
            // Reloads the stored row and enforces the version and ownership checks. The returned
            // row is the baseline every column below is compared against, so an exception here
            // stops the edit before any SQL is sent.
            var after = await WsElvedorApiUploadFileCheck(o);
            // EntryID only forms the filter and never joins the SET list, so this method cannot
            // change the key.
            b = valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            rFilter += " AND EntryID=" + b;
            b = valNull(o.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), true);
            a = valNull(after.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), true);
            // Every column follows one pattern: format the incoming and stored values with valNull
            // in the same way, and append an assignment only when the two strings differ. Changing
            // only Filename leaves setT holding just the Filename assignment.
            if (a != b)
                setT += ",\n[WsElvedorApiFK] =" + b;
            b = valNull(o.Filename);
            a = valNull(after.Filename);
            if (a != b)
                setT += ",\n[Filename] =" + b;
            b = valNull(o.IsBinary.ToString(CultureInfo.InvariantCulture), true);
            a = valNull(after.IsBinary.ToString(CultureInfo.InvariantCulture), true);
            if (a != b)
                setT += ",\n[IsBinary] =" + b;
            b = valNull(o.CustomerId);
            a = valNull(after.CustomerId);
            if (a != b)
                setT += ",\n[CustomerId] =" + b;
            b = valNull(o.Username);
            a = valNull(after.Username);
            if (a != b)
                setT += ",\n[Username] =" + b;
            b = valNull(o.Password);
            a = valNull(after.Password);
            if (a != b)
                setT += ",\n[Password] =" + b;
            b = valNull(o.UploadFileResult.ToString(), true);
            a = valNull(after.UploadFileResult.ToString(), true);
            if (a != b)
                setT += ",\n[UploadFileResult] =" + b;
            b = valNull(o.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            a = valNull(after.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            if (a != b)
                setT += ",\n[SenderFK] =" + b;
            b = valNull(o.UpdatedBy.ToString(), true);
            a = valNull(after.UpdatedBy.ToString(), true);
            if (a != b)
                setT += ",\n[UpdatedBy] =" + b;
            b = valNull(ToDateString(o.UpdatedOn));
            a = valNull(ToDateString(after.UpdatedOn));
            if (a != b)
                setT += ",\n[UpdatedOn] =" + b;
            b = valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            a = valNull(after.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a != b)
                setT += ",\n[IsDeleted] =" + b;
            b = valNull(o.CustomerMandateFK.ToString(), true);
            a = valNull(after.CustomerMandateFK.ToString(), true);
            if (a != b)
                setT += ",\n[CustomerMandateFK] =" + b;
            b = valNull(o.IppFundingAccountFK.ToString(), true);
            a = valNull(after.IppFundingAccountFK.ToString(), true);
            if (a != b)
                setT += ",\n[IppFundingAccountFK] =" + b;
            b = valNull(o.IceCheckFK.ToString(), true);
            a = valNull(after.IceCheckFK.ToString(), true);
            if (a != b)
                setT += ",\n[IceCheckFK] =" + b;
            b = valNull(ToDateString(o.DateConfirmed));
            a = valNull(ToDateString(after.DateConfirmed));
            if (a != b)
                setT += ",\n[DateConfirmed] =" + b;
            b = valNull(o.IcePaymentFK.ToString(), true);
            a = valNull(after.IcePaymentFK.ToString(), true);
            if (a != b)
                setT += ",\n[IcePaymentFK] =" + b;
            // Null, not an empty list, tells the caller that nothing was written.
            if (setT == "") return null; // no change
            // Substring(2) drops the comma and newline before the first assignment. Substring(5)
            // drops the leading " AND ", so " AND EntryID=7" becomes "EntryID=7".
            var s = DTO.WsElvedorApiUploadFile(await K("WsElvedorApiUploadFile", setT.Substring(2), rFilter.Substring(5).Replace("[UpdatedBy], ", "")));
            return s;
        }

        //---------------------------------------------------
        public static async Task<int> Delete(WsElvedorApiUploadFile o)
        {
            await BusinessLogic.ValidateBeforePost(o, CrudAction.Delete);
            string setT = "";
            string rFilter = "";
            // Called for its exceptions: a missing row, a stale SysRowVersion or a failed
            // ownership check stops the delete before M runs.
            await WsElvedorApiUploadFileCheck(o);
            setT = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(setT)) setT = "null";
            rFilter += " AND EntryID=" + setT;
            return await M("WsElvedorApiUploadFile", rFilter.Substring(5).Replace("[UpdatedBy], ", ""));
        }
        //---------------------------------------------------

        public static async Task<WsElvedorApiUploadFile> WsElvedorApiUploadFileCheck(WsElvedorApiUploadFile o)
        {
            var r = await WsElvedorApiUploadFile(o.EntryID);
            // Zero rows and several rows both raise ErrDuplicatedRecordID.
            if (r == null || r.Count != 1) throw new Exception(Resources.Resource.ErrDuplicatedRecordID);
            var after = r[0];
            // Optimistic concurrency: an edit based on an older read carries an older
            // SysRowVersion and is rejected here.
            if (after.SysRowVersion != o.SysRowVersion) throw new Exception(Resources.Resource.ErrRecordWasEditedByAnotherUser);
            // The rules below run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A creator editing their own row passes straight through.
            if (o.UpdatedBy.HasValue && after.CreatedBy.HasValue && after.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // Any Config row whose code is E followed by the updater's id grants access at
                // once.
                var cf = await DTO.Config("Where code='E" + o.UpdatedBy.Value.ToString() + "'");
                if (cf != null && cf.Count > 0) return after;
                // Next, the session user needs an active, undeleted UserData row for this creator
                // with WriteRecord set. If no such row is found, the method still returns the
                // stored row.
                var ud = await DTO.UserData("Where UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "") +
                        " AND SessionID='" + GetSessionValue(Sessions.SessionID, "") + "' AND UserEntryID2=" + after.CreatedBy.Value.ToString() + " AND WriteRecord=" + (1).ToString() + " AND IsDeleted=" + (0).ToString()) ;
                if (ud != null && ud.Count>0 && ud[0].IsActive && !ud[0].IsDeleted)
                {
                    var userCustomerAcc = await GetDTAsync("Select CustomerAccountFK from UserEntry Where EntryID=" + o.UpdatedBy.Value.ToString() + " AND CreatedBy=" + after.CreatedBy.Value.ToString());
                    // When that UserData row exists, the updater's UserEntry row must name this
                    // creator in CreatedBy and hold CustomerAccountFK 1; otherwise
                    // ErrRecordWasIsNotYours is thrown.
                    if (userCustomerAcc == null || userCustomerAcc.Rows.Count==0 || userCustomerAcc.Rows[0][0].ToString()!= "1")
                        throw new Exception(Resources.Resource.ErrRecordWasIsNotYours);
                    userCustomerAcc = null;
                }
            }
            return after;
        }
    }
}
