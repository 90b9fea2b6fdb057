using System;
using System.Collections.Generic;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// orderBy must pass IsFilterCondition. It is then appended after the text that ALL builds
        /// from the other three arguments.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppn>> TitleDocValidationAppn(string WhereClause,int pageNumber,int entriesPerPage,string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var DS = await MyCode.Utils.V(ErpWeb.Services.Models.TitleDocValidationAppn.ALL(WhereClause, pageNumber, entriesPerPage)+orderBy);
            return DTO.TitleDocValidationAppn(DS);
        }

        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachment()
        {
            // Default page: an empty filter with PageNumberDefault and PageSizeDefault.
            var DS = await MyCode.Utils.V(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.TitleDocValidationAppnAttachment(DS);
        }

        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachment(int EntryID)
        {
            // Appends the invariant-culture EntryID to SIW. PostGetCurrentAfter requires this to
            // yield exactly one row for an existing attachment.
            var DS = await MyCode.Utils.V(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.SIW + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TitleDocValidationAppnAttachment(DS);
        }

        /// <summary>
        /// Insert overload. The key clause holds only TitleDocValidationAppnFK and Filename, while
        /// every field goes into the column, value and SET lists. UpdatedBy and UpdatedOn always
        /// start as NULL and IsDeleted as FalseS, regardless of d.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachment(TitleDocValidationAppnAttachment d)
        {
            await BusinessLogic.ValidateBeforePost(d, MyCode.Utils.CrudAction.Create);

            string FN = "";
            string F = "";
            string VS = "";
            string P = "";
            string sVi = "";
            // Each line extends FN, VS and P together, so columns, values and assignments stay in
            // the same order; sVi collects key terms that start with " and".
            F = MyCode.Utils.valNull(d.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true); sVi = sVi + " and TitleDocValidationAppnFK=" + F; FN = FN + @", TitleDocValidationAppnFK"; VS = VS + ", " + F; P = P + ", TitleDocValidationAppnFK=" + F;
            F = MyCode.Utils.valNull(d.Filename); sVi = sVi + " and [Filename]=" + F; FN = FN + @", [Filename]"; VS = VS + ", " + F; P = P + ", [Filename]=" + F;
            F = MyCode.Utils.valNull(d.FileSize.ToString(), true); FN = FN + @", FileSize"; VS = VS + ", " + F; P = P + ", FileSize=" + F;
            F = MyCode.Utils.valNull(d.MimeType); FN = FN + @", MimeType"; VS = VS + ", " + F; P = P + ", MimeType=" + F;
            F = MyCode.Utils.valNull(d.Notes); FN = FN + @", Notes"; VS = VS + ", " + F; P = P + ", Notes=" + F;
            F = MyCode.Utils.valNull(d.AttachmentType.ToString(), true); FN = FN + @", AttachmentType"; VS = VS + ", " + F; P = P + ", AttachmentType=" + F;
            F = MyCode.Utils.valNull(d.CreatedBy.ToString(), true); FN = FN + @", CreatedBy"; VS = VS + ", " + F; P = P + ", CreatedBy=" + F;
            F = MyCode.Utils.valNull(MyCode.Utils.ToDateString(d.CreatedOn)); FN = FN + @", CreatedOn"; VS = VS + ", " + F; P = P + ", CreatedOn=" + F;
            F = "NULL"; FN = FN + @", UpdatedBy"; VS = VS + ", " + F; P = P + ", UpdatedBy=" + F;
            F = "NULL"; FN = FN + @", UpdatedOn"; VS = VS + ", " + F; P = P + ", UpdatedOn=" + F;
            F = MyCode.Utils.FalseS; FN = FN + @", IsDeleted"; VS = VS + ", " + F; P = P + ", IsDeleted=" + F;

            // Substring(2) removes the leading ", " of each list and Substring(5) the leading "
            // and " of the key. For example, " and TitleDocValidationAppnFK=5 and [Filename]=F"
            // becomes "TitleDocValidationAppnFK=5 and [Filename]=F".
            var DS = await MyCode.Utils.I(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.I, FN.Substring(2), VS.Substring(2), P.Substring(2), sVi.Substring(5).Replace(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.oS, ErpWeb.Services.Models.TitleDocValidationAppnAttachment.nS));
            return DTO.TitleDocValidationAppnAttachment(DS);
        }

        /// <summary>
        /// Compares each field's valNull text with the stored row and sends only the fields that
        /// differ, keyed on EntryID. CreatedBy and CreatedOn are never compared, so they are not
        /// updated here.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachmentUpdate(TitleDocValidationAppnAttachment d)
        {
            await BusinessLogic.ValidateBeforePost(d, MyCode.Utils.CrudAction.Edit);

            string F = "";
            string F2 = "";
            string U = "";
            string VS = "";

            // The reload and its checks run before any SQL is built; an exception ends the update.
            TitleDocValidationAppnAttachment t0 = await TitleDocValidationAppnAttachmentPostGetCurrentAfter(d);

            VS = VS + " and EntryID=" + MyCode.Utils.valNull(d.EntryID.ToString(CultureInfo.InvariantCulture), true);
            F = MyCode.Utils.valNull(d.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            F2 = MyCode.Utils.valNull(t0.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            if (F != F2) U = U + ", TitleDocValidationAppnFK=" + F;
            F = MyCode.Utils.valNull(d.Filename);
            F2 = MyCode.Utils.valNull(t0.Filename);
            if (F != F2) U = U + ", [Filename]=" + F;
            F = MyCode.Utils.valNull(d.FileSize.ToString(), true);
            F2 = MyCode.Utils.valNull(t0.FileSize.ToString(), true);
            if (F != F2) U = U + ", FileSize=" + F;
            F = MyCode.Utils.valNull(d.MimeType);
            F2 = MyCode.Utils.valNull(t0.MimeType);
            if (F != F2) U = U + ", MimeType=" + F;
            F = MyCode.Utils.valNull(d.Notes);
            F2 = MyCode.Utils.valNull(t0.Notes);
            if (F != F2) U = U + ", Notes=" + F;
            F = MyCode.Utils.valNull(d.AttachmentType.ToString(), true);
            F2 = MyCode.Utils.valNull(t0.AttachmentType.ToString(), true);
            if (F != F2) U = U + ", AttachmentType=" + F;
            F = MyCode.Utils.valNull(d.UpdatedBy.ToString(), true);
            F2 = MyCode.Utils.valNull(t0.UpdatedBy.ToString(), true);
            if (F != F2) U = U + ", UpdatedBy=" + F;
            F = MyCode.Utils.valNull(MyCode.Utils.ToDateString(d.UpdatedOn));
            F2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(t0.UpdatedOn));
            if (F != F2) U = U + ", UpdatedOn=" + F;
            F = MyCode.Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            F2 = MyCode.Utils.valNull(t0.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F != F2) U = U + ", IsDeleted=" + F;

            // Returning null rather than an empty list tells the caller that no column changed and
            // nothing was sent.
            if (U == "") return null;

            var DS = await MyCode.Utils.K(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.I, U.Substring(2), VS.Substring(5).Replace(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.oS, ErpWeb.Services.Models.TitleDocValidationAppnAttachment.nS));
            return DTO.TitleDocValidationAppnAttachment(DS);
        }

        /// <summary>
        /// Runs the same reload and checks, then deletes by EntryID and returns the integer from
        /// Utils.M.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> TitleDocValidationAppnAttachmentDelete(TitleDocValidationAppnAttachment d)
        {
            await BusinessLogic.ValidateBeforePost(d, MyCode.Utils.CrudAction.Delete);

            string W = "";
            string Wit = "";

            TitleDocValidationAppnAttachment t0 = await TitleDocValidationAppnAttachmentPostGetCurrentAfter(d);

            Wit = d.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Wit)) Wit = "NULL";
            W = W + " and EntryID=" + Wit;

            int r = await MyCode.Utils.M(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.I, W.Substring(5).Replace(ErpWeb.Services.Models.TitleDocValidationAppnAttachment.oS, ErpWeb.Services.Models.TitleDocValidationAppnAttachment.nS));
            return r;
        }

        /// <summary>
        /// Exactly one row must come back for d.EntryID and its SysRowVersion must match d's.
        /// Cross-user rules apply only when d.UpdatedBy and the row's CreatedBy are both set and
        /// differ.
        /// </summary>
        public static async System.Threading.Tasks.Task<TitleDocValidationAppnAttachment> TitleDocValidationAppnAttachmentPostGetCurrentAfter(TitleDocValidationAppnAttachment d)
        {
            var tt = await CRUD.TitleDocValidationAppnAttachment(d.EntryID);
            if (tt == null || tt.Count != 1) throw new Exception("Cannot re-fetch newly saved row");
            var r = tt[0];

            if (r.SysRowVersion != d.SysRowVersion) throw new Exception("Concurrency issue with the save operation. Re-check values before saving again.");

            // The permission path starts only if the updating user has at least one UserPrefs
            // Config row; without one, the stored row is returned unchecked.
            if (d.UpdatedBy != null && r.CreatedBy != null && r.CreatedBy != d.UpdatedBy)
            {
                var ui = await DTO.Config("And FKType='UserPrefs' and FKID=" + d.UpdatedBy.Value + "");
                if (ui != null && ui.Count > 0)
                {
                    // Loads the user whose EntryID comes from the first active-session row for the
                    // creator. When no session row matches, ISNULL falls back to EntryID 1. The
                    // computed IsActive is 1 only when IsActive is 1 and IsDeleted is 0, with
                    // NULLs read as 0.
                    var uid = await DTO.UserData($"Select UserName, PersonalEmail, convert(bit, case when isnull(IsActive,0) = 1 and isnull(IsDeleted,0) = 0 then 1 else 0 end) IsActive, AllowedUserCategories, IsSysAdmin, PhotoData, PhotoType,IsDeleted from UserM Where EntryID=isnull((select top 1 EntryID from _ActiveSessions{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")} where SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))} and UserFK={r.CreatedBy.Value}), 1) and AccountFk= 1");
                    var e = uid != null && uid.Count > 0 && uid[0].IsActive && !uid[0].IsDeleted;
                    // Only an active, undeleted user from that query leads to the permission
                    // lookup; otherwise the row is returned.
                    if (e)
                    {
                        // Pairs the updater's and the creator's UserPrefs Config rows on Param1
                        // and reads the updater's NFValue. No row, or a first value equal to
                        // FalseS, throws.
                        var x = await MyCode.Utils.GetDTAsync($"Select UI.NFValue from Config as UI join Config as OU on OU.FKType = UI.FKType and UI.Param1 =OU.Param1 where UI.FKType = 'UserPrefs' and UI.FKID = {d.UpdatedBy.Value} and OU.FKID = {r.CreatedBy.Value}");
                        if (x == null || x.Rows.Count == 0 || x.Rows[0][0].ToString() == MyCode.Utils.FalseS) throw new Exception("No permission to manage records for other users");
                    }
                }
            }

            return r;
        }

    }
}
