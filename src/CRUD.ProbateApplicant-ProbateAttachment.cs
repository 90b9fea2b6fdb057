/*
 * Provides short-named ProbateApplicant readers and ProbateAttachment writers for the CRUD class.
 * Each builds query text from OTWB fragments, runs it through Utils.V, I, K or M, and maps the
 * reader with a DTO method. The readers differ in how they select rows: by one int, by two strings
 * that must be numeric or match a fixed token, by paging alone, or by paging plus a screened
 * column or filter. UFDB, VFDB and WFDB follow the ProbateApplicant Add, Edit and Delete pattern
 * for attachments: ValidateBeforePost comes first, and edit and delete also await ValidateExisting
 * before building any text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Globalization;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ProbateApplicant>> PFDB(int P)
        {
            List<ProbateApplicant> ListData = null;
            // P is an int formatted with the invariant culture, so only digits and possibly a sign
            // reach the query.
            SqlDataReader RD = await Utils.V(OTWB.B(2812186) + P.ToString(CultureInfo.InvariantCulture));
            ListData = DTO.ProbateApplicant(RD);
            return ListData;
        }
        public static async Task<List<ProbateApplicant>> QFDB(string P, string Q)
        {
            List<ProbateApplicant> ListData = null;
            // P and Q are each accepted only if, lowercased, they equal a fixed fragment or parse
            // as an int, and each has its own exception. Example: "12" passes and "12a" throws. A
            // null P or Q throws NullReferenceException from ToLower.
            if (P.ToLower() != OTWB.B(1525)){
                int n;
                if(!int.TryParse(P,out n))
                {
                    throw new Exception(OTWB.B(2013802));
                }
            }
            if (Q.ToLower() != OTWB.B(1525)){
                int n;
                if(!int.TryParse(Q,out n))
                {
                    throw new Exception(OTWB.B(1973566));
                }
            }

            // Both checked strings are spliced in as given. P follows the leading fragment, and Q
            // follows the fragment that also marks Applicant in the ProbateApplicant Add filter.
            SqlDataReader RD = await Utils.V(OTWB.B(2812305) + P + OTWB.B(1973113) + Q);
            ListData = DTO.ProbateApplicant(RD);
            return ListData;
        }
        public static async Task<List<ProbateApplicant>> RFDB(string P, int Q, int R)
        {
            List<ProbateApplicant> ListData = null;
            // Runs only the paged base query, passing P as the search text and Q and R in the page
            // and page-size positions that the Probate readers use.
            SqlDataReader RD = await Utils.V(Models.ProbateApplicant.ALL(P, Q, R));
            ListData = DTO.ProbateApplicant(RD);
            return ListData;
        }
        public static async Task<List<ProbateApplicant>> SFDB(string P, string Q, int R, int S, int T)
        {
            // Q is placed between the same two fragments the Probate key-column reader uses, with
            // R as the int value, and Q must pass IsFilterCondition before it is spliced in.
            if (!IsFilterCondition(Q)) throw new Exception("Invalid filter");
            List<ProbateApplicant> ListData = null;
            SqlDataReader RD = await Utils.V(Models.ProbateApplicant.ALL(P, S, T) + OTWB.B(1493668) + Q + OTWB.B(1493675) + R.ToString(CultureInfo.InvariantCulture));
            ListData = DTO.ProbateApplicant(RD);
            return ListData;
        }
        public static async Task<List<ProbateApplicant>> TFDB(string P, int Q, int R, string S)
        {
            // S is appended unchanged after the paged base query, so it has to pass
            // IsFilterCondition first.
            if (!IsFilterCondition(S)) throw new Exception("Invalid filter");
            List<ProbateApplicant> ListData = null;
            SqlDataReader RD = await Utils.V(Models.ProbateApplicant.ALL(P, Q, R) + S);
            ListData = DTO.ProbateApplicant(RD);
            return ListData;
        }
        public static async Task<List<ProbateAttachment>> UFDB(ProbateAttachment P)
        {
            List<ProbateAttachment> ListData = null;
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Create);
            // Four lists grow in step. V is the filter over ProbateFK and Filename, C holds the
            // values, W the columns and S the assignments, and N holds the current value.
            string W = string.Empty;
            string V = string.Empty;
            string N = string.Empty;
            string C = string.Empty;
            string S = string.Empty;
            N = Utils.valNull(P.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            V = string.Concat(V, OTWB.B(2013221), N);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(2013256);
            S = string.Concat(S, OTWB.B(2013279), N);
            // Filename, MimeType and Notes go through valNull without the second flag, whereas the
            // numeric and audit fields pass true, so text and numbers are normalised differently.
            N = Utils.valNull(P.Filename);
            V = string.Concat(V, OTWB.B(1510186), N);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1510219);
            S = string.Concat(S, OTWB.B(1510240), N);
            // FileSize goes into the values, columns and assignments but not the filter, so from
            // here on V keeps only its two entries.
            N = Utils.valNull(P.FileSize.ToString(), true);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1510267);
            S = string.Concat(S, OTWB.B(1510288), N);
            N = Utils.valNull(P.MimeType);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1510315);
            S = string.Concat(S, OTWB.B(1510336), N);
            N = Utils.valNull(P.Notes);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1493949);
            S = string.Concat(S, OTWB.B(1493964), N);
            N = Utils.valNull(P.AttachmentType.ToString(), true);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1510363);
            S = string.Concat(S, OTWB.B(1510396), N);
            N = Utils.valNull(P.CreatedBy.ToString(), true);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1492285);
            S = string.Concat(S, OTWB.B(1492308), N);
            N = Utils.valNull(Utils.ToDateString(P.CreatedOn));
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1492337);
            S = string.Concat(S, OTWB.B(1492360), N);
            // The last three columns take fixed fragments rather than attachment values, the same
            // fragments the ProbateApplicant insert uses.
            N = OTWB.B(1525);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1492389);
            S = string.Concat(S, OTWB.B(1492412), N);
            N = OTWB.B(1525);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1492441);
            S = string.Concat(S, OTWB.B(1492464), N);
            N = OTWB.B(1534);
            C = string.Concat(C, OTWB.B(2226), N);
            W += OTWB.B(1492493);
            S = string.Concat(S, OTWB.B(1492516), N);
            // Lists lose their first two characters and the filter its first five, which removes
            // what the first fragment put in front. The filter then gets the fixed substitution
            // before Utils.I runs with the attachment table fragment.
            SqlDataReader RD = await Utils.I(OTWB.B(2812428), W.Substring(2), C.Substring(2), S.Substring(2), V.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            ListData = DTO.ProbateAttachment(RD);
            return ListData;
        }
        public static async Task<List<ProbateAttachment>> VFDB(ProbateAttachment P)
        {
            List<ProbateAttachment> ListData = null;
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Edit);
            string W = string.Empty;
            string V = string.Empty;
            string O = string.Empty;
            string N = string.Empty;
            // PO is the record ValidateExisting returns, and only fields whose valNull form
            // differs from it are appended to W.
            ProbateAttachment R = await ValidateExisting(P);
            ProbateAttachment PO = R;
            O = Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            V = string.Concat(V, OTWB.B(1492638), O);
            O = Utils.valNull(P.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            N = Utils.valNull(PO.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            if (O != N) W = string.Concat(W, OTWB.B(2013279), O);
            O = Utils.valNull(P.Filename);
            N = Utils.valNull(PO.Filename);
            if (O != N) W = string.Concat(W, OTWB.B(1510240), O);
            O = Utils.valNull(P.FileSize.ToString(), true);
            N = Utils.valNull(PO.FileSize.ToString(), true);
            if (O != N) W = string.Concat(W, OTWB.B(1510288), O);
            O = Utils.valNull(P.MimeType);
            N = Utils.valNull(PO.MimeType);
            if (O != N) W = string.Concat(W, OTWB.B(1510336), O);
            O = Utils.valNull(P.Notes);
            N = Utils.valNull(PO.Notes);
            if (O != N) W = string.Concat(W, OTWB.B(1493964), O);
            O = Utils.valNull(P.AttachmentType.ToString(), true);
            N = Utils.valNull(PO.AttachmentType.ToString(), true);
            if (O != N) W = string.Concat(W, OTWB.B(1510396), O);
            O = Utils.valNull(P.UpdatedBy.ToString(), true);
            N = Utils.valNull(PO.UpdatedBy.ToString(), true);
            if (O != N) W = string.Concat(W, OTWB.B(1492412), O);
            O = Utils.valNull(Utils.ToDateString(P.UpdatedOn));
            N = Utils.valNull(Utils.ToDateString(PO.UpdatedOn));
            // Example: if only Notes changed, W holds a single Notes assignment. The UpdatedBy and
            // UpdatedOn checks add entries only when those values changed as well.
            if (O != N) W = string.Concat(W, OTWB.B(1492464), O);
            O = Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            N = Utils.valNull(PO.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (O != N) W = string.Concat(W, OTWB.B(1492516), O);
            // If nothing changed, the method returns null and Utils.K is never called.
            if (W == "") return null;
            
            SqlDataReader RD = await Utils.K(OTWB.B(2812428), W.Substring(2), V.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            ListData = DTO.ProbateAttachment(RD);
            return ListData;
        }
        public static async Task<int> WFDB(ProbateAttachment P)
        {
            int ReplyID;
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Delete);
            string W = string.Empty;
            string V = string.Empty;
            // ValidateExisting is awaited before the filter is built, so if it throws, the delete
            // is not issued.
            ProbateAttachment O = await ValidateExisting(P);
            ProbateAttachment N = O;
            V = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(V))
            {
                V = OTWB.B(1525);
            }
            W = string.Concat(W, OTWB.B(1492638), V);
            // Utils.M receives the attachment table fragment and the trimmed, substituted EntryID
            // filter, and its int result is returned unchanged.
            ReplyID = await Utils.M(OTWB.B(2812428), W.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return ReplyID;
        }
    }
}
