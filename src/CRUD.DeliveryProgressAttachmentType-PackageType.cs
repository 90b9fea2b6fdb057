using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using Ut = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {

    /// <summary>
    /// این کلاس شامل متدهای مربوط به خدمات ویریرایشگر داده ها می باشد
    /// </summary>

    public partial class CRUD {

        #region Public

        #region ---------- بررسی بروز بودن اطلاعات نوع پیوست پیشرفت تحویل

        /// <summary>
        /// بررسی بروز بودن ردیف نوع پیوست پیشرفت تحویل و دسترسی کاربر ویرایش کننده
        /// </summary>
        /// <param name="E">اطلاعات جدید نوع پیوست پیشرفت تحویل</param>
        /// <returns>اطلاعات فعلی نوع پیوست پیشرفت تحویل</returns>
        public static async Task<DeliveryProgressAttachmentType> ValidateCurrentRecord(DeliveryProgressAttachmentType E) {

            // بررسی بروز بودن ردیف
            var NewDeliveryProgressAttachmentType = await DeliveryProgressAttachmentType(E.EntryID.Value);
            if (NewDeliveryProgressAttachmentType == null || NewDeliveryProgressAttachmentType.Count != 1) throw new Exception(Services.AppStrings.OldDataRecord);
            var CurrentDeliveryProgressAttachmentType = NewDeliveryProgressAttachmentType[0];
            if (CurrentDeliveryProgressAttachmentType.SysRowVersion != E.SysRowVersion) throw new Exception(Services.AppStrings.OldDataRecord);

            // بررسی وضعیت کاربر در صورت تغییر
            if (E.UpdatedBy.HasValue && CurrentDeliveryProgressAttachmentType.CreatedBy.HasValue && CurrentDeliveryProgressAttachmentType.CreatedBy.Value != E.UpdatedBy.Value) {

                var ConfigData = await DTO.Config($@"
select *
from ERP_Config.Config
where UserEntryID = {E.UpdatedBy.Value}
and IsDeleted = 0");
                if (ConfigData != null && ConfigData.Count > 0) return CurrentDeliveryProgressAttachmentType;

                // بررسی فغال بودن کاربر
                var ot = await DTO.UserData($@"
select EntryID,UserName,LastLogon,TryCount,DelayInLogin,IssueDateTimeOfNewPassword,LastPasswordIssueDateTime,LastPasswordCorrectnessDateTime,IsActive,IsOperator,IsDataEntry,IsManager,IsDeleted, SysRowVersion
,'{Ut.GetSessionValue(Sessions.UserEntryID, "null")}' as UserEntryID, '{Ut.GetSessionValue(Sessions.SessionID, "null")}' as SessionID
from ErpUser.[User]
where EntryID={CurrentDeliveryProgressAttachmentType.CreatedBy.Value}
and IsActive ={1}
and IsDeleted<>{1}
");
                if (ot != null && ot.Count > 0 && ot[0].IsActive && !ot[0].IsDeleted) {

                    // بررسی دسترسی کاربر
                    var NewDT = await Ut.GetDTAsync($@"
select ErpUser.IsUserManager({E.UpdatedBy.Value}, {CurrentDeliveryProgressAttachmentType.CreatedBy.Value})", false);
                    if (NewDT == null || NewDT.Rows.Count == 0 || NewDT.Rows[0][0].ToString() == "0") {
                        throw new Exception(Services.AppStrings.UserDeactiveErrorMassage);
                    }
                    NewDT = null;
                }
            }

            return CurrentDeliveryProgressAttachmentType;
        }

        #endregion ---------- بررسی بروز بودن اطلاعات نوع پیوست پیشرفت تحویل





        #region ---------- دریافت اطلاعات نوع پیوست پیشرفت تحویل

        /// <summary>
        /// دریافت صفحه اول اطلاعات نوع پیوست پیشرفت تحویل
        /// </summary>
        /// <returns>فهرست نوع پیوست پیشرفت تحویل</returns>
        public static async Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType() {
            var NewReader = await Ut.V(ErpWeb.Services.Models.DeliveryProgressAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.DeliveryProgressAttachmentType(NewReader);
        }

        /// <summary>
        /// دریافت اطلاعات نوع پیوست پیشرفت تحویل با شناسه
        /// </summary>
        /// <param name="EntryID">شناسه ردیف</param>
        /// <returns>فهرست نوع پیوست پیشرفت تحویل</returns>
        public static async Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType(int EntryID) {
            var NewReader = await Ut.V("select * from ERP_Config.DeliveryProgressAttachmentType where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DeliveryProgressAttachmentType(NewReader);
        }

        /// <summary>
        /// دریافت اطلاعات نوع پیوست پیشرفت تحویل با نام
        /// </summary>
        /// <param name="Name">نام نوع پیوست</param>
        /// <returns>فهرست نوع پیوست پیشرفت تحویل</returns>
        public static async Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType(string Name) {
            if (Name.ToLower() != "null" && Name.Length > 150) {
                throw new Exception("طول مقدار ورودی بیش از حد مجاز است");
            }
            var NewReader = await Ut.V("select * from ERP_Config.DeliveryProgressAttachmentType where DeliveryProgressAttachmentTypeName" + (Name.ToLower() == "null" ? " IS NULL" : " = " + Ut.SingleQuotesExceptNull(Name)));
            return DTO.DeliveryProgressAttachmentType(NewReader);
        }

        /// <summary>
        /// دریافت اطلاعات نوع پیوست پیشرفت تحویل با فیلتر و صفحه بندی
        /// </summary>
        /// <param name="Filter">فیلتر</param>
        /// <param name="PageNumber">شماره صفحه</param>
        /// <param name="PageSize">تعداد ردیف هر صفحه</param>
        /// <returns>فهرست نوع پیوست پیشرفت تحویل</returns>
        public static async Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType(string Filter, int PageNumber, int PageSize) {
            var NewReader = await Ut.V(ErpWeb.Services.Models.DeliveryProgressAttachmentType.ALL(Filter, PageNumber, PageSize));
            return DTO.DeliveryProgressAttachmentType(NewReader);
        }

        /// <summary>
        /// دریافت اطلاعات نوع پیوست پیشرفت تحویل با فیلتر، مقدار یک فیلد و صفحه بندی
        /// </summary>
        /// <param name="Filter">فیلتر</param>
        /// <param name="FieldName">نام فیلد</param>
        /// <param name="FieldValue">مقدار فیلد</param>
        /// <param name="PageNumber">شماره صفحه</param>
        /// <param name="PageSize">تعداد ردیف هر صفحه</param>
        /// <returns>فهرست نوع پیوست پیشرفت تحویل</returns>
        public static async Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize) {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var NewReader = await Ut.V(ErpWeb.Services.Models.DeliveryProgressAttachmentType.ALL(Filter, PageNumber, PageSize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.DeliveryProgressAttachmentType(NewReader);
        }

        /// <summary>
        /// دریافت اطلاعات نوع پیوست پیشرفت تحویل با فیلتر، صفحه بندی و شرط اضافه
        /// </summary>
        /// <param name="Filter">فیلتر</param>
        /// <param name="PageNumber">شماره صفحه</param>
        /// <param name="PageSize">تعداد ردیف هر صفحه</param>
        /// <param name="Condition">شرط اضافه</param>
        /// <returns>فهرست نوع پیوست پیشرفت تحویل</returns>
        public static async Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType(string Filter, int PageNumber, int PageSize, string Condition) {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var NewReader = await Ut.V(ErpWeb.Services.Models.DeliveryProgressAttachmentType.ALL(Filter, PageNumber, PageSize) + Condition);
            return DTO.DeliveryProgressAttachmentType(NewReader);
        }

        #endregion ---------- دریافت اطلاعات نوع پیوست پیشرفت تحویل





        #region ---------- بروز رسانی اطلاعات نوع بسته بندی محموله پیشرفت تحویل

        /// <summary>
        /// بروز رسانی اطلاعات نوع بسته بندی محموله
        /// </summary>
        /// <param name="E">اطلاعات جدید محموله پیشرفت تحویل</param>
        /// <returns> اطلاعات جدید نوع بسته بندی محموله</returns>
        public static async Task<List<PackageType>> Update(PackageType E) {

            await BusinessLogic.ValidateBeforePost(E, Ut.CrudAction.Edit);

            string Sets = "", Wheres = "", NewValue = "", OldValue = "";

            // بررسی بروز بودن ردیف
            var CurrentPackageType = await CheckPackageType(E);

            NewValue = Ut.valNull(E.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Wheres = Wheres + " and EntryID = " + NewValue;

            NewValue = Ut.valNull(E.PackageTypeName);
            OldValue = Ut.valNull(CurrentPackageType.PackageTypeName);
            if (NewValue != OldValue) Sets = Sets + ", PackageTypeName = " + NewValue;

            NewValue = Ut.valNull(E.UpdatedBy.ToString(), true);
            OldValue = Ut.valNull(CurrentPackageType.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Sets = Sets + ", UpdatedBy = " + NewValue;

            NewValue = Ut.valNull(Ut.ToDateString(E.UpdatedOn));
            OldValue = Ut.valNull(Ut.ToDateString(CurrentPackageType.UpdatedOn));
            if (NewValue != OldValue) Sets = Sets + ", UpdatedOn = " + NewValue;

            NewValue = Ut.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Ut.valNull(CurrentPackageType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Sets = Sets + ", IsDeleted = " + NewValue;

            if (Sets == "") return null;

            var NewReader = await Ut.K("[ERP_Config].[PackageType]", Sets.Substring(2), Wheres.Substring(5).Replace("= null", "is null"));
            return DTO.PackageType(NewReader);
        }



        #endregion ---------- بروز رسانی اطلاعات نوع بسته بندی محموله پیشرفت تحویل





        #region ---------- ایجاد اطلاعات جدید نوع بسته بندی محموله پیشرفت تحویل

        /// <summary>
        /// ایجاد اطلاعات جدید نوع بسته بندی محموله
        /// </summary>
        /// <param name="E">اطلاعات جدید نوع بسته بندی محموله</param>
        /// <returns> اطلاعات ایجاد شده نوع بسته بندی محموله</returns>
        public static async Task<List<PackageType>> Create(PackageType E) {

            await BusinessLogic.ValidateBeforePost(E, Ut.CrudAction.Create);

            string Fields = "", Wheres = "", Value = "", Values = "", Compares = "";

            Value = Ut.valNull(E.PackageTypeName);
            Wheres = Wheres + " and PackageTypeName = " + Value;
            Values = Values + ", " + Value;
            Fields += ", PackageTypeName";
            Compares = Compares + ", PackageTypeName = " + Value;

            Value = Ut.valNull(E.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", CreatedBy";
            Compares = Compares + ", CreatedBy = " + Value;

            Value = Ut.valNull(Ut.ToDateString(E.CreatedOn));
            Values = Values + ", " + Value;
            Fields += ", CreatedOn";
            Compares = Compares + ", CreatedOn = " + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Fields += ", UpdatedBy";
            Compares = Compares + ", UpdatedBy = " + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Fields += ", UpdatedOn";
            Compares = Compares + ", UpdatedOn = " + Value;

            Value = "0";
            Values = Values + ", " + Value;
            Fields += ", IsDeleted";
            Compares = Compares + ", IsDeleted = " + Value;

            var NewReader = await Ut.I("[ERP_Config].[PackageType]", Fields.Substring(2), Values.Substring(2), Compares.Substring(2), Wheres.Substring(5).Replace("= null", "is null"));
            var newEntry01 = DTO.PackageType(NewReader);
            return newEntry01;
        }

        #endregion ---------- ایجاد اطلاعات جدید نوع بسته بندی محموله

        #endregion

    }
}
