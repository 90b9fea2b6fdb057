/*
 * Reads school-year curricula rows and creates, updates and deletes billing-service attachment
 * rows through Utils helpers and DTO mappers. Read overloads build query text, run it with Utils.V
 * and map the reader with DTO.SchoolYearCurricula, some after checking their arguments. CREATE
 * builds column, value and pair strings from every field, plus a match text from BillingServiceFK
 * and Filename, for Utils.I. UPDATE loads the stored copy through CRUD.Create(a) and sends only
 * the changed fields to Utils.K, keyed on EntryID. DELETE also calls CRUD.Create(a) first and then
 * passes the EntryID text to Utils.M. Each write begins with BusinessLogic.ValidateBeforePost.
 */
using A;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<SchoolYearCurricula>> SchoolYearCurricula(int id)
        {
            // The id is formatted with the invariant culture so the query text does not vary with
            // the thread's culture.
            string query = OTWB.B(2190772) + id.ToString(CultureInfo.InvariantCulture);
            SqlDataReader reader = await Utils.V(query);
            return DTO.SchoolYearCurricula(reader);
        }

        public async static Task<List<SchoolYearCurricula>> SchoolYearCurricula(string SchoolYearID, string CurriculaCode)
        {
            SqlDataReader reader;
            int num;
            List<SchoolYearCurricula> data;
            try
            {
                // Each argument may equal the B(1525) string, compared in lower case, to skip its
                // check; otherwise it must parse as an int or an exception is thrown. num only
                // serves the parse, and the original strings go into the query.
                if (SchoolYearID.ToLower() != OTWB.B(1525) && !int.TryParse(SchoolYearID, out num))
                {
                    throw new Exception(OTWB.B(1722920));
                }
                if (CurriculaCode.ToLower() != OTWB.B(1525) && !int.TryParse(CurriculaCode, out num))
                {
                    throw new Exception(OTWB.B(2187519));
                }
                string query = OTWB.B(2190897) + SchoolYearID + OTWB.B(2187322) + CurriculaCode;
                reader = await Utils.V(query);
                data = DTO.SchoolYearCurricula(reader);
            }
            catch
            {
                throw;
            }
            return data;
        }

        public async static Task<List<SchoolYearCurricula>> SchoolYearCurricula(string SortCol, int Offset, int Range)
        {
            // The three arguments are passed straight to ALL, and its text is run without anything
            // added.
            string query = Models.SchoolYearCurricula.ALL(SortCol, Offset, Range);
            SqlDataReader reader = await Utils.V(query);
            return DTO.SchoolYearCurricula(reader);
        }

        public async static Task<List<SchoolYearCurricula>> SchoolYearCurricula(string SortCol, string Filter, int FilterValue, int Offset, int Range)
        {
            // Filter must pass IsFilterCondition; FilterValue is formatted with the invariant
            // culture before being appended.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            string query = Models.SchoolYearCurricula.ALL(SortCol, Offset, Range) + OTWB.B(1493668) + Filter + OTWB.B(1493675) + FilterValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader reader = await Utils.V(query);
            return DTO.SchoolYearCurricula(reader);
        }

        public async static Task<List<SchoolYearCurricula>> SchoolYearCurricula(string SortCol, int Offset, int Range, string SortDir)
        {
            // SortDir is appended directly after the ALL text.
            string query = Models.SchoolYearCurricula.ALL(SortCol, Offset, Range) + SortDir;
            SqlDataReader reader = await Utils.V(query);
            return DTO.SchoolYearCurricula(reader);
        }

        public async static Task<List<BillingServiceAttachment>> CREATE(BillingServiceAttachment a)
        {
            // Validation for Create runs before any string is built.
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Create);
            string cols = "";
            string pars = "";
            string val = "";
            string vals = "";
            string sets = "";
            // pars collects only BillingServiceFK and Filename, so these two form the match text
            // given last to Utils.I. vals, cols and sets get one piece for every field.
            int bf = a.BillingServiceFK;
            val = Utils.valNull(bf.ToString(CultureInfo.InvariantCulture), true);
            pars = pars + OTWB.B(2026885) + val;
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(2026934);
            sets = sets + OTWB.B(2026971) + val;
            val = Utils.valNull(a.Filename);
            pars = pars + OTWB.B(1510186) + val;
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1510219);
            sets = sets + OTWB.B(1510240) + val;
            val = Utils.valNull(a.FileSize.ToString(), true);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1510267);
            sets = sets + OTWB.B(1510288) + val;
            val = Utils.valNull(a.MimeType);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1510315);
            sets = sets + OTWB.B(1510336) + val;
            val = Utils.valNull(a.Notes);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1493949);
            sets = sets + OTWB.B(1493964) + val;
            val = Utils.valNull(a.AttachmentType.ToString(), true);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1510363);
            sets = sets + OTWB.B(1510396) + val;
            val = Utils.valNull(a.CreatedBy.ToString(), true);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1492285);
            sets = sets + OTWB.B(1492308) + val;
            val = Utils.valNull(Utils.ToDateString(a.CreatedOn));
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1492337);
            sets = sets + OTWB.B(1492360) + val;
            // The last three fields use fixed strings instead of properties of a, so the caller's
            // values there are not inserted.
            val = OTWB.B(1525);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1492389);
            sets = sets + OTWB.B(1492412) + val;
            val = OTWB.B(1525);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1492441);
            sets = sets + OTWB.B(1492464) + val;
            val = OTWB.B(1534);
            vals = vals + OTWB.B(2226) + val;
            cols = cols + OTWB.B(1492493);
            sets = sets + OTWB.B(1492516) + val;
            // cols, vals and sets lose their first two characters and pars its first five; pars
            // also has B(1492606) replaced by B(1492621) before Utils.I runs. The reader it
            // returns is mapped to the result list.
            List<BillingServiceAttachment> result = DTO.BillingServiceAttachment(await Utils.I(OTWB.B(2191033), cols.Substring(2), vals.Substring(2), sets.Substring(2), pars.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            return result;
        }

        public async static Task<List<BillingServiceAttachment>> UPDATE(BillingServiceAttachment a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);
            string cols = "";
            string pars = "";
            string val = "";
            string old = "";
            // The copy returned by CRUD.Create(a) supplies every old value compared below.
            BillingServiceAttachment BillingServiceAttachment = await CRUD.Create(a);
            int bf = a.EntryID;
            val = Utils.valNull(bf.ToString(CultureInfo.InvariantCulture), true);
            // pars holds only EntryID, so the update is keyed on it and EntryID itself is never
            // changed.
            pars = pars + OTWB.B(1492638) + val;
            bf = a.BillingServiceFK;
            val = Utils.valNull(bf.ToString(CultureInfo.InvariantCulture), true);
            bf = BillingServiceAttachment.BillingServiceFK;
            old = Utils.valNull(bf.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through valNull in the same way; a field enters cols only when the two
            // texts differ.
            if (val != old)
            {
                cols = cols + OTWB.B(2026971) + val;
            }
            val = Utils.valNull(a.Filename);
            old = Utils.valNull(BillingServiceAttachment.Filename);
            if (val != old)
            {
                cols = cols + OTWB.B(1510240) + val;
            }
            val = Utils.valNull(a.FileSize.ToString(), true);
            old = Utils.valNull(BillingServiceAttachment.FileSize.ToString(), true);
            if (val != old)
            {
                cols = cols + OTWB.B(1510288) + val;
            }
            val = Utils.valNull(a.MimeType);
            old = Utils.valNull(BillingServiceAttachment.MimeType);
            if (val != old)
            {
                cols = cols + OTWB.B(1510336) + val;
            }
            val = Utils.valNull(a.Notes);
            old = Utils.valNull(BillingServiceAttachment.Notes);
            if (val != old)
            {
                cols = cols + OTWB.B(1493964) + val;
            }
            val = Utils.valNull(a.AttachmentType.ToString(), true);
            old = Utils.valNull(BillingServiceAttachment.AttachmentType.ToString(), true);
            if (val != old)
            {
                cols = cols + OTWB.B(1510396) + val;
            }
            val = Utils.valNull(a.UpdatedBy.ToString(), true);
            old = Utils.valNull(BillingServiceAttachment.UpdatedBy.ToString(), true);
            if (val != old)
            {
                cols = cols + OTWB.B(1492412) + val;
            }
            val = Utils.valNull(Utils.ToDateString(a.UpdatedOn));
            old = Utils.valNull(Utils.ToDateString(BillingServiceAttachment.UpdatedOn));
            if (val != old)
            {
                cols = cols + OTWB.B(1492464) + val;
            }
            bool bc = a.IsDeleted;
            val = Utils.valNull(bc.ToString(CultureInfo.InvariantCulture), true);
            bc = BillingServiceAttachment.IsDeleted;
            old = Utils.valNull(bc.ToString(CultureInfo.InvariantCulture), true);
            if (val != old)
            {
                cols = cols + OTWB.B(1492516) + val;
            }
            // With no differing field, null is returned and Utils.K is never called.
            if (cols == "")
            {
                return null;
            }
            // The changed pieces lose their first two characters, and the EntryID text is trimmed
            // and replaced as in CREATE, before both go to Utils.K.
            return DTO.BillingServiceAttachment(await Utils.K(OTWB.B(2191033), cols.Substring(2), pars.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public async static Task<int> DELETE(BillingServiceAttachment a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);
            string pars = "";
            // CRUD.Create(a) is awaited before the delete, so any exception it raises stops the
            // delete.
            BillingServiceAttachment BillingServiceAttachment = await CRUD.Create(a);
            string str = a.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(str))
            {
                str = OTWB.B(1525);
            }
            pars = pars + OTWB.B(1492638) + str;
            // Returns the count that Utils.M gives for the EntryID text built above.
            return await Utils.M(OTWB.B(2191033), pars.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
    }
}
