/*
 * Creates, edits, deletes and reads StaffLoanRequestAttachment rows by assembling SQL fragments
 * column by column. The Create and Edit overloads share one name and are told apart by their
 * parameter count. Edit and delete both go through RefreshForPatch, which reloads the stored row,
 * checks that it still matches the caller's SysRowVersion, and, when the updater is not the
 * creator, runs a chain of permission lookups that can throw. Writes then go to Utils.I, K or M,
 * and every result reader is turned into a list by DTO.StaffLoanRequestAttachment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Create overload. Validation runs first, then each column contributes to several strings
        /// that are trimmed and passed to Utils.I.
        /// </summary>
        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachment(StaffLoanRequestAttachment RecItm)
        {
            // C collects column names from S, U collects values joined with Q2, W collects
            // L-prefixed column and value pairs, and V collects the F-prefixed conditions. N holds
            // the formatted value of the current column.
            string C = "";
            string V = "";
            string N = "";
            string U = "";
            string W = "";

            await BusinessLogic.ValidateBeforePost(RecItm, MyCode.Utils.CrudAction.Create);

            // For each column, N is formatted once and then appended to every string that column
            // feeds.
            N = Utils.valNull(RecItm.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            V = V + F.StaffLoanRequestFK + N;
            U = U + Q2 + N;
            C = C + S.StaffLoanRequestFK;
            W = W + L.StaffLoanRequestFK + N;

            N = Utils.valNull(RecItm.Filename);
            V = V + F.Filename + N;
            U = U + Q2 + N;
            C = C + S.Filename;
            W = W + L.Filename + N;

            // From FileSize onward, columns no longer feed V. This leaves StaffLoanRequestFK and
            // Filename as the only parts of the condition.
            N = Utils.valNull(RecItm.FileSize.ToString(), true);
            U = U + Q2 + N;
            C = C + S.FileSize;
            W = W + L.FileSize + N;

            N = Utils.valNull(RecItm.MimeType);
            U = U + Q2 + N;
            C = C + S.MimeType;
            W = W + L.MimeType + N;

            N = Utils.valNull(RecItm.Notes);
            U = U + Q2 + N;
            C = C + S.Notes;
            W = W + L.Notes + N;

            N = Utils.valNull(RecItm.AttachmentType.ToString(), true);
            U = U + Q2 + N;
            C = C + S.AttachmentType;
            W = W + L.AttachmentType + N;

            N = Utils.valNull(RecItm.CreatedBy.ToString(), true);
            U = U + Q2 + N;
            C = C + S.CreatedBy;
            W = W + L.CreatedBy + N;

            N = Utils.valNull(Utils.ToDateString(RecItm.CreatedOn));
            U = U + Q2 + N;
            C = C + S.CreatedOn;
            W = W + L.CreatedOn + N;

            // UpdatedBy, UpdatedOn and IsDeleted take fixed WebGlobal values rather than anything
            // from RecItm.
            N = WebGlobal.A52;
            U = U + Q2 + N;
            C = C + S.UpdatedBy;
            W = W + L.UpdatedBy + N;

            N = WebGlobal.A52;
            U = U + Q2 + N;
            C = C + S.UpdatedOn;
            W = W + L.UpdatedOn + N;

            N = WebGlobal.A61;
            U = U + Q2 + N;
            C = C + S.IsDeleted;
            W = W + L.IsDeleted + N;

            // C, U and W lose their first two characters and V its first five before the call, so
            // each list's leading separator must be exactly that long. In V, every Q4 is replaced
            // with Q5.
            SqlDataReader RdPost = await Utils.I(SQ.StaffLoanRequestAttachment, C.Substring(2), U.Substring(2), W.Substring(2), V.Substring(5).Replace(Q4, Q5));

            return DTO.StaffLoanRequestAttachment(RdPost);

        }

        /// <summary>
        /// Edit overload. Only columns whose formatted value differs from the freshly loaded row
        /// are written.
        /// </summary>
        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachment(StaffLoanRequestAttachment RecItm, StaffLoanRequestAttachment RecItmO)
        {
            string C = "";
            string N = "";
            string O = "";
            string V = "";

            await BusinessLogic.ValidateBeforePost(RecItm, MyCode.Utils.CrudAction.Edit);

            StaffLoanRequestAttachment RecO;
            // RefreshForPatch throws on a missing, duplicated or changed row, or on a failed
            // permission check. Otherwise it returns the stored row used as the baseline below.
            RecO = await RefreshForPatch(RecItm);

            // N receives the EntryID condition only.
            O = Utils.valNull(RecItm.EntryID.ToString(CultureInfo.InvariantCulture), true);
            N = N + L.EntryID + O;

            O = Utils.valNull(RecItm.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            V = Utils.valNull(RecO.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is appended to C only when the new formatted value differs from the stored
            // one. For example, an unchanged Filename adds nothing.
            if (O != V)
                C = C + L.StaffLoanRequestFK + O;

            O = Utils.valNull(RecItm.Filename);
            V = Utils.valNull(RecO.Filename);
            if (O != V)
                C = C + L.Filename + O;

            O = Utils.valNull(RecItm.FileSize.ToString(), true);
            V = Utils.valNull(RecO.FileSize.ToString(), true);
            if (O != V)
                C = C + L.FileSize + O;

            O = Utils.valNull(RecItm.MimeType);
            V = Utils.valNull(RecO.MimeType);
            if (O != V)
                C = C + L.MimeType + O;

            O = Utils.valNull(RecItm.Notes);
            V = Utils.valNull(RecO.Notes);
            if (O != V)
                C = C + L.Notes + O;

            O = Utils.valNull(RecItm.AttachmentType.ToString(), true);
            V = Utils.valNull(RecO.AttachmentType.ToString(), true);
            if (O != V)
                C = C + L.AttachmentType + O;

            O = Utils.valNull(RecItm.UpdatedBy.ToString(), true);
            V = Utils.valNull(RecO.UpdatedBy.ToString(), true);
            if (O != V)
                C = C + L.UpdatedBy + O;

            O = Utils.valNull(Utils.ToDateString(RecItm.UpdatedOn));
            V = Utils.valNull(Utils.ToDateString(RecO.UpdatedOn));
            if (O != V)
                C = C + L.UpdatedOn + O;

            O = Utils.valNull(RecItm.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            V = Utils.valNull(RecO.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (O != V)
                C = C + L.IsDeleted + O;

            // With no differences the method returns null and sends no update.
            if (C == "")
                return null;

            // C loses two leading characters and N five, mirroring the create path.
            SqlDataReader RdPost = await Utils.K(SQ.StaffLoanRequestAttachment, C.Substring(2), N.Substring(5).Replace(Q4, Q5));


            return DTO.StaffLoanRequestAttachment(RdPost);

        }

        /// <summary>
        /// Delete by EntryID. The returned integer comes from Utils.M.
        /// </summary>
        public static async Task<int> StaffLoanRequestAttachmentDelete(StaffLoanRequestAttachment RecItm)
        {
            await BusinessLogic.ValidateBeforePost(RecItm, MyCode.Utils.CrudAction.Delete);

            StaffLoanRequestAttachment RecO;
            // RecO is not read afterwards. The call is kept for its checks, which can throw before
            // the delete.
            RecO = await RefreshForPatch(RecItm);
            string C = "";
            string N = "";

            N = RecItm.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(N)) N = WebGlobal.A52;

            C = C + L.EntryID + N;

            return await Utils.M(SQ.StaffLoanRequestAttachment, C.Substring(5).Replace(Q4, Q5));


        }

        /// <summary>
        /// Loads the stored row for RecItm.EntryID and enforces the version and ownership rules
        /// shared by edit and delete.
        /// </summary>
        private static async Task<StaffLoanRequestAttachment> RefreshForPatch(StaffLoanRequestAttachment RecItm)
        {
            List<StaffLoanRequestAttachment> Recs = await StaffLoanRequestAttachment(RecItm.EntryID);
            StaffLoanRequestAttachment RecO;

            // Exactly one row must come back. Null, zero or several rows throw the resource
            // message.
            if (Recs != null && Recs.Count == 1)
                RecO = Recs[0];
            else
                throw new Exception(System.Resources.Resources.RecordUnAvailableOnTheServer);

            // A SysRowVersion mismatch means the row changed after the caller loaded it.
            if (RecO.SysRowVersion != RecItm.SysRowVersion)
                throw new Exception("Changes Has Been Made On This Record After You Have Loaded The Data<br><br>Please Retrieve The Data Again");


            // The ownership checks run only when both IDs are present and differ. For example,
            // creator 4 and updater 9 trigger them, while updater 4, or a null UpdatedBy, skips
            // them.
            if ((RecItm.UpdatedBy.HasValue && RecO.CreatedBy.HasValue) && (RecO.CreatedBy.Value != RecItm.UpdatedBy.Value))
            {
                // If any config row matches the updater, no further checks run.
                List<Config> RecConfig = await DTO.Config("SELECT Top 1 * FROM [config] WHERE IsDeleted = 0 AND InstitutionEntryID=InstitutionFK AND EntityFK = " + RecItm.UpdatedBy.Value.ToString() + " AND InstitutionFK = @InstitutionID");

                if (RecConfig == null || RecConfig.Count == 0)
                {
                    // The user-data lookup uses the session's user and session IDs, with
                    // WebGlobal.A52 in place of any missing session value.
                    List<UserData> RecUD = await DTO.UserData("SELECT TOP 1 * from v_userdata WHERE IsDeleted = 0 AND InstitutionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, WebGlobal.A52) + " AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, WebGlobal.A52) + " AND EntityID =" + RecO.CreatedBy.Value.ToString() +" AND StaffLoanRequestAttachment0UR = " + 1.ToString() + " AND StaffLoanRequestAttachment0 = " + 1.ToString());

                    // The name check below applies only when that user-data row is active and not
                    // deleted. Otherwise the method falls through and returns RecO.
                    if (RecUD != null && RecUD.Count > 0 && RecUD[0].IsActive && !RecUD[0].IsDeleted)
                    {
                        // Both the updater and the creator ID go into one IN list.
                        DataTable dt = await Utils.GetDTAsync("SELECT [Name] From v_userdata WHERE iscurrent = 1 AND RecordEntryID IN ("+ RecItm.UpdatedBy.Value.ToString() + Q2 + RecO.CreatedBy.Value.ToString() + ") AND StaffLoanRequestAttachment0UR = 1 option (OPTIMIZE FOR UNKNOWN)",false,"","");
                         
                        // The method throws when no names come back, or when the first cell of the
                        // first row equals WebGlobal.A61.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == WebGlobal.A61)
                        {
                            throw new Exception("<H4>@E2000  You Don't Have The Right To UpdatefEdit This Record</H4>");
                        }

                        dt = null;
                    }

                    RecUD = null;
                }
                RecConfig = null;
            }
            return RecO;
        }

        /// <summary>
        /// Unfiltered read using ALL with the default page number and page size.
        /// </summary>
        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachment()
        {
                 SqlDataReader RdPost = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));


            return DTO.StaffLoanRequestAttachment(RdPost);

        }

        /// <summary>
        /// BYEntryID is followed directly by the invariant digits of EntryID.
        /// </summary>
        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachment(int EntryID)
        {
                 SqlDataReader RdPost = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestAttachment.BYEntryID + EntryID.ToString(CultureInfo.InvariantCulture));


            return DTO.StaffLoanRequestAttachment(RdPost);

        }

        /// <summary>
        /// FK is passed as ALL's first argument, with default paging.
        /// </summary>
        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachments(string FK, string Filter)
        {
                 SqlDataReader RdPost = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestAttachment.ALL(FK, Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.StaffLoanRequestAttachment(RdPost);

        }

    }
}
