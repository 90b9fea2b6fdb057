using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// انتخاب همه ردیف ها
		/// </summary>
		/// <param name="searchText">متن جستجو</param>
		/// <param name="pageNumber">شماره صفحه</param>
		/// <param name="pageSize">تعداد ردیف قابل نمایش در هر صفحه</param>
		/// <returns>لیست اسناد</returns>
		public static async Task<List<VendorCard>> VendorCard(string searchText, int pageNumber, int pageSize)
		{
			return DTO.VendorCard(await Utils.V(Models.VendorCard.ALL(searchText, pageNumber, pageSize)));
		}
		/// <summary>
		/// انتخاب همه ردیف ها
		/// </summary>
		/// <param name="searchText">متن جستجو</param>
		/// <param name="pageNumber">شماره صفحه</param>
		/// <param name="pageSize">تعداد ردیف قابل نمایش در هر صفحه</param>
		/// <param name="sortColumn">ستون مرتب سازی</param>
		/// <returns>لیست اسناد</returns>
		public static async Task<List<VendorCard>> VendorCard(string searchText, int pageNumber, int pageSize, string sortColumn)
		{
			return DTO.VendorCard(await Utils.V(Models.VendorCard.ALL(searchText, pageNumber, pageSize) + (string.IsNullOrEmpty(sortColumn) ? "" : " ORDER BY " + SafeSqlName(sortColumn))));
		}
		/// <summary>
		/// انتخاب همه ردیف ها
		/// </summary>
		/// <param name="searchText">متن جستجو</param>
		/// <param name="sortColumn">ستون مرتب سازی</param>
		/// <param name="sortOrder">ترتیب مرتب سازی</param>
		/// <param name="pageNumber">شماره صفحه</param>
		/// <param name="pageSize">تعداد ردیف قابل نمایش در هر صفحه</param>
		/// <returns>لیست اسناد</returns>
		public static async Task<List<VendorCard>> VendorCard(string searchText, string sortColumn, int sortOrder, int pageNumber, int pageSize)
		{
			return DTO.VendorCard(await Utils.V(Models.VendorCard.ALL(searchText, pageNumber, pageSize) + " ORDER BY " + SafeSqlName(sortColumn) + " " + sortOrder.ToString(CultureInfo.InvariantCulture)));
		}
		/// <summary>
		/// حذف نویسه های غیرمجاز از نام ستون
		/// </summary>
		/// <param name="name">نام ستون</param>
		/// <returns>نام ستون پاکسازی شده</returns>
		private static string SafeSqlName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return name;
			return new string(name.Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']').ToArray());
		}
		/// <summary>
		/// انتخاب نوع سند
		/// </summary>
		/// <param name="entryID">شماره سند</param>
		/// <returns>سطر سند</returns>
		public static async Task<List<ViolationType>> ViolationType(int entryID)
		{
			return DTO.ViolationType(await Utils.V(Models.ViolationType.ALL(entryID)));
		}
		/// <summary>
		/// انتخاب نوع سند
		/// </summary>
		/// <returns>سطر سند</returns>
		public static async Task<List<ViolationType>> ViolationType()
		{
			return DTO.ViolationType(await Utils.V(Models.ViolationType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}
		/// <summary>
		/// درج نوع سند
		/// </summary>
		/// <param name="modelValue">سطر سند</param>
		/// <exception cref="Exception">اگر اعتبارسنجی ناموفق باشد خروجی استثنا</exception>
		/// <returns>نتیجه درج</returns>
		public static async Task<List<ViolationType>> ViolationType(ViolationType modelValue)
		{
			#region Validation
			await BusinessLogic.ValidateBeforePost(modelValue, Utils.CrudAction.Create);
			#endregion
			string col = "";
			string val = "";
			string temp = "";
			string comment = "";
			string createLog = "";
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(modelValue.ViolationTypeName);
			val += Strings.Comma() + temp;
			createLog += Strings.Comma() + temp;
			col += Strings.Comma() + "a";
			comment += Strings.Comma() + "\"ViolationTypeName\":" + temp;
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(modelValue.CreatedBy.ToString(), true);
			createLog += Strings.Comma() + temp;
			col += Strings.Comma() + Strings.Comma() + "b";
			comment += Strings.Comma() + "\"CreatedBy\":" + temp;
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(Utils.ToDateString(modelValue.CreatedOn));
			createLog += Strings.Comma() + temp;
			col += Strings.Comma() + Strings.Comma() + "c";
			comment += Strings.Comma() + "\"CreatedOn\":" + temp;
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Constants.SqlCast();
			createLog += Strings.Comma() + temp;
			col += Strings.Comma() + Strings.Comma() + "d";
			comment += Strings.Comma() + "\"CreatedOn\":" + temp;
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Constants.SqlCast();
			createLog += Strings.Comma() + temp;
			col += Strings.Comma() + Strings.Comma() + "e";
			comment += Strings.Comma() + "\"CreatedOn\":" + temp;
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = "0";
			createLog += Strings.Comma() + temp;
			col += Strings.Comma() + Strings.Comma() + "f";
			comment += Strings.Comma() + "\"CreatedOn\":" + temp;
			/*-----------------------------------------------------------------------------------------------------------------*/
			return DTO.ViolationType(await Utils.I("MwViolationType", col.Substring(2), createLog.Substring(2), comment.Substring(2), val.Substring(5).Replace(",-1,", ",NULL,")));
		}
		/// <summary>
		/// ویرایش نوع سند
		/// </summary>
		/// <param name="modelValue">سطر سند</param>
		/// <exception cref="Exception">اگر اعتبارسنجی ناموفق باشد خروجی استثنا</exception>
		/// <returns>نتیجه درج</returns>
		public static async Task<List<ViolationType>> ViolationType_Update(ViolationType modelValue)
		{
			#region Validation
			await BusinessLogic.ValidateBeforePost(modelValue, Utils.CrudAction.Edit);
			#endregion
			string col = "";
			string val = "";
			string created = "";
			string temp = "";
			ViolationType createdModel=await ViolationType_Original(modelValue);
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(modelValue.EntryID.ToString(CultureInfo.InvariantCulture), true);
			val += Strings.Comma() + "a=" + temp;
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(modelValue.ViolationTypeName);
			if (temp != Utils.valNull(createdModel.ViolationTypeName))
			{
				col += Strings.Comma() + "b=" + temp;
			}
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(modelValue.UpdatedBy.ToString(),true);
			if (temp != Utils.valNull(createdModel.UpdatedBy.ToString(),true))
			{
				col += Strings.Comma() + "f=" + temp;
			}
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(Utils.ToDateString(modelValue.UpdatedOn));
			if (temp != Utils.valNull(Utils.ToDateString(createdModel.UpdatedOn)))
			{
				col += Strings.Comma() + "g=" + temp;
			}
			/*-----------------------------------------------------------------------------------------------------------------*/
			temp = Utils.valNull(modelValue.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
			created = Utils.valNull(createdModel.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
			if (temp != created)
			{
				col += Strings.Comma() + "i=" + temp;
			}
			/*-----------------------------------------------------------------------------------------------------------------*/
			if (col == "")
			{
				return null;
			}
			else
			{
				return DTO.ViolationType(await Utils.K("MwViolationType", col.Substring(2), val.Substring(5).Replace(",-1,", ",NULL,")));
			}
		}
		/// <summary>
		/// حذف سطر نوع سند
		/// </summary>
		/// <param name="modelValue">سطر سند</param>
		/// <exception cref="Exception">اگر اعتبارسنجی ناموفق باشد خروجی استثنا</exception>
		/// <returns>نتیجه حذف</returns>
		public static async Task<int> ViolationType_Delete(ViolationType modelValue)
		{
			#region Validation
			await BusinessLogic.ValidateBeforePost(modelValue, Utils.CrudAction.Delete);
			#endregion
			string val = "";
			string comment = "";
			ViolationType createdModel = await ViolationType_Original(modelValue);
			comment = modelValue.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(comment))
			{
				comment = Constants.SqlNull();
			}
			val += Strings.Comma() + "d=" + comment;
			return await Utils.M("MwViolationType", val.Substring(5).Replace(",-1,", ",NULL,"));
		}
		/// <summary>
		/// دریافت سطر ذخیره شده نوع سند و بررسی تغییر نکردن آن
		/// </summary>
		/// <param name="modelValue">سطر سند</param>
		/// <exception cref="Exception">اگر اعتبارسنجی ناموفق باشد خروجی استثنا</exception>
		/// <returns>سطر ذخیره شده سند</returns>
		public static async Task<ViolationType> ViolationType_Original(ViolationType modelValue)
		{
			#region Validation
			List<ViolationType> originalModel = await ViolationType(modelValue.EntryID);
			if (originalModel==null||originalModel.Count!=1)
				throw new Exception("INVALID_CARD");
			ViolationType sysRowVersionModel = originalModel[0];
			if (sysRowVersionModel.SysRowVersion != modelValue.SysRowVersion)
				throw new Exception("MODEL_CHANGED");
			// بررسی اینکه ایا سند براساس سیستم پشتیبانی ثبت شده و سند جاری سند ثبت شده با سیستم پشتیبانی است
			if (modelValue.UpdatedBy.HasValue && sysRowVersionModel.CreatedBy.HasValue && sysRowVersionModel.CreatedBy.Value != modelValue.UpdatedBy.Value)
			{
				List<Config> conf = await DTO.Config($"CONFIGNAME='UserEntryID' AND UserID={modelValue.UpdatedBy.Value.ToString()}");
				if (conf == null || conf.Count == 0)		// سند براساس سیستم پشتیبانی ثبت نشده
				{
					List<UserData> userData = await DTO.UserData($"SELECT * FROM MwUser WHERE EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")} AND SysRowVersion>=(SELECT SysRowVersion FROM MwUser WHERE EntryID={Utils.GetSessionValue(Sessions.SessionID, "")}) AND CreatedBy={sysRowVersionModel.CreatedBy.Value.ToString()} AND IsDeleted=0 AND IsActive=1 AND UserType=1");
					if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
					{
						DataTable userRow = await Utils.GetDTAsync("SELECT MwWidgetRow.WidgetRowID FROM MwWidgetRow WHERE MwWidgetRow.WidgetTableFieldID IN (" + modelValue.UpdatedBy.Value.ToString() + Strings.Comma() + sysRowVersionModel.CreatedBy.Value.ToString() + ")", false, "", "");
						if (userRow == null || userRow.Rows.Count == 0 || userRow.Rows[0][0].ToString() == "0")
							throw new Exception("USER_IS_NOT_SUPPORT_USER_ERROR");
					}
				}
			}
			#endregion
			return sysRowVersionModel;
		}
	}
}
