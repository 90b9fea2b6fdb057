/*
 * Reads LegalProceeding and LegalProceedingAttachment rows and creates, updates and deletes
 * attachments on the shared CRUD class. Reads send SQL text through Utils.V and map the reader
 * with DTO methods. Create, update and delete first run BusinessLogic.ValidateBeforePost. Update
 * and delete then call CheckLegalProceedingAttachment, which reloads the stored row, enforces the
 * row version and applies a same-company rule when the updater is not the creator. Writes build
 * comma-joined column and value lists by hand and pass them to Utils.I, K or M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LegalProceeding>> LegalProceeding(string search, int page, int pageSize, string condition)
        {
            // The caller's condition is appended unchanged to the ALL query, so IsFilterCondition
            // is the only check on it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader Kf = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.LegalProceeding.ALL(search, page, pageSize) + condition);
            List<ErpWeb.Services.Models.LegalProceeding> Lf = DTO.LegalProceeding(Kf);
            return Lf;
        }
        public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment()

        {
            // Reads a fixed first page of 25 rows with an empty search string.
            SqlDataReader Kf = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.LegalProceedingAttachment.ALL("",1,25));
            List<ErpWeb.Services.Models.LegalProceedingAttachment> Lf = DTO.LegalProceedingAttachment(Kf);
            return Lf;
        }
        public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment(int entryID)

        {
            // Single-row read by key; the invariant culture keeps the number free of locale
            // formatting.
            SqlDataReader Kf = await ErpWeb.Services.MyCode.Utils.V("exec [dbo].[usp_sLegalProceedingAttachment] @EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture)+ "");
            List<ErpWeb.Services.Models.LegalProceedingAttachment> Lf = DTO.LegalProceedingAttachment(Kf);
            return Lf;
        }

        public static async Task<List<LegalProceedingAttachment>> CreateLegalProceedingAttachment(LegalProceedingAttachment s)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(s, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Bd collects column names, Cd the duplicate-check filter, Dd the current value, Ed
            // the values list and Fd the name-value pairs.
            string Bd, Cd, Dd, Ed, Fd;            

            Bd = "";
            Cd = "";
            Dd = "";
            Ed = "";
            Fd = "";
            // Only LegalProceedingFK and Filename go into the filter Cd; the other columns are
            // written but not matched on. After the first two columns, Bd reads ",
            // [LegalProceedingFK], [Filename]".
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.LegalProceedingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Cd = Cd + " AND LegalProceedingFK = " + Dd;
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [LegalProceedingFK]";
            Fd = Fd + ", [LegalProceedingFK] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.Filename);
            Cd = Cd + " AND Filename = " + Dd;
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [Filename]";
            Fd = Fd + ", [Filename] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.FileSize.ToString(), true);
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [FileSize]";
            Fd = Fd + ", [FileSize] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.MimeType);
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [MimeType]";
            Fd = Fd + ", [MimeType] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.Notes);
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [Notes]";
            Fd = Fd + ", [Notes] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.AttachmentType.ToString(), true);
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [AttachmentType]";
            Fd = Fd + ", [AttachmentType] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.CreatedBy.ToString(), true);
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [CreatedBy]";
            Fd = Fd + ", [CreatedBy] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(s.CreatedOn));
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [CreatedOn]";
            Fd = Fd + ", [CreatedOn] = " + Dd;
            // UpdatedBy, UpdatedOn and IsDeleted are forced to NULL, NULL and 0 on create,
            // whatever the incoming object holds.
            Dd = "NULL";
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [UpdatedBy]";
            Fd = Fd + ", [UpdatedBy] = " + Dd;
            Dd = "NULL";
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [UpdatedOn]";
            Fd = Fd + ", [UpdatedOn] = " + Dd;
            Dd = "0";
            Ed = Ed + ", " + Dd;
            Bd = Bd + ", [IsDeleted]";
            Fd = Fd + ", [IsDeleted] = " + Dd;

            // Substring(2) drops the leading ", " from the three lists and Substring(5) drops the
            // leading " AND " from the filter. For example, ", [LegalProceedingFK], [Filename]..."
            // becomes "[LegalProceedingFK], [Filename]...". In the filter every @ is changed to #.
            SqlDataReader Kf = await ErpWeb.Services.MyCode.Utils.I("LegalProceedingAttachment", Bd.Substring(2), Ed.Substring(2), Fd.Substring(2), Cd.Substring(5).Replace("@", "#"));
            List<ErpWeb.Services.Models.LegalProceedingAttachment> Lf = DTO.LegalProceedingAttachment(Kf);
            return Lf;
        }

        public static async Task<List<LegalProceedingAttachment>> UpdateLegalProceedingAttachment(LegalProceedingAttachment s)
        {
            // Edit validation runs first, then CheckLegalProceedingAttachment; its result zOb is
            // the stored row that each new value is compared against.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(s, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            LegalProceedingAttachment data;
            string Bd, Cd, Dd, Ed;
            LegalProceedingAttachment zOb;
            

            Bd = "";
            Cd = "";
            Dd = "";
            Ed = "";
            data = await ErpWeb.Services.Models.CRUD.CheckLegalProceedingAttachment(s);
            zOb = data;
            data = null;
            // Cd holds the key condition; Substring(1) later removes its leading comma, giving for
            // example "EntryID = 7".
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Cd = Cd + ",EntryID = " + Dd + "";
            // Each column is added to Bd only when the valNull form of the new value differs from
            // that of the stored value, so unchanged columns stay out of the statement. CreatedBy
            // and CreatedOn are never compared, so this method cannot change them.
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.LegalProceedingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.LegalProceedingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Dd != Ed) Bd = Bd + ", [LegalProceedingFK] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.Filename);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.Filename);
            if (Dd != Ed) Bd = Bd + ", [Filename] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.FileSize.ToString(), true);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.FileSize.ToString(), true);
            if (Dd != Ed) Bd = Bd + ", [FileSize] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.MimeType);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.MimeType);
            if (Dd != Ed) Bd = Bd + ", [MimeType] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.Notes);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.Notes);
            if (Dd != Ed) Bd = Bd + ", [Notes] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.AttachmentType.ToString(), true);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.AttachmentType.ToString(), true);
            if (Dd != Ed) Bd = Bd + ", [AttachmentType] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.UpdatedBy.ToString(), true);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.UpdatedBy.ToString(), true);
            if (Dd != Ed) Bd = Bd + ", [UpdatedBy] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(s.UpdatedOn));
            Ed = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(zOb.UpdatedOn));
            if (Dd != Ed) Bd = Bd + ", [UpdatedOn] = " + Dd;
            Dd = ErpWeb.Services.MyCode.Utils.valNull(s.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Ed = ErpWeb.Services.MyCode.Utils.valNull(zOb.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Dd != Ed) Bd = Bd + ", [IsDeleted] = " + Dd;

            // With no changed column the method returns null rather than an empty list, and
            // Utils.K is not called; callers must handle null.
            if (Bd == "") return null;

            // Example: if only Notes changed, Bd is ", [Notes] = ..." and Substring(2) passes
            // "[Notes] = ..." together with the condition "EntryID = 7".
            SqlDataReader Kf = await ErpWeb.Services.MyCode.Utils.K("LegalProceedingAttachment", Bd.Substring(2), Cd.Substring(1).Replace("@", "#"));
            List<ErpWeb.Services.Models.LegalProceedingAttachment> Lf = DTO.LegalProceedingAttachment(Kf);
            return Lf;
        }

        public static async Task<int> DeleteLegalProceedingAttachment(LegalProceedingAttachment s)
        {
            // The same validation and stored-row check used for edits run before deleting, so a
            // stale SysRowVersion or a cross-company user blocks the delete.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(s, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            LegalProceedingAttachment data;
            string Bd, Cd;
            LegalProceedingAttachment zOb;
            int res;

            Bd = "";
            Cd = "";
            data = await ErpWeb.Services.Models.CRUD.CheckLegalProceedingAttachment(s);
            zOb = data;
            data = null;
            Cd = s.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Cd)) Cd = "NULL";
            Bd = Bd + ",EntryID = " + Cd + "";

            // Utils.M gets the table name and the key condition; its integer result is returned as
            // is.
            res = await ErpWeb.Services.MyCode.Utils.M("LegalProceedingAttachment", Bd.Substring(1).Replace("@", "#"));            
            return res;
        }

        /// <summary>
        /// Loads the stored attachment and returns it if the caller may change it, and throws
        /// otherwise. The caller's SysRowVersion must equal the stored one. When UpdatedBy and the
        /// stored CreatedBy are both set and differ, the updater passes if their ApproverConfigID
        /// points at an existing Config row, or if the creator is not found, inactive or deleted.
        /// Otherwise both users must share one SupportingOrganizationID.
        /// </summary>
        public static async Task<LegalProceedingAttachment> CheckLegalProceedingAttachment(LegalProceedingAttachment s)
        {
            List<LegalProceedingAttachment> data;
            LegalProceedingAttachment Zb;
            List<Config> Zob;
            List<UserData> Zob2;
            DataTable dt;

            data = await ErpWeb.Services.Models.CRUD.LegalProceedingAttachment(s.EntryID);

            // Zero rows and several rows are both treated as missing.
            if (data == null || data.Count != 1)
                throw new Exception("The requested data does not exist.");

            Zb = data[0];

            // A row version mismatch means the row changed after the caller read it.
            if (Zb.SysRowVersion != s.SysRowVersion)
                throw new Exception("The data was already modified by someone. Please refresh the page and try again in case you still want to modify this info.");

            if (s.UpdatedBy != null && Zb.CreatedBy != null && Zb.CreatedBy.Value != s.UpdatedBy.Value)
            {
                // The updater's ApproverConfigID is looked up in dbo.Config; a match skips the
                // company check entirely.
                Zob = await DTO.Config("SELECT * FROM dbo.Config (NOLOCK) WHERE ConfigID = (SELECT ApproverConfigID FROM dbo.UserData (NOLOCK) WHERE EntryID = " + s.UpdatedBy.Value.ToString() + ")");

                if (Zob != null && Zob.Count > 0)
                    return Zb;

                // Fetches the creator through usp_sUserData, passing the session's user and
                // session IDs, plus 1 for ApplicationConfigID and VerifyUserApp.
                Zob2 = await DTO.UserData("exec [dbo].[usp_sUserData] @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ",@EntryID = " + Zb.CreatedBy.Value.ToString()
                    + ",@ApplicationConfigID = " + (1).ToString()
                    + ",@VerifyUserApp = " + (1).ToString());

                // An unknown, inactive or deleted creator leaves no company to compare with, so
                // the stored row is returned.
                if (Zob2 == null || Zob2.Count <= 0 || (Zob2[0].IsActive == false || Zob2[0].IsDeleted == true))
                    return Zb;

                // Counts distinct SupportingOrganizationID values across the two employee IDs.
                // Updater 5 and creator 9 both in organization 3 give a count of 1, so the query
                // returns 1; different organizations give 2, so it returns 0.
                dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT CASE WHEN COUNT(DISTINCT SupportingOrganizationID) = 1 THEN 1 ELSE 0 END FROM dbo.vwBusinessPartnerEmployee WHERE BizPartnerEmpEntryID IN (" + s.UpdatedBy.Value.ToString() + ", " + Zb.CreatedBy.Value.ToString() + ")", false, "", "");

                // A null table, an empty table, or a 0 result throws.
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    throw new Exception("The person who created this record is not from the same company as the current user.");
            }
            return Zb;
        }
    }
}
