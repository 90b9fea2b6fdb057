/*
 * Reads, edits and deletes payroll processing exception rows. Reads go through Utils.V with one of
 * three queries: a parameterized SELECT by EntryID, the model's ALL query, or a
 * PayRollProcessProcessingExceptions_Search call. Results are mapped with
 * DTO.PayRollProcessProcessingException. Edit and Delete both validate through
 * BusinessLogic.ValidateBeforePost and then call GetForModify. GetForModify reloads the row,
 * requires a matching row version and, when a different user is editing, checks access before
 * either operation continues. Edit builds a log of the fields that differ from the stored row and
 * returns null if none differ; Delete builds a key string for Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Security.Policy;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        /// <summary>
        /// اطالاعات فرم مورد مظر را به کسی برمیگرداند
        /// </summary>
        /// <param name="EntryID">کد رکورد مورد نظر</param>
        /// <returns></returns>
        public async static Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingException(int EntryID)
        {
            // EntryID is sent as a SqlParameter rather than spliced into the text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
            "SELECT * FROM [dbo].[tbPayRollProcessProcessingException] WHERE EntryID=@EntryID", new SqlParameter("@EntryID", EntryID));
            return DTO.PayRollProcessProcessingException(dr);
        }


        /// <summary>
        /// ۲۵ رکورد را برمیگرداند
        /// </summary>
        /// <returns></returns>
        public async static Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingException()
        {
            // Uses an empty filter with the default page number and page size.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayRollProcessProcessingException.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.PayRollProcessProcessingException(dr);
        }

        public async static Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingException(string Where, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayRollProcessProcessingException.ALL(Where, PageNumber, PageSize));
            return DTO.PayRollProcessProcessingException(dr);
        }

        public async static Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingException(string Where, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName is wrapped in brackets with any ] doubled, so it stays a single quoted
            // identifier; for example, a]b becomes [a]]b]. The column is qualified with the
            // PayRollProcessProcessingExceptions table name.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.PayRollProcessProcessingException.ALL(Where, PageNumber, PageSize) +
                " AND PayRollProcessProcessingExceptions.[" + FieldName.Replace("]", "]]") + "]=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PayRollProcessProcessingException(dr);
        }

        public async static Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingException(string PayRollProcessFK, string ExceptionTypeFK, string DateRaised)
        {
            int number;
            DateTime date;
            // For each argument, -1 means no filter. Any other value must parse as an int, but the
            // original text is what gets passed on.
            if (PayRollProcessFK.ToLower() != "-1" && !int.TryParse(PayRollProcessFK, out number))
            { throw new Exception("کد فرایند اجرای حقوق معتبر نیست"); }
            if (ExceptionTypeFK.ToLower() != "-1" && !int.TryParse(ExceptionTypeFK, out number))
            { throw new Exception("کد نوع استثنا معتبر نیست"); }
            // When there is no filter, dateRaisedValue stays an unquoted -1. Otherwise the parsed
            // date is re-rendered in a fixed invariant pattern down to milliseconds and wrapped in
            // single quotes, so the procedure never sees the caller's own date format.
            string dateRaisedValue = "-1";
            if (DateRaised.ToLower() != "-1")
            {
                if (!DateTime.TryParse(DateRaised, out date))
                { throw new Exception("تاریخ ایجاد معتبر نیست"); }
                dateRaisedValue = "'" + date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }

            // Arguments are passed by procedure parameter name, so their order in the text does
            // not matter.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                "EXEC PayRollProcessProcessingExceptions_Search @PayRollProcessFK=" + PayRollProcessFK +
                ", @ExceptionTypeFK=" + ExceptionTypeFK +
                ", @DateRaised=" + dateRaisedValue);
            return DTO.PayRollProcessProcessingException(dr);
        }

        public static async Task<List<PayRollProcessProcessingException>> Edit(PayRollProcessProcessingException PayRollProcessProcessingException)
        {
            // Validation runs before the stored row is loaded.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(PayRollProcessProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string logModLine = "";
            string SortOrder = "";
            string x,  y;
                        // GetForModify throws on a missing row, a row version mismatch or denied
                        // access, so nothing below runs in those cases.
                        PayRollProcessProcessingException dbPayRollProcessProcessingExceptionEntity= await GetForModify(PayRollProcessProcessingException);

            // SortOrder is the type name followed by EntryID as rendered by valNull. It becomes
            // the key text passed to Utils.K.
            x=ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SortOrder += "PayRollProcessProcessingException" + x;

            // Each field is rendered the same way for the incoming and stored entity and compared
            // as text. When they differ, a line with a newline, two spaces, a label and the new
            // value is appended to logModLine.
            x=ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessProcessingException.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            y=ErpWeb.Services.MyCode.Utils.valNull(dbPayRollProcessProcessingExceptionEntity.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            if(x!=y) logModLine  +=   "\n  فرایند اجرای حقوق جاری" + " : " +x;
            x=ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            y=ErpWeb.Services.MyCode.Utils.valNull(dbPayRollProcessProcessingExceptionEntity.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if(x!=y) logModLine  +=   "\n  نوع استثنا" + " : " +x;
            // Dates on both sides pass through ToDateString, so the comparison uses one rendering
            // for both.
            x=ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayRollProcessProcessingException.DateRaised));
            y=ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbPayRollProcessProcessingExceptionEntity.DateRaised));
            if(x!=y) logModLine  +=   "\n  تاریخ ایجاد" + " : " +x;
            x=ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayRollProcessProcessingException.DateResolved));
            y=ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbPayRollProcessProcessingExceptionEntity.DateResolved));
            if(x!=y) logModLine  +=   "\n  تاریخ حل مشکل" + " : " +x;
            x=ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessProcessingException.ExceptionNotes);
            y=ErpWeb.Services.MyCode.Utils.valNull(dbPayRollProcessProcessingExceptionEntity.ExceptionNotes);
            if(x!=y) logModLine  +=   "\n  یادداشت های استثنا" + " : " +x;
            x=ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessProcessingException.ResolutionNotes);
            y=ErpWeb.Services.MyCode.Utils.valNull(dbPayRollProcessProcessingExceptionEntity.ResolutionNotes);
            if(x!=y) logModLine  +=   "\n  یادداشت های حل مشکل" + " : " +x;
            // UpdatedBy is nullable; ToString on a null value gives an empty string, which then
            // goes to valNull.
            x=ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessProcessingException.UpdatedBy.ToString(), true);
            y=ErpWeb.Services.MyCode.Utils.valNull(dbPayRollProcessProcessingExceptionEntity.UpdatedBy.ToString(), true);
            if(x!=y) logModLine  +=   "\n  کاربر به روز رسانی کننده" + " : " +x;
            x=ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayRollProcessProcessingException.UpdatedOn));
            y=ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbPayRollProcessProcessingExceptionEntity.UpdatedOn));
            if(x!=y) logModLine  +=   "\n  تاریخ به روزرسانی" + " : " +x;
            x=ErpWeb.Services.MyCode.Utils.valNull(PayRollProcessProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            y=ErpWeb.Services.MyCode.Utils.valNull(dbPayRollProcessProcessingExceptionEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(x!=y) logModLine  +=   "\n  حذف شده" + " : " +x;
            

            // If no field differs, there is nothing to write and the caller gets null instead of a
            // list.
            if (logModLine == "")
            {
                return null;
            }

            // Substring(2) removes the newline and one space from the first log entry.
            // Substring(0) keeps all of SortOrder, and every @ is renamed to @NewModel_.
            return DTO.PayRollProcessProcessingException(await ErpWeb.Services.MyCode.Utils.K(
           "[PayRollProcessProcessingExceptions]",
           logModLine.Substring(2),
           SortOrder.Substring(0).Replace("@", "@NewModel_")));
        }



        /// <summary>
        /// Returns whatever integer Utils.M returns.
        /// </summary>
        public static async Task<int> Delete(PayRollProcessProcessingException PayRollProcessProcessingException)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(PayRollProcessProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string logModLine = "";
            string SortOrder="";
            PayRollProcessProcessingException dbPayRollProcessProcessingExceptionEntity= await GetForModify(PayRollProcessProcessingException);
            SortOrder=PayRollProcessProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(SortOrder)) {SortOrder="null"; }
            logModLine += "PayRollProcessProcessingException| " + SortOrder;

            return await ErpWeb.Services.MyCode.Utils.M(
             "PayRollProcessProcessingExceptions",
             logModLine.Substring(5).Replace("@", "@NewModel_"));

        }




        public static async Task<PayRollProcessProcessingException> GetForModify(PayRollProcessProcessingException PayRollProcessProcessingException)
        {
            // Reloads by EntryID; any count other than exactly one row throws the not-found error.
            List<PayRollProcessProcessingException> m=await CRUD.PayRollProcessProcessingException(PayRollProcessProcessingException.EntryID);

            if (m == null || m.Count != 1){ throw new Exception("رکورد مورد نظر پیدا نشد");}

            PayRollProcessProcessingException entity = m[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // operation stops.
            if (entity.SysRowVersion != PayRollProcessProcessingException.SysRowVersion)
            {
                throw new Exception("این رکورد توسط فردی دیگر در همین مدت زمان ویرایش شده است، در صورت اطمینان از کار بودن این سامانه لطفا به قسمت پشتیبانی مشتریان پیغام دهید$#ERSPMSG$##9252982982984737535");
            }

            // The access checks apply only when both ids are present and the editor is not the
            // creator.
            if (PayRollProcessProcessingException.UpdatedBy != null && entity.CreatedBy != null &&
                entity.CreatedBy.Value != PayRollProcessProcessingException.UpdatedBy.Value)
            {
                // Config rows whose KeyID equals the editor's id let the stored entity through
                // without further checks.
                List<Config> cfg = await DTO.Config($" WHERE [KeyID]={PayRollProcessProcessingException.UpdatedBy.Value}  ");
                if (cfg != null && cfg.Count > 0)
                { return await Task.FromResult(entity); }
                // Looks for a user record matching the session's user id, the session id and the
                // creator's value, with both access flags equal to 1. Missing session values fall
                // back to -1.
                List<UserData> CurUser = await DTO.UserData($" AND KotlarLimit.UserEntryID IN ({ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") }) AND Kotlar.SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")} AND Kotlar.CurUserRoleValue={ entity.CreatedBy.Value}" +
                    $" AND GDRA.AccessValue =1 AND SPOAB.AccessValue =1");
                // The count query runs only for an active, undeleted user found above; otherwise
                // the entity is returned unchecked.
                if(CurUser != null && CurUser.Count > 0 && CurUser[0].IsActive && !CurUser[0].IsDeleted)
                {
                    // Counts the pairings between the two subqueries whose CodeT1 and RCV match,
                    // restricted to CodeValue 8000 or 8001 with CodeT1 equal to 1. The outer
                    // filter matches CodeValue against the editor's and the creator's ids.
                    DataTable BTmp= await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        $"select COUNT(*) from (SELECT And1.UserEntryID AND1Entry, And2.UserEntryID AND2Entry FROM" +
                        $"(SELECT RAL.UserEntryID AS UserEntryID,KL.CodeValue AS CodeValue,KL1.CodeValue AS CodeT1,UR.CodeValue AS RCV FROM RELL" +
                        $"INNER JOIN RRI ON RRI.KotlarLimitEntryID=RDL.KotlarLimitRI AND RRI.Active=1 AND RRI.Deleted=0" +
                        $"INNER JOIN Kotlar AS KL ON KL.EntryID=RRI.KotlarLimitKRI AND KL.Active=1 AND KL.Deleted=0" +
                        $"INNER JOIN Kotlar AS KL1 ON KL1.EntryID=RRI.KotlarLimitKRIT1 AND KL1.Active=1 AND KL1.Deleted=0" +
                        $"INNER JOIN Kotlar AS RAL ON RAL.EntryID=RDL.KotlarLimitUR AND RAL.Active=1 AND RAL.Deleted=0" +
                        $"INNER JOIN Kotlar AS UR ON UR.EntryID=RRI.KotlarLimitURS AND UR.Active=1 AND UR.Deleted=0" +
                        $"WHERE RDL.Deleted=0 AND RDL.Active=1 AND (KL.CodeValue in (8000,8001) AND KL1.CodeValue =1)) As And1)" +
                        $"INNER JOIN" +
                        $"(SELECT UL.EntryID AS UserEntryID,KL.CodeValue AS CodeValue,KL1.CodeValue AS CodeT1,UR.CodeValue AS RCV FROM RRI" +
                        $"INNER JOIN RRI ON RRI.KotlarLimitEntryID=RFL.KotlarLimitRI AND RRI.Active=1 AND RRI.Deleted=0" +
                        $"INNER JOIN Kotlar AS KL ON KL.EntryID=RRI.KotlarLimitKRI AND KL.Active=1 AND KL.Deleted=0" +
                        $"INNER JOIN Kotlar AS KL1 ON KL1.EntryID=RRI.KotlarLimitKRIT1 AND KL1.Active=1 AND KL1.Deleted=0" +
                        $"INNER JOIN Kotlar AS UL ON UL.EntryID=RRI.KotlarLimitUR AND UL.Active=1 AND UL.Deleted=0" +
                        $"INNER JOIN Kotlar AS UR ON UR.EntryID=RRI.KotlarLimitURS AND UR.Active=1 AND UR.Deleted=0" +
                        $"WHERE RFL.Deleted=0 AND RFL.Active=1 AND (KL.CodeValue in (8000, 8001) AND KL1.CodeValue =1)) As And2 ON And1.CodeT1=And2.CodeT1 AND And1.RCV=And2.RCV WHERE And1.CodeValue IN ( {PayRollProcessProcessingException.UpdatedBy.Value}, {entity.CreatedBy.Value})) c",
                        false,"","");
                    // A missing result, no rows, or a count of 0 refuses the modification.
                    if(BTmp == null || BTmp.Rows.Count==0 || BTmp.Rows[0][0].ToString() =="0")
                    {
                        throw new Exception("کاربر جاری سطح دسترسی لازم برای ویرایش رکورد مذکور را ندارد.");
                    }
                    BTmp = null;
                }
                cfg = null;
                CurUser = null;


            }

            // Returns the stored entity, which Edit compares against field by field.
            return entity;
        }
    }
}
