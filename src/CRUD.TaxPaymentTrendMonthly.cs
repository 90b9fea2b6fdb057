/*
 * Edits, deletes and reads monthly tax payment trend rows. Edit and Delete both call GetRow first,
 * which requires exactly one stored row, a matching SysRowVersion and, for edits by someone other
 * than the creator, a permission check. Edit then compares the incoming object with the stored row
 * and sends only the changed columns with the key to Utils.K. Delete sends only the key to
 * Utils.M. The select methods build SQL text, run it through Utils.V and map the reader with
 * DTO.TaxPaymentTrendMonthly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //منطق ذخیره اصلاحات
        public static async Task<List<TaxPaymentTrendMonthly>> Edit(TaxPaymentTrendMonthly TaxPaymentTrendMonthly)
        {
            //این قسمت را نمی توان یکجا نوشت.چون اکشن های مختلف پارامترهای ورودی یا خروجی متفاوت دارند
            await BusinessLogic.ValidateBeforePost(TaxPaymentTrendMonthly, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);         
            // Query gathers the changed "[Col] = value" pairs and Sets gathers the key pairs that
            // become the WHERE condition.
            string Query="";
            string Sets="";
            string d="";
            string o="";
            TaxPaymentTrendMonthly tInDB=null;

            //خواندن اطلاعات این رکورد قبل از ویرایش
            tInDB = await GetRow(TaxPaymentTrendMonthly);

            // EntryID goes only into Sets, never into Query, so the key is used to find the row
            // but is not itself updated. tInDB is the stored row returned by GetRow.
            o = Utils.valNull(TaxPaymentTrendMonthly.EntryID.ToString(CultureInfo.InvariantCulture), true); Sets+=",[EntryID] = " +o;    
            // Each field follows the same pattern: o is the incoming value and d is the stored
            // one, both normalised by valNull, and the column is added only when they differ.
            o = Utils.valNull(TaxPaymentTrendMonthly.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true); d = Utils.valNull(tInDB.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);if (o != d) Query += ",[CustomerTaxAuthorityFK] = " + o;    
            o = Utils.valNull(TaxPaymentTrendMonthly.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); d = Utils.valNull(tInDB.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);if (o != d) Query += ",[TaxTypeFK] = " + o;    
            o = Utils.valNull(TaxPaymentTrendMonthly.pYear.ToString(CultureInfo.InvariantCulture), true); d = Utils.valNull(tInDB.pYear.ToString(CultureInfo.InvariantCulture), true);if (o != d) Query += ",[pYear] = " + o;    
            o = Utils.valNull(TaxPaymentTrendMonthly.pMonth.ToString(CultureInfo.InvariantCulture), true); d = Utils.valNull(tInDB.pMonth.ToString(CultureInfo.InvariantCulture), true);if (o != d) Query += ",[pMonth] = " + o;    
            o = Utils.valNull(TaxPaymentTrendMonthly.TotalPaid.ToString(CultureInfo.InvariantCulture), true); d = Utils.valNull(tInDB.TotalPaid.ToString(CultureInfo.InvariantCulture), true);if (o != d) Query += ",[TotalPaid] = " + o;    
            // Notes is wrapped as N'...' with single quotes doubled, e.g. a'b is sent as N'a''b';
            // a null o becomes N''.
            o = Utils.valNull(TaxPaymentTrendMonthly.Notes); d = Utils.valNull(tInDB.Notes);if (o != d) Query += ",[Notes] = N'" + (o ?? "").Replace("'", "''") + "'";   
            // Dates are compared as text from Utils.ToDateString and wrapped in N'...' without
            // quote doubling.
            o = Utils.valNull(Utils.ToDateString(TaxPaymentTrendMonthly.LastRefreshDate)); d = Utils.valNull(Utils.ToDateString(tInDB.LastRefreshDate));if (o != d) Query += ",[LastRefreshDate] = N'" + o + "'";   
            // CreatedBy and CreatedOn are never compared, so Edit leaves them unchanged.
            o = Utils.valNull(TaxPaymentTrendMonthly.UpdatedBy.ToString(), true); d = Utils.valNull(tInDB.UpdatedBy.ToString(), true);if (o != d) Query += ",[UpdatedBy] = " + o;    
            o = Utils.valNull(Utils.ToDateString(TaxPaymentTrendMonthly.UpdatedOn)); d = Utils.valNull(Utils.ToDateString(tInDB.UpdatedOn));if (o != d) Query += ",[UpdatedOn] = N'" + o + "'";   
            o = Utils.valNull(TaxPaymentTrendMonthly.IsDeleted.ToString(CultureInfo.InvariantCulture), true); d = Utils.valNull(tInDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);if (o != d) Query += ",[IsDeleted] = " + o;    

            if (Query == "") //وقتی چیزی تغییر نکرده  خروجی نال است
            {
                return null;
            }
            else
            {

 
                // Substring(1) drops the leading comma from both strings. The Replace turns extra
                // key pairs into " and " conditions, e.g. ",[EntryID] = 42" becomes "[EntryID] =
                // 42".
                SqlDataReader g = await Utils.K("dbo.TaxPaymentTrendMonthly", Query.Substring(1), Sets.Substring(1).Replace(",[", " and [")); 
                return DTO.TaxPaymentTrendMonthly(g);

            }
 
            
        }





        //منطق حذف
        public static async Task<int> Delete(TaxPaymentTrendMonthly TaxPaymentTrendMonthly)
        {
            //af0c04d3-607a-4432-87e1-60ab7a58c213 چک سطح دسترس به فرم فعلی
            await BusinessLogic.ValidateBeforePost(TaxPaymentTrendMonthly, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            // Query collects the key condition only, since delete needs no field comparison.
            string Query = "", v = "";
            //خواندن اطلاعات این رکورد قبل از حذف
            TaxPaymentTrendMonthly tInDB = await GetRow(TaxPaymentTrendMonthly);

            // GetRow is called only for its checks: a stale version or refused rights throws and
            // stops the delete. Empty key text becomes the SQL word null, e.g. EntryID 42 gives
            // ",[EntryID]=42".
            v = TaxPaymentTrendMonthly.EntryID.ToString(CultureInfo.InvariantCulture);if (string.IsNullOrEmpty(v)) { v = "null"; };Query += ",[EntryID]=" + v;
             
            // Substring(1) removes the leading comma, leaving "[EntryID]=42"; the int from Utils.M
            // is returned unchanged.
            return await Utils.M("dbo.TaxPaymentTrendMonthly", Query.Substring(1).Replace(",[", " and [")); 
        }

        /// <summary>
        /// Loads the stored row by EntryID through the SelectByID read and applies the shared
        /// pre-write checks. It returns the stored copy, which Edit uses as its baseline.
        /// </summary>
        public static async Task<TaxPaymentTrendMonthly> GetRow(TaxPaymentTrendMonthly TaxPaymentTrendMonthly)
        {
            List<TaxPaymentTrendMonthly> r = await CRUD.TaxPaymentTrendMonthly(TaxPaymentTrendMonthly.EntryID);

            // پردازش خروجی
            if (r == null || r.Count != 1) throw new Exception("امکان مغایرت داده ها وجود دارد ( تعداد ردیف دریافتی از دیتابیس بیش از یک رکورد می باشد.)");
            var tInDB = r[0];

            // Rows are compared by SysRowVersion only; any difference rejects the caller's copy.
            if (!(tInDB.SysRowVersion == TaxPaymentTrendMonthly.SysRowVersion))
                throw new Exception("این رکورد قبلا در جای دیگری ویرایش شده است، لطفا پیش از ویرایش مجدد مقادیر را بازخوانی کنید.");

            // This if has no braces, so the whole config check and block below run only when both
            // ids are known and differ.
            if (TaxPaymentTrendMonthly.UpdatedBy.HasValue && tInDB.CreatedBy.HasValue &&  tInDB.CreatedBy.Value != TaxPaymentTrendMonthly.UpdatedBy.Value)  //آبجکت ایجاد کننده ، متفاوت از ویرایش کننده است
                //بررسی دسترسی ها
                if (((await DTO.Config("SELECT * FROM Config WHERE IsDeleted=0 and ForcePublic=0 and ReadRoles like '%,"+ TaxPaymentTrendMonthly.UpdatedBy.Value +",%'"))?.Count ?? 0) == 0) //کاربر عادی
                {
                    // Session values fall back to the text "null", and the record creator's id is
                    // embedded in the request string.
                    List<UserData> MyLst = await DTO.UserData("UD!UserQuickData!EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&Token=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "!U!" + tInDB.CreatedBy.Value +"!true$false$" + 1 + "!null$" + 1 ); //دریافت اطلاعات حساب کاربر سازنده رکورد 
                    // The permission function only runs for an active, non-deleted user; otherwise
                    // GetRow returns the row without it.
                    if (MyLst != null && MyLst.Count>0 && MyLst[0].IsActive && !MyLst[0].IsDeleted  )//نباید کاربر حذف شده یا غیر فعال باشد
                    {
                        //اگر کاربر جاری از کاربر سازنده است که نباید برای ویرایش اطلاعات، مدیر باشد ! یعنی اگر کاربر جاری از  رئوسای کاربر سازنده باشد هم می تواند ویرایش کند
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.Fn_IsRonasa(" + TaxPaymentTrendMonthly.UpdatedBy.Value.ToString() + "," + tInDB.CreatedBy.Value.ToString() + ")"); 
                        // An empty result, or a first cell of "0" from dbo.Fn_IsRonasa, means the
                        // updater lacks rights over the creator's record.
                        if (dt== null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("برای ویرایش این رکورد نیاز به مجور مدیر دارید");
                        }
                        dt = null;
                    }
                    MyLst = null;
                }
            // Returns the database copy, never the caller's object.
            return tInDB;
        }


        /// <summary>
        /// Always page 1 with 25 rows, rather than the shared default page settings.
        /// </summary>
        public static async Task<List<TaxPaymentTrendMonthly>> SelectFirstPage()
        {
            SqlDataReader g = await Utils.V(ErpWeb.Services.Models.TaxPaymentTrendMonthly.ALL("",1,25) );
            return DTO.TaxPaymentTrendMonthly(g);
        }



        //روال واکشی اطلاعات با مینا
        public static async Task<List<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthly_Select(string CustomerTaxAuthorityFK, string TaxTypeFK, string pYear, string pMonth)
        {
            // Each filter must be the word null (any letter case) or an int, and none may be a
            // null reference, since ToLower is called on it. For example, "2024" passes while
            // "20x4" throws.
            if (CustomerTaxAuthorityFK.ToLower() != "null" && !int.TryParse(CustomerTaxAuthorityFK, out int n)) throw new Exception("فیلتر مقدار تصادفی2");
            if (TaxTypeFK.ToLower() != "null" && !int.TryParse(TaxTypeFK, out n)) throw new Exception("فیلتر مقدار تصادفی3");
            if (pYear.ToLower() != "null" && !int.TryParse(pYear, out n)) throw new Exception("فیلتر مقدار تصادفی4");
            if (pMonth.ToLower() != "null" && !int.TryParse(pMonth, out n)) throw new Exception("فیلتر مقدار تصادفی5");
            // The validated values are joined with commas and passed to the procedure in the order
            // authority, tax type, year, month.
            SqlDataReader g = await Utils.V("dbo.TaxPaymentTrendMonthly_Select " + CustomerTaxAuthorityFK + "," + TaxTypeFK + "," + pYear + "," + pMonth);
            return DTO.TaxPaymentTrendMonthly(g);
            
        }


        /// <summary>
        /// روال واکشی اطلاعات با کد 
        /// </summary>
        public static async Task<List<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthly(int EntryID)
        {
            // The invariant culture keeps the id free of culture-specific digits in the SQL text.
            SqlDataReader g = await Utils.V("dbo.TaxPaymentTrendMonthly_SelectByID " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxPaymentTrendMonthly(g);
            
        }

        //روال واکشی اطلاعات همراه با صفحه صفحه بندی
        public static async Task<List<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthly_Select(string Columns,int Pindex , int PSize)
        {
            // Columns and the paging values go straight to the model's ALL builder.
            SqlDataReader g = await Utils.V(ErpWeb.Services.Models.TaxPaymentTrendMonthly.ALL(Columns, Pindex, PSize));
            return DTO.TaxPaymentTrendMonthly(g);

        }

        //روال واکشی اطلاعات همراه با صفحه بندی و فیلتر
        public static async Task<List<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthly_Select(string Columns, string Filter, int FilterValue, int Pindex, int PSize)
        {
            // The filter is wrapped in N'...' with single quotes doubled and joined with commas,
            // e.g. a'b and 5 become ",N'a''b',5"; a null filter becomes N''.
            SqlDataReader g = await Utils.V(ErpWeb.Services.Models.TaxPaymentTrendMonthly.ALL(Columns, Pindex, PSize) + ",N'" + (Filter ?? "").Replace("'", "''") + "'," + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxPaymentTrendMonthly(g);

        }


    }
}
