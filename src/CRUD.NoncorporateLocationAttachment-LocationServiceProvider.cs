/*
 * Builds SQL text for the NoncorporateLocationAttachment and LocationServiceProvider tables, runs
 * it through the shared helpers I, V and GetDTAsync, and turns each returned SqlDataReader into an
 * entity list with the matching DTO converter. The create path validates first through
 * BusinessLogic.ValidateBeforePost, then grows four strings in step: a column list, a value list,
 * an assignment list and a match condition. The read overloads differ only in how the query text
 * is formed: a page from ALL, a single EntryID, nullable foreign-key and date filters, or an extra
 * column or filter condition. CheckLocationServiceProviderUpdate reuses the EntryID overload to
 * load the stored row, then rejects stale or unpermitted edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Data;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using static ErpWeb.Services.Models.Sessions;
using static System.Convert;
using System.Globalization;
using T = System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs before any SQL text is built, so an entity that ValidateBeforePost
        /// rejects never reaches I.
        /// </summary>
        public static async T.Task<List<NoncorporateLocationAttachment>> CreateNoncorporateLocationAttachment(NoncorporateLocationAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Create);
            // D collects column names, G values, H "column=value" pairs and A " AND [column] =
            // value" terms; every entry starts with a separator that is cut off at the call to I.
            string A, D, F, G, H;
            A = D = F = G = H = "";
            //-------------------------------------
            F = valNull(C.NoncorporateLocationFK.ToString(CultureInfo.InvariantCulture), true);
            A += " AND [NoncorporateLocationFK] = " + F;
            G += "," + F;
            D += ",NoncorporateLocationFK";
            H += ",NoncorporateLocationFK=" + F;
            //-------------------------------------
            F = valNull(C.Filename);
            A += " AND [Filename] = " + F;
            G += "," + F;
            D += ",Filename";
            H += ",Filename=" + F;
            //-------------------------------------
            F = valNull(C.FileSize.ToString(), true);
            G += "," + F;
            D += ",FileSize";
            H += ",FileSize=" + F;
            //-------------------------------------
            F = valNull(C.MimeType);
            G += "," + F;
            D += ",MimeType";
            H += ",MimeType=" + F;
            //-------------------------------------
            F = valNull(C.Notes);
            G += "," + F;
            D += ",Notes";
            H += ",Notes=" + F;
            //-------------------------------------
            F = valNull(C.AttachmentType.ToString(), true);
            G += "," + F;
            D += ",AttachmentType";
            H += ",AttachmentType=" + F;
            //-------------------------------------
            F = valNull(C.CreatedBy.ToString(), true);
            G += "," + F;
            D += ",CreatedBy";
            H += ",CreatedBy=" + F;
            //-------------------------------------
            F = valNull(ToDateString(C.CreatedOn));
            G += "," + F;
            D += ",CreatedOn";
            H += ",CreatedOn=" + F;
            //-------------------------------------
            F = "null";
            G += "," + F;
            D += ",IsActive";
            H += ",IsActive=" + F;
            //-------------------------------------
            F = "0";
            G += "," + F;
            D += ",IsDeleted";
            H += ",IsDeleted=" + F;
            //-------------------------------------
            F = "1";
            G += "," + F;
            D += ",Visible";
            H += ",Visible=" + F;
            //-------------------------------------
            SqlDataReader R = await I("NoncorporateLocationAttachment", D.Substring(1), G.Substring(1), H.Substring(1), A.Substring(5).Replace("[", "["));
            return DTO.NoncorporateLocationAttachment(R);
        }
        /// <summary>
        /// Uses empty search text with Utils.PageNumberDefault and PageSizeDefault, so it returns
        /// only the default first page.
        /// </summary>
        public static async T.Task<List<LocationServiceProvider>> LocationServiceProvider()
        {
            SqlDataReader R = await V(ErpWeb.Services.Models.LocationServiceProvider.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LocationServiceProvider(R);
        }
        public static async T.Task<List<LocationServiceProvider>> LocationServiceProvider(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so only digits and a minus
            // sign enter the query. Callers such as CheckLocationServiceProviderUpdate treat any
            // count other than exactly one as an error.
            SqlDataReader R = await V("select * from LocationServiceProviderView where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.LocationServiceProvider(R);
        }
        public static async T.Task<List<LocationServiceProvider>> LocationServiceProvider(string SearchText, int PageIndex, int PageSize)
        {
            SqlDataReader R = await V(ErpWeb.Services.Models.LocationServiceProvider.ALL(SearchText, PageIndex, PageSize));
            return DTO.LocationServiceProvider(R);
        }
        /// <summary>
        /// Each argument must be the text "null" in any casing (checked with ToLower) or a parsable
        /// int or date; anything else throws before a query is built.
        /// </summary>
        public static async T.Task<List<LocationServiceProvider>> LocationServiceProvider(string CountryFK, string GovernorateFK, string CityFK, string Date)
        {
            if (CountryFK.ToLower() != "null" && !int.TryParse(CountryFK, out int z))
            {
                throw new Exception("قيمه غير سليمة في البحث");
            }

            if (GovernorateFK.ToLower() != "null" && !int.TryParse(GovernorateFK, out z))
            {
                throw new Exception("لم يتم اختيار دولة لتنفيذ العملية");
            }

            if (CityFK.ToLower() != "null" && !int.TryParse(CityFK, out z))
            {
                throw new Exception("لم يتم اختيار محافظه لتنفيذ العملية");
            }

            if (Date.ToLower() != "null" && !DateTime.TryParse(Date, out DateTime x))
            {
                throw new Exception("لم يتم اختيار تاريخ لتنفيذ العملية");
            }

            // A "null" argument becomes an IS NULL test; e.g. CountryFK "NULL" and GovernorateFK
            // "3" give "CountryFK IS NULL and GovernorateFK=3". All four tests are joined with
            // and, so "null" matches missing values, not any value.
            SqlDataReader R = await V("Select * from LocationServiceProviderView Where CountryFK" + (CountryFK.ToLower() == "null" ? " IS NULL" : "=" + CountryFK) + " and GovernorateFK" + (GovernorateFK.ToLower() == "null" ? " IS NULL" : "=" + GovernorateFK) + " and CityFK" + (CityFK.ToLower() == "null" ? " IS NULL" : "=" + CityFK) + " and CAST(CreatedOn As Date)" + (Date.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(Date)));
            return DTO.LocationServiceProvider(R);
        }
        public static async T.Task<List<LocationServiceProvider>> LocationServiceProvider(string SearchText, string ColumnName, int ColumnValue, int PageIndex, int PageSize)
        {
            // Every "]" in ColumnName is doubled and the name is wrapped in brackets, so it stays
            // a single identifier; a null name becomes "[]". The added text starts with " and" and
            // follows the ALL query directly.
            SqlDataReader R = await V(ErpWeb.Services.Models.LocationServiceProvider.ALL(SearchText, PageIndex, PageSize) + " and [" + (ColumnName ?? "").Replace("]", "]]") + "]=" + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.LocationServiceProvider(R);
        }
        public static async T.Task<List<LocationServiceProvider>> LocationServiceProvider(string SearchText, int PageIndex, int PageSize, string addCondetion)
        {
            // addCondetion is appended unchanged after the ALL query, and only once
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(addCondetion)) throw new Exception("Invalid filter");
            SqlDataReader R = await V(ErpWeb.Services.Models.LocationServiceProvider.ALL(SearchText, PageIndex, PageSize) + addCondetion);
            return DTO.LocationServiceProvider(R);
        }

        /// <summary>
        /// Returns the stored row as the baseline for an update. It throws if the row is missing or
        /// duplicated, if SysRowVersion differs from the caller's copy, or if the permission checks
        /// reject the editor.
        /// </summary>
        public static async T.Task<LocationServiceProvider> CheckLocationServiceProviderUpdate(LocationServiceProvider C)
        {
            List<LocationServiceProvider> L = await LocationServiceProvider(C.EntryID);
            if (L == null || L.Count != 1) throw new Exception("حدث خطأ في العثور على هذا التسجيل");
            LocationServiceProvider OldValues = L[0];
            if (OldValues.SysRowVersion != C.SysRowVersion) throw new Exception("عذرا تم تعديل هذا السجل قبل قليل من خلال مستخدم اخر ");
            List<Config> M;
            // Permission checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a creator editing their own row, or a request without UpdatedBy, skips them.
            if (C.UpdatedBy.HasValue && OldValues.CreatedBy.HasValue && OldValues.CreatedBy.Value != C.UpdatedBy.Value)
            {
                M = await DTO.Config("select * from config where id=" + C.UpdatedBy.Value.ToString() + " and configvalue in (10,15)");
                // A config row for UpdatedBy with configvalue 10 or 15 ends the checks in the
                // editor's favour; otherwise the session user is looked up.
                if (M == null || M.Count == 0)
                {
                    List<UserData> R = await DTO.UserData("select * from UserDataView where IsActive=1 and IsDeleted=0 and EntryID=" + (GetSessionValue(UserEntryID, "null") + "").Replace("'", "''") + " and  " + "[SessionAuthentication] ('" + (GetSessionValue(SessionID, "null") + "").Replace("'", "''") + "',@UserEntryID," + OldValues.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                    // Only an active, undeleted session user leads to the last check, which needs
                    // a view row with this UpdatedBy and CreatedBy pair. When no such user is
                    // found, nothing is thrown and the row is returned.
                    if (R != null && R.Count > 0 && R[0].IsActive && !R[0].IsDeleted)
                    {
                        DataTable dt = await GetDTAsync("select 1 from LocationServiceProviderView where UpdatedBy=" + C.UpdatedBy.Value.ToString() + " and CreatedBy=" + OldValues.CreatedBy.Value.ToString(), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("عذرا لايوجد صلاحيه على هذا العنصر");
                        }
                        dt = null;
                    }
                    R = null;
                }
                M = null;
            }
            return OldValues;
        }
    }
}
