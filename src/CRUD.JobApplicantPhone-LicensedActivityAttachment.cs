/*
 * Reads JobApplicantPhone rows, deletes one by EntryID and inserts a LicensedActivityAttachment
 * row. Each read builds query text, awaits V and maps the returned reader with
 * DTO.JobApplicantPhone. Delete runs BusinessLogic.ValidateBeforePost, then
 * GetJobApplicantPhoneForChange, which reloads the row, compares SysRowVersion and, when the
 * updater differs from the creator, runs config, user and team lookups that can throw. Utils.M is
 * reached only if none of these throws. The insert grows four strings in step, one segment per
 * column, and passes them to Utils.I.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region JobApplicantPhone
        // Get All JobApplicantPhone
        public static async Task<List<JobApplicantPhone>> JobApplicantPhone()
        {
            // Empty filter with the default page number and page size.
            var A = await V(ErpWeb.Services.Models.JobApplicantPhone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobApplicantPhone(A);
        }

        // Get JobApplicantPhone By Key
        public static async Task<List<JobApplicantPhone>> JobApplicantPhoneByKey(string Key)
        {
            // Key is accepted only if its lower-case form equals the B(1525) text or it parses as
            // an int, so "42" passes and "4x" throws before any query runs.
            if (Key.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Key, out int ID))
                throw new Exception(global::A.OTWB.B(2306235));
            // The Key text is appended as the caller gave it.
            var A = await V(global::A.OTWB.B(2471360) + Key);
            return DTO.JobApplicantPhone(A);
        }

        // Get JobApplicantPhone By EntryID
        public static async Task<List<JobApplicantPhone>> JobApplicantPhone(
            int EntryID)
        {
            // Invariant culture keeps the number free of culture-specific formatting.
            var A = await V(global::A.OTWB.B(2471239) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobApplicantPhone(A);
        }
        public static async Task<List<JobApplicantPhone>> JobApplicantPhone(string W = "", int Offset = 1, int Limit = 25)
        {
            // Offset goes into the slot that the parameterless overload fills with
            // PageNumberDefault, and Limit into the page-size slot.
            var A = await V(ErpWeb.Services.Models.JobApplicantPhone.ALL(W, Offset, Limit));
            return DTO.JobApplicantPhone(A);
        }
        // Get All JobApplicantPhone With Where And OrderBy
        public static async Task<List<JobApplicantPhone>> JobApplicantPhone(string W = "", string Orderby = "", int Offset = 1, int Page = 1, int Limit = 25)
        {
            // Orderby must pass IsFilterCondition before it is concatenated. Page and Limit go to
            // ALL, while Orderby and Offset are appended after it behind their own separators, so
            // Offset here is separate from the page.
            if (!IsFilterCondition(Orderby)) throw new Exception("Invalid filter");
            var A = await V(ErpWeb.Services.Models.JobApplicantPhone.ALL(W, Page, Limit)
                + global::A.OTWB.B(1493668) + Orderby + global::A.OTWB.B(1493675) + Offset.ToString(CultureInfo.InvariantCulture));
            return DTO.JobApplicantPhone(A);
        }

        // Get All JobApplicantPhone With Where And Appended Clause
        public static async Task<List<JobApplicantPhone>> JobApplicantPhone(string W, int Offset, int Limit, string Extra)
        {
            // Extra is checked by IsFilterCondition, then appended unchanged after the ALL query
            // text.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            var A = await V(ErpWeb.Services.Models.JobApplicantPhone.ALL(W, Offset, Limit) + Extra);
            return DTO.JobApplicantPhone(A);
        }



        // Delete JobApplicantPhone
        public static async Task<int> DeleteJobApplicantPhone(JobApplicantPhone C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string A = "", B = "";
            // Called for its checks. It throws when the row is missing, the version differs or
            // access is refused, which stops the delete before Utils.M runs.
            var D = await GetJobApplicantPhoneForChange(C);
            B = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(B)) B = global::A.OTWB.B(1525);


            A += global::A.OTWB.B(1492638) + B;
            // Substring(5) drops the first five characters of the built condition, so A must hold
            // at least five characters. The int count from Utils.M is the method's result.
            var O = await Utils.M(global::A.OTWB.B(2471192), A.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return O;
        }

        // Check JobApplicantPhone before change
        public static async Task<JobApplicantPhone> GetJobApplicantPhoneForChange(JobApplicantPhone C)
        {
            var A = await CRUD.JobApplicantPhone(C.EntryID);
            var D = A;

            // Zero rows or more than one row for the EntryID both count as changed or deleted.
            if (D == null || D.Count != 1) throw new Exception(global::A.OTWB.B(1492669));


            var F = D[0];
            // Optimistic concurrency: the posted SysRowVersion must match the stored row's.
            if (F.SysRowVersion != C.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // Access checks run only when UpdatedBy and CreatedBy are both set and differ. For
            // example, creator 7 with updater 7 skips them, while updater 9 enters them.
            if (C.UpdatedBy != null &&
                F.CreatedBy != null && F.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var B = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                var E = B;

                // Any config row for the updater grants access and skips the remaining checks.
                if (E == null || E.Count == 0)
                {
                    // A missing session value is replaced by the B(1525) text.
                    var P = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
                        Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + F.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) +
                        1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    var G = P;

                    // The team query runs only for a found, active, non-deleted user. With no such
                    // user the method returns without error.
                    if (G != null && G.Count > 0 && G[0].IsActive && !G[0].IsDeleted)
                    {
                        var H = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value
                            + global::A.OTWB.B(2226) + F.CreatedBy.Value + global::A.OTWB.B(1492969));
                        var I = H;
                        // A null table, no rows, or a first cell equal to the B(1534) text refuses
                        // the change.
                        if (I == null ||
                            I.Rows.Count == 0 ||
                            I.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }

            }
            // Returns the stored row, not the posted one.
            return F;
        }

        // Add LicensedActivityAttachment new Row
        public static async Task<List<LicensedActivityAttachment>> AddLicensedActivityAttachment(LicensedActivityAttachment C)
        {
            var A = "";

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            // D receives terms only for LicensedActivityFK and Filename, while A, G and H receive
            // a segment for every column.
            string D = "", F = "", G = "", H = "";

            // The true flag is passed for numeric fields and left off for text and dates.
            F = Utils.valNull(C.LicensedActivityFK.ToString(CultureInfo.InvariantCulture), true);
            D += global::A.OTWB.B(2471490) + F;
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(2471543);
            H += global::A.OTWB.B(2471584) + F;

            F = Utils.valNull(C.Filename);
            D += global::A.OTWB.B(1510186) + F;
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1510219);
            H += global::A.OTWB.B(1510240) + F;

            F = Utils.valNull(C.FileSize.ToString(), true);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1510267);
            H += global::A.OTWB.B(1510288) + F;

            F = Utils.valNull(C.MimeType);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1510315);
            H += global::A.OTWB.B(1510336) + F;

            F = Utils.valNull(C.Notes);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1493949);
            H += global::A.OTWB.B(1493964) + F;

            F = Utils.valNull(C.AttachmentType.ToString(), true);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1510363);
            H += global::A.OTWB.B(1510396) + F;

            F = Utils.valNull(C.CreatedBy.ToString(), true);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1492285);
            H += global::A.OTWB.B(1492308) + F;

            F = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1492337);
            H += global::A.OTWB.B(1492360) + F;

            // The last three columns take fixed values instead of posted data: B(1525) twice, then
            // B(1534).
            F = global::A.OTWB.B(1525);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1492389);
            H += global::A.OTWB.B(1492412) + F;

            F = global::A.OTWB.B(1525);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1492441);
            H += global::A.OTWB.B(1492464) + F;

            F = global::A.OTWB.B(1534);
            G += global::A.OTWB.B(2226) + F;
            A += global::A.OTWB.B(1492493);
            H += global::A.OTWB.B(1492516) + F;


            // Substring(2) trims the leading separator from A, G and H, and Substring(5) trims the
            // leading one from D.
            var I = await Utils.I(global::A.OTWB.B(2471631), A.Substring(2), G.Substring(2), H.Substring(2),
                D.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LicensedActivityAttachment(I);

        }
        #endregion JobApplicantPhone
    }
}
