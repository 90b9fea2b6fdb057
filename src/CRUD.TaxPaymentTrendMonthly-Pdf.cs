/*
 * Reads TaxPaymentTrendMonthly rows with a filter suffix, and reads, inserts, updates and deletes
 * ent.Pdf rows. Post is the shared guard for update and delete: it reloads the row by EntryID
 * through Pdf(int), requires a matching SysRowVersion, runs user-rights queries when a different
 * user is editing, and returns the stored row. PdfUpdate compares each editable column against
 * that stored row and sends only the changed assignments, while PdfDelete only needs Post to
 * succeed. Each of the three write methods first awaits BusinessLogic.ValidateBeforePost with its
 * own CrudAction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthly(string FederalEIN, int year, int MinYear, string Suffix)
        {
            // Suffix is appended verbatim after the text ALL builds from FederalEIN, year and
            // MinYear, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader Dr = await Utils.V(Models.TaxPaymentTrendMonthly.ALL(FederalEIN, year, MinYear) + Suffix);
            return DTO.TaxPaymentTrendMonthly(Dr);
        }

        #region 			O

        public static async Task<List<Pdf>> Pdf(int ID)
        {
            // Matches a single ent.Pdf row on EntryID. The id is formatted with the invariant
            // culture, so 42 becomes "42".
            SqlDataReader Dr = await Utils.V(@"SELECT * FROM ent.Pdf A WHERE A.[EntryID] = " + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Pdf(Dr);
        }

        public static async Task<List<Pdf>> PdfC()
        {
            // Returns the first page with an empty filter and the Utils default page number and
            // page size.
            SqlDataReader Dr = await Utils.V(Models.Pdf.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Pdf(Dr);
        }

        #endregion 			O

        #region 			Create

        /// <summary>
        /// Four strings are built: Fields holds the column names, Data2 the values, Data3 the "col
        /// = value" pairs, and Data4 the "p.col = value" pairs. Data4 is filled only for
        /// pdfFileName and FileVersion.
        /// </summary>
        public static async Task<List<Pdf>> PdfInsert(Pdf Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);
            string Fields = "";
            string Data2 = "";
            string Data3 = "";
            string Data4 = "";

            string PDFFileName_1;
            PDFFileName_1 = Utils.valNull(Data.PdfFileName);
            Data2 = Data2 + ", " + PDFFileName_1;
            Fields = Fields + ", " + "pdfFileName";
            Data3 = Data3 + ", pdfFileName = " + PDFFileName_1;
            Data4 = Data4 + ", " + "p." + "pdfFileName = " + PDFFileName_1;
            string FileVersion_1;
            FileVersion_1 = Utils.valNull(Data.FileVersion);
            Data2 = Data2 + ", " + FileVersion_1;
            Fields = Fields + ", " + "FileVersion";
            Data3 = Data3 + ", FileVersion = " + FileVersion_1;
            Data4 = Data4 + ", " + "p." + "FileVersion = " + FileVersion_1;
            string DownloadLink_1;
            DownloadLink_1 = Utils.valNull(Data.DownloadLink);
            Data2 = Data2 + ", " + DownloadLink_1;
            Fields = Fields + ", " + "DownloadLink";
            Data3 = Data3 + ", DownloadLink = " + DownloadLink_1;
            string Notes_1;
            Notes_1 = Utils.valNull(Data.Notes);
            Data2 = Data2 + ", " + Notes_1;
            Fields = Fields + ", " + "Notes";
            Data3 = Data3 + ", Notes = " + Notes_1;
            string CreatedBy_1;
            CreatedBy_1 = Utils.valNull(Data.CreatedBy.ToString(), true);
            Data2 = Data2 + ", " + CreatedBy_1;
            Fields = Fields + ", " + "CreatedBy";
            Data3 = Data3 + ", CreatedBy = " + CreatedBy_1;
            string CreatedOn_1;
            CreatedOn_1 = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            Data2 = Data2 + ", " + CreatedOn_1;
            Fields = Fields + ", " + "CreatedOn";
            Data3 = Data3 + ", CreatedOn = " + CreatedOn_1;
            string UpdatedBy_1;
            // UpdatedBy and UpdatedOn are always null and IsDeleted is always false on insert,
            // whatever Data holds.
            UpdatedBy_1 = "null";
            Data2 = Data2 + ", " + UpdatedBy_1;
            Fields = Fields + ", " + "UpdatedBy";
            Data3 = Data3 + ", UpdatedBy = " + UpdatedBy_1;
            string UpdatedOn_1;
            UpdatedOn_1 = "null";
            Data2 = Data2 + ", " + UpdatedOn_1;
            Fields = Fields + ", " + "UpdatedOn";
            Data3 = Data3 + ", UpdatedOn = " + UpdatedOn_1;
            string IsDeleted_1;
            IsDeleted_1 = "false";
            Data2 = Data2 + ", " + IsDeleted_1;
            Fields = Fields + ", " + "IsDeleted";
            Data3 = Data3 + ", IsDeleted = " + IsDeleted_1;
            string InstructionsLink_1;
            InstructionsLink_1 = Utils.valNull(Data.InstructionsLink);
            Data2 = Data2 + ", " + InstructionsLink_1;
            Fields = Fields + ", " + "InstructionsLink";
            Data3 = Data3 + ", InstructionsLink = " + InstructionsLink_1;
            string FieldCount_1;
            FieldCount_1 = Utils.valNull(Data.FieldCount.ToString(), true);
            Data2 = Data2 + ", " + FieldCount_1;
            Fields = Fields + ", " + "FieldCount";
            Data3 = Data3 + ", FieldCount = " + FieldCount_1;
            // Substring(2) strips the leading ", " from Fields, Data2 and Data3. Every "<null>" in
            // the trimmed Data4 is removed before the call.
            SqlDataReader Dr = await Utils.I("ent.Pdf_Insert", Fields.Substring(2), Data2.Substring(2), Data3.Substring(2), Data4.Substring(5).Replace("<null>", ""));
            return DTO.Pdf(Dr);
        }

        #endregion 			Create

        #region 			Update

        /// <summary>
        /// After validation, Post supplies the stored row, and each column pair is formatted the
        /// same way so that only real changes add a "col = value" pair. For example, only Notes
        /// changing gives Fields = "Notes = " plus the new value after the trim. CreatedBy and
        /// CreatedOn are never compared.
        /// </summary>
        public static async Task<List<Pdf>> PdfUpdate(Pdf Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            string Fields = "";
            string Data1 = "";
            Pdf Data2;
            // Post throws on a missing row, a version mismatch or denied rights, which stops the
            // update before any SET text exists.
            Pdf Data3 = await CRUD.Post(Data);
            Data2 = Data3;
            Data3 = null;
            // Convert.ToInt32 is applied to EntryID and the result is formatted with the invariant
            // culture to build the key assignment.
            Data1 = Data1 + ", EntryID = " + Utils.valNull(Convert.ToInt32(Data.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string PDFFileName_1 = Utils.valNull(Data.PdfFileName);
            string PDFFileName_2 = Utils.valNull(Data2.PdfFileName);
            if (PDFFileName_1 != PDFFileName_2)
            {
                Fields = Fields + ", " + "PDFFileName" + " = " + PDFFileName_1;
            }
            string FileVersion_1 = Utils.valNull(Data.FileVersion);
            string FileVersion_2 = Utils.valNull(Data2.FileVersion);
            if (FileVersion_1 != FileVersion_2)
            {
                Fields = Fields + ", " + "FileVersion" + " = " + FileVersion_1;
            }
            string DownloadLink_1 = Utils.valNull(Data.DownloadLink);
            string DownloadLink_2 = Utils.valNull(Data2.DownloadLink);
            if (DownloadLink_1 != DownloadLink_2)
            {
                Fields = Fields + ", " + "DownloadLink" + " = " + DownloadLink_1;
            }
            string Notes_1 = Utils.valNull(Data.Notes);
            string Notes_2 = Utils.valNull(Data2.Notes);
            if (Notes_1 != Notes_2)
            {
                Fields = Fields + ", " + "Notes" + " = " + Notes_1;
            }
            string UpdatedBy_1 = Utils.valNull(Data.UpdatedBy.ToString(), true);
            string UpdatedBy_2 = Utils.valNull(Data2.UpdatedBy.ToString(), true);
            if (UpdatedBy_1 != UpdatedBy_2)
            {
                Fields = Fields + ", " + "UpdatedBy" + " = " + UpdatedBy_1;
            }
            string UpdatedOn_1 = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            string UpdatedOn_2 = Utils.valNull(Utils.ToDateString(Data2.UpdatedOn));
            if (UpdatedOn_1 != UpdatedOn_2)
            {
                Fields = Fields + ", " + "UpdatedOn" + " = " + UpdatedOn_1;
            }
            string IsDeleted_1 = Utils.valNull(Data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string IsDeleted_2 = Utils.valNull(Data2.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (IsDeleted_1 != IsDeleted_2)
            {
                Fields = Fields + ", " + "IsDeleted" + " = " + IsDeleted_1;
            }
            string InstructionsLink_1 = Utils.valNull(Data.InstructionsLink);
            string InstructionsLink_2 = Utils.valNull(Data2.InstructionsLink);
            if (InstructionsLink_1 != InstructionsLink_2)
            {
                Fields = Fields + ", " + "InstructionsLink" + " = " + InstructionsLink_1;
            }
            string FieldCount_1 = Utils.valNull(Data.FieldCount.ToString(), true);
            string FieldCount_2 = Utils.valNull(Data2.FieldCount.ToString(), true);
            if (FieldCount_1 != FieldCount_2)
            {
                Fields = Fields + ", " + "FieldCount" + " = " + FieldCount_1;
            }
            // When no column differs, the method returns null rather than an empty list, and
            // Utils.K is not called.
            if (Fields == "") return null;
            // Substring(2) drops the leading ", " from both strings, and every "<null>" is removed
            // from the key text.
            SqlDataReader Dr = await Utils.K("ent.Pdf_Update", Fields.Substring(2), Data1.Substring(2).Replace("<null>", ""));
            return DTO.Pdf(Dr);
        }

        #endregion 			Update

        #region 			Delete

        /// <summary>
        /// Validation runs first, then Post. Any exception either one throws stops the delete.
        /// </summary>
        public static async Task<int> PdfDelete(Pdf Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Delete);
            string Data1 = "";
            Pdf Data2;
            Pdf Data3 = await CRUD.Post(Data);
            Data2 = Data3;
            Data3 = null;
            {
                string EntID = Data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntID)) { EntID = "null"; }
                Data1 = Data1 + ", p.EntryID = " + EntID;
            }
            // Substring(2) strips the leading ", ", leaving "p.EntryID = " followed by the id.
            return await Utils.M("ent.Pdf_Delete", Data1.Substring(2).Replace("<null>", ""));
        }

        #endregion 			Delete

        #region 			Post

        public static async Task<Pdf> Post(Pdf Data)
        {
            // Exactly one row must come back for Data.EntryID, or an exception is thrown.
            List<Pdf> Line = await CRUD.Pdf(Data.EntryID);
            if (Line == null || Line.Count != 1) throw new Exception("Failed to load data after post operation");
            var DataBeforeModified = Line[0];
            // Optimistic concurrency check: a SysRowVersion that differs from the stored one
            // throws "Data has been modified".
            if (DataBeforeModified.SysRowVersion != Data.SysRowVersion) throw new Exception("Data has been modified");
            if (Data.UpdatedBy.HasValue && DataBeforeModified.CreatedBy.HasValue && DataBeforeModified.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // Any Config row for the updater skips the user and procedure checks, and the
                // stored row is returned.
                List<Config> UL = await DTO.Config("and UserEntryID = " + Data.UpdatedBy.Value.ToString() + " and Field = 'UserID'");

                if (UL == null || UL.Count == 0)
                {
                    List<UserData> login = await DTO.UserData($"Select Name UserName From dbo.Users Where Isoid = {Utils.GetSessionValue(Sessions.UserEntryID, "")} and UserID = {Utils.GetSessionValue(Sessions.SessionID, "")} and Isoid in (Select Isoid From dbo.Users Where CreatedBy = {DataBeforeModified.CreatedBy.Value.ToString()}) and IsActive = {((int)Utils.AdvYN.Yes).ToString()} and IsDeleted = {((int)Utils.AdvYN.No).ToString()}");
                    // Only an active, non-deleted user row leads to the UserMD_Access_InsDel call.
                    // Otherwise no exception is thrown.
                    if (login != null && login.Count > 0 && login[0].IsActive && !login[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await Utils.GetDTAsync(@"Exec dbo.UserMD_Access_InsDel " + Data.UpdatedBy.Value.ToString() + ", " + DataBeforeModified.CreatedBy.Value.ToString() + @", null, null", false, "", "");
                        // Denies when the table is null or empty, or its first cell equals
                        // Utils.AppMessage.Failure. Any other value passes.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.AppMessage.Failure) throw new Exception("User does not have modification rights");
                        dt = null;
                    }
                    login = null;
                }
                UL = null;
            }
            return DataBeforeModified;
        }

        #endregion 			Post
    }
}
