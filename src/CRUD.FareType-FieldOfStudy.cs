/*
 * Reads fare types and fields of study, and creates, edits and deletes field-of-study rows. Each
 * method assembles literal text for Utils helpers, and DTO turns their results into lists. Create,
 * Edit and Delete validate first; Edit and Delete then call CheckConcurrency. CheckConcurrency
 * reloads the stored row and demands an identical row version. When the updater is not the
 * creator, it also consults configuration, user and edit-permission queries. Edit sends only
 * changed fields and returns null when none changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FareType>> FareType(string OfString, int PageNo, int PageSize, string Where)
        {
            // Where is appended right after the ALL text once IsFilterCondition accepts it; a
            // rejected value throws.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.FareType.ALL(OfString, PageNo, PageSize) + Where);
            return DTO.FareType(DR);
        }

        public static async Task<List<FieldOfStudy>> FieldOfStudy()
        {
            // Uses an empty search with Utils' default page number and size.
            SqlDataReader DR = await Utils.V(Models.FieldOfStudy.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FieldOfStudy(DR);
        }

        public static async Task<List<FieldOfStudy>> FieldOfStudy(int EntryID)
        {
            SqlDataReader DR = await Utils.V("select * from [FieldOfStudy] where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FieldOfStudy(DR);
        }

        public static async Task<List<FieldOfStudy>> FieldOfStudy(string OfString)
        {
            SqlDataReader DR;
            // Only text other than "null", checked case-insensitively, is held to 150 characters;
            // longer text throws before querying.
            if (OfString.ToLower() != "null")
            {
                if (OfString.Length > 150) throw new Exception(" انجام محاسبه ميسر نميباشد " + System.Environment.NewLine + "بدليل تکراری بودن اين داده در محاسبات مرتبط " + System.Environment.NewLine + "لطفا عبارت جستجو را اصلاح کنيد");
            }
            DR = await Utils.V("select * from [FieldOfStudy] where FieldOfStudyName = N" + Utils.SingleQuotesExceptNull(OfString));
            return DTO.FieldOfStudy(DR);
        }

        public static async Task<List<FieldOfStudy>> Create(FieldOfStudy FieldOfStudy)
        {
            await BusinessLogic.ValidateBeforePost(FieldOfStudy, Utils.CrudAction.Create);
            // Colname and FieldsValue grow in the same order, and FieldsName repeats each pair as
            // "name: value"; eMessage carries only the field-of-study name.
            string FieldsName = "", FieldsValue = "", FieldValue = "", eMessage = "", Colname = "";
            FieldValue = Utils.valNull(FieldOfStudy.FieldOfStudyName);
            eMessage += "\n" + "رشته تحصیلی: " + FieldValue;
            Colname += ", [FieldOfStudyName]"; FieldsValue += ", " + FieldValue;
            FieldsName += "; FieldOfStudyName: " + FieldValue;
            FieldValue = Utils.valNull(FieldOfStudy.CreatedBy.ToString(), true);
            Colname += ", [CreatedBy]"; FieldsValue += ", " + FieldValue; FieldsName += "; CreatedBy: " + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(FieldOfStudy.CreatedOn));
            Colname += ", [CreatedOn]"; FieldsValue += ", " + FieldValue; FieldsName += "; CreatedOn: " + FieldValue;
            // UpdatedBy and UpdatedOn are inserted as null and IsDeleted as 0, whatever the
            // incoming object holds.
            FieldValue = "null";
            Colname += ", [UpdatedBy]"; FieldsValue += ", " + FieldValue; FieldsName += "; UpdatedBy: " + FieldValue;
            FieldValue = "null";
            Colname += ", [UpdatedOn]"; FieldsName += "; UpdatedOn: " + FieldValue; FieldsValue += ", " + FieldValue;
            FieldValue = "0";
            Colname += ", [IsDeleted]"; FieldsName += "; IsDeleted: " + FieldValue; FieldsValue += ", " + FieldValue;
            // Substring(2) removes the leading ", " or "; " from the three lists, while eMessage
            // loses its first five characters and every capital N.
            SqlDataReader DR = await Utils.I("FieldOfStudy", Colname.Substring(2), FieldsValue.Substring(2), FieldsName.Substring(2), eMessage.Substring(5).Replace("N", ""));
            return DTO.FieldOfStudy(DR);
        }

        public static async Task<List<FieldOfStudy>> Edit(FieldOfStudy FieldOfStudy)
        {
            await BusinessLogic.ValidateBeforePost(FieldOfStudy, Utils.CrudAction.Edit);
            string FieldValue, eMessage = "", eDetail = "", RightValue;
            // CheckConcurrency returns the stored row, which serves below as the baseline for
            // change detection.
            FieldOfStudy FieldOfStudyOld = await CheckConcurrency(FieldOfStudy);
            FieldValue = Utils.valNull(FieldOfStudy.EntryID.ToString(CultureInfo.InvariantCulture), true);
            eMessage += "\n" + "کد صفحه: " + FieldValue;
            FieldValue = Utils.valNull(FieldOfStudy.FieldOfStudyName);
            RightValue = Utils.valNull(FieldOfStudyOld.FieldOfStudyName);
            // A changed field adds "; Name: value" to eDetail, so for a renamed row only
            // FieldOfStudyName appears.
            if (FieldValue != RightValue) eDetail = eDetail + "; FieldOfStudyName: " + FieldValue;
            FieldValue = Utils.valNull(FieldOfStudy.UpdatedBy.ToString(), true);
            RightValue = Utils.valNull(FieldOfStudyOld.UpdatedBy.ToString(), true);
            if (FieldValue != RightValue) eDetail = eDetail + "; UpdatedBy: " + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(FieldOfStudy.UpdatedOn));
            RightValue = Utils.valNull(Utils.ToDateString(FieldOfStudyOld.UpdatedOn));
            if (FieldValue != RightValue) eDetail = eDetail + "; UpdatedOn: " + FieldValue;
            FieldValue = Utils.valNull(FieldOfStudy.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            RightValue = Utils.valNull(FieldOfStudyOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != RightValue) eDetail = eDetail + "; IsDeleted: " + FieldValue;
            // With no changes, null is returned and Utils.K is not called.
            if (eDetail == "") return null;
            SqlDataReader DR = await Utils.K("FieldOfStudy", eDetail.Substring(2), eMessage.Substring(5).Replace("N", ""));
            return DTO.FieldOfStudy(DR);
        }

        public static async Task<int> Delete(FieldOfStudy FieldOfStudyF)
        {
            await BusinessLogic.ValidateBeforePost(FieldOfStudyF, Utils.CrudAction.Delete);
            // CheckConcurrency runs before the delete text is built, so a version mismatch or
            // denied permission throws and nothing is deleted.
            string Where, eMessage = ""; FieldOfStudy FieldOfStudy = await CheckConcurrency(FieldOfStudyF);
            Where = FieldOfStudyF.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Where)) Where = "null";
            eMessage += "\n" + "کد صفحه: " + Where;
            // The count from Utils.M is returned unchanged.
            int No = await Utils.M("FieldOfStudy", eMessage.Substring(5).Replace("N", ""));
            return No;
        }

        private static async Task<FieldOfStudy> CheckConcurrency(FieldOfStudy FieldOfStudyF)
        {
            List<FieldOfStudy> FieldOfStudyList = await FieldOfStudy(FieldOfStudyF.EntryID);
            // Anything but exactly one stored row throws with a not-found message.
            if (FieldOfStudyList == null || FieldOfStudyList.Count != 1) throw new Exception("رکورد مورد نظر یافت نشد");
            FieldOfStudy Current = FieldOfStudyList[0];
            // A different SysRowVersion throws with a message that another user changed the
            // record.
            if (Current.SysRowVersion != FieldOfStudyF.SysRowVersion) throw new Exception("این رکورد توسط کاربر دیگری تغییر کرده است");
            if (FieldOfStudyF.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != FieldOfStudyF.UpdatedBy.Value)
            {
                // A non-deleted Config row for the updater skips the remaining checks.
                List<Config> Configs = await DTO.Config(" where UserEntryID = " + FieldOfStudyF.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                if (Configs != null && Configs.Count > 0) return Current;
                List<UserData> Users = await DTO.UserData("exec [dbo].[UserDataSelect] @CurrentUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + Current.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // The CanEditRecordOf check runs only when the creator's user record is found,
                // active and not deleted; otherwise the stored row is returned unchecked.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Access = await Utils.GetDTAsync("select [dbo].[CanEditRecordOf](" + FieldOfStudyF.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The edit is refused when the function returns no row or its first cell reads
                    // "0". For updater 5 and creator 9, it evaluates CanEditRecordOf(5, 9).
                    if (Access == null || Access.Rows.Count == 0 || Access.Rows[0][0].ToString() == "0")
                        throw new Exception("شما مجوز ویرایش این رکورد را ندارید");
                }
            }
            return Current;
        }
    }
}
