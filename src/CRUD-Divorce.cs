/*
 * Lists Divorce records and creates, updates and deletes DivorceAttachment records. Each
 * AllDivorce overload builds one text argument for V, then maps V's result through DTO.Divorce.
 * Create, Update and Delete each start with BusinessLogic.ValidateBeforePost for their CrudAction.
 * They then build text fragments field by field and pass them to I, K or M. Update and Delete
 * first fetch the stored record with CheckDivorceAttachment, and Update sends only the fields
 * whose formatted text differs from it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

using System.IO;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //-------------------------------------------------------------------------------------------------------
        public async static Task<List<Divorce>> AllDivorce()
        {
            // Uses the empty filter with the default page number and size from Utils, so it
            // returns the same result as the three-argument overload called with those values.
            var sdr = await V(Divorce.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Divorce(sdr);
        }

        public async static Task<List<Divorce>> AllDivorce(int IsDeleted)
        {
            // Formatting with the invariant culture keeps the digits and any minus sign the same
            // on every server locale.
            var sdr = await V(txt.AndString + IsDeleted.ToString(CultureInfo.InvariantCulture));
            return DTO.Divorce(sdr);
        }

        public async static Task<List<Divorce>> AllDivorce(string LogDateFrom, string LogDateTo)
        {
            // Each bound must either equal txt.NullString after lower-casing or parse as an int.
            // For example, "12345" passes and "12a" throws. A null argument fails at ToLower
            // before either check runs.
            if (LogDateFrom.ToLower() != txt.NullString && !int.TryParse(LogDateFrom, out int X))
                throw new Exception(txt.WrongValueIdInLogDateFrom);

            if (LogDateTo.ToLower() != txt.NullString && !int.TryParse(LogDateTo, out int Y))
                throw new Exception(txt.WrongValueIdInLogDateTo);

            // The bounds are placed between the txt fragments as the caller wrote them, not as the
            // parsed numbers.
            var sdr = await V(txt.AndSqlDateText + LogDateFrom + txt.AndSqlDateText2 + LogDateTo);

            return DTO.Divorce(sdr);
        }

        public async static Task<List<Divorce>> AllDivorce(string Filter, int PageNumber, int PageSize)
        {
            var sdr = await V(Divorce.ALL(Filter, PageNumber, PageSize));

            return DTO.Divorce(sdr);
        }

        public async static Task<List<Divorce>> AllDivorce(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // The field name and value are added after the paged text from Divorce.ALL, so paging
            // and the filter still apply.
            var sdr = await V(Divorce.ALL(Filter, PageNumber, PageSize) + "seed61" + FieldName + "seed62" + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.Divorce(sdr);
        }

        public async static Task<List<Divorce>> AllDivorce(string Filter, int PageNumber, int PageSize, string AdditionalSql)
        {
            // The extra text is checked with IsFilterCondition first, and anything it rejects
            // throws before V is called.
            if (!IsFilterCondition(AdditionalSql)) throw new Exception("Invalid filter");
            var sdr = await V(Divorce.ALL(Filter, PageNumber, PageSize) + AdditionalSql);

            return DTO.Divorce(sdr);
        }
        //-------------------------------------------------------------------------------------------------------
        public async static Task<List<DivorceAttachment>> Create(DivorceAttachment obj)
        {
            // Validation runs before anything is built, so an object it rejects never reaches I.
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Create);

            #region Prepare Insert Variables
            // sqlValueNames, sqlValues and sqlPram get a fragment for every field. sqlParams gets
            // a fragment only for DivorceFK and Filename.
            string sqlValueNames = "", sqlValues = "", sqlPram = "", sqlParams = "";
            string qotes;

            // The true flag is passed for the numeric and enum values and left off for the text
            // fields Filename, MimeType and Notes.
            qotes = valNull(obj.DivorceFK.ToString(CultureInfo.InvariantCulture), true);
            sqlValueNames += "seed2";
            sqlValues += "seed29" + qotes;
            sqlParams += "seed30" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = valNull(obj.Filename);
            sqlValueNames += "seed31";
            sqlValues += "seed32" + qotes;
            sqlParams += "seed33" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = valNull(obj.FileSize.ToString(), true);
            sqlValueNames += "seed34";
            sqlValues += "seed35" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = valNull(obj.MimeType);
            sqlValueNames += "seed37";
            sqlValues += "seed38" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = valNull(obj.Notes);
            sqlValueNames += "seed18";
            sqlValues += "seed24" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = valNull(obj.AttachmentType.ToString(), true);
            sqlValueNames += "seed40";
            sqlValues += "seed41" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = valNull(obj.CreatedBy.ToString(), true);
            sqlValueNames += "seed43";
            sqlValues += "seed44" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = valNull(Utils.ToDateString(obj.CreatedOn));
            sqlValueNames += "seed46";
            sqlValues += "seed47" + qotes;
            sqlPram += "seed36" + qotes;

            // The last three fields take fixed values instead of values from obj: txt.NullString
            // twice and then "0".
            qotes = txt.NullString;
            sqlValueNames += "seed50";
            sqlValues += "seed52" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = txt.NullString;
            sqlValueNames += "seed54";
            sqlValues += "seed55" + qotes;
            sqlPram += "seed36" + qotes;

            qotes = "0";
            sqlValueNames += "seed57";
            sqlValues += "seed59" + qotes;
            sqlPram += "seed36" + qotes;
            #endregion

            // A fixed number of leading characters is cut from each built text: two from the three
            // lists and five from the key text. The key text also gets the substitution before the
            // parts go to I.
            var sdr = await Utils.I("seed60", sqlValueNames.Substring(2), sqlPram.Substring(2),
                sqlValues.Substring(2), sqlParams.Substring(5).Replace("seed19", "seed66"));

            return DTO.DivorceAttachment(sdr);
        }
        //-------------------------------------------------------------------------------------------------------
        public async static Task<List<DivorceAttachment>> Update(DivorceAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Edit);
            #region Prepare Insert Variables;

            string sqlValues = "", sqlParams = "", qotes;
            DivorceAttachment objOLD;
            // objNEW holds the stored record, and every field below is compared against it. The
            // objOLD variable is then cleared.
            objOLD = await CRUD.CheckDivorceAttachment(obj);
            DivorceAttachment objNEW;
            objNEW = objOLD;
            objOLD = null;

            // EntryID is the only fragment added to sqlParams, so it alone picks out the row in
            // the call to K.
            qotes = valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlParams += "seed64" + qotes;
            qotes = valNull(obj.DivorceFK.ToString(CultureInfo.InvariantCulture), true);
            var qotesOLD = valNull(objNEW.DivorceFK.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared as the text that valNull produces, so two values that format to
            // the same text count as unchanged.
            if (qotes != qotesOLD) sqlValues += "seed29" + qotes;

            qotes = valNull(obj.Filename);
            qotesOLD = valNull(objNEW.Filename);
            if (qotes != qotesOLD) sqlValues += "seed32" + qotes;

            qotes = valNull(obj.FileSize.ToString(), true);
            qotesOLD = valNull(objNEW.FileSize.ToString(), true);
            if (qotes != qotesOLD) sqlValues += "seed35" + qotes;

            qotes = valNull(obj.MimeType);
            qotesOLD = valNull(objNEW.MimeType);
            if (qotes != qotesOLD) sqlValues += "seed38" + qotes;

            qotes = valNull(obj.Notes);
            qotesOLD = valNull(objNEW.Notes);
            if (qotes != qotesOLD) sqlValues += "seed24" + qotes;

            qotes = valNull(obj.AttachmentType.ToString(), true);
            qotesOLD = valNull(objNEW.AttachmentType.ToString(), true);
            if (qotes != qotesOLD) sqlValues += "seed41" + qotes;

            // UpdatedBy and UpdatedOn are compared in the same way, so audit values that match the
            // stored ones are not sent.
            qotes = valNull(obj.UpdatedBy.ToString(), true);
            qotesOLD = valNull(objNEW.UpdatedBy.ToString(), true);
            if (qotes != qotesOLD) sqlValues += "seed52" + qotes;

            qotes = valNull(Utils.ToDateString(obj.UpdatedOn));
            qotesOLD = valNull(Utils.ToDateString(objNEW.UpdatedOn));
            if (qotes != qotesOLD) sqlValues += "seed55" + qotes;

            qotes = valNull(obj.IsDeleted.ToString(), true);
            qotesOLD = valNull(objNEW.IsDeleted.ToString(), true);
            // For example, if only Notes and IsDeleted differ, sqlValues holds just those two
            // fragments, in that order.
            if (qotes != qotesOLD) sqlValues += "seed59" + qotes;

            #endregion

            // When nothing differs, the method returns null rather than an empty list, and K is
            // never called. Callers must check for null.
            if (sqlValues == "") return null;

            var sdr = await Utils.K("seed60", sqlValues.Substring(2), sqlParams.Substring(5).Replace("seed19", "seed66"));

            return DTO.DivorceAttachment(sdr);
        }
        //-------------------------------------------------------------------------------------------------------
        public async static Task<int> Delete(DivorceAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);
            var qotes = "";
            // The stored record is looked up before the delete, just as in Update.
            var objOLD = await CRUD.CheckDivorceAttachment(obj);
            DivorceAttachment objNEW;
            objNEW = objOLD;
            objOLD = null;

            // The key is built from EntryID alone and falls back to txt.NullString only when the
            // formatted text is empty.
            qotes = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(qotes)) qotes = txt.NullString;
            var sqlParams = "seed64" + qotes;

            // The int that M returns is passed straight back to the caller.
            var result = await Utils.M("seed60", sqlParams.Substring(5).Replace("seed19", "seed66"));
            return result;
        }
        //-------------------------------------------------------------------------------------------------------
    }
}
