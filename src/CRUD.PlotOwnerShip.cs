/*
 * Reads PlotOwnerShip rows, and creates, edits and deletes tbPlotOwnerShipAttachment rows, by
 * building SQL text and handing it to V, I, K and M. The readers those calls return are mapped to
 * lists by DTO. Each write first awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Edit and delete then load the stored attachment through PlotOwnerShipAttachmentTemp,
 * which throws on a missing row, a row-version mismatch or a failed ownership check before any SQL
 * is sent. Column lists grow with a leading comma and criteria with a leading " and ", and both
 * prefixes are trimmed off just before the call that runs them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PlotOwnerShip>> PlotOwnerShip()
        {
            // Unfiltered first page: empty where text, page 1, 25 rows per page.
            SqlDataReader rdr = await V( Models.PlotOwnerShip.ALL( "", 1 ,25 ) );
            return DTO.PlotOwnerShip(rdr);
        }

        public static async Task<List<PlotOwnerShip>> ListPage( string WhereString, int pageindex, int pagesize)
        {
            SqlDataReader rdr = await V( Models.PlotOwnerShip.ALL( WhereString, pageindex, pagesize) );
            return DTO.PlotOwnerShip(rdr);
        }

        public static async Task<List<PlotOwnerShip>> PlotOwnerShip(string s, string s1, string s2)
        {
            // Each argument must be the text null in any letter case, or a value that parses as
            // the named type; anything else throws before a query is built.
            if( s.ToLower() != "null" && !int.TryParse(s, out int i) )
                throw new Exception("s 必須是 int"   );
            
            if( s1.ToLower() != "null" && !int.TryParse(s1, out int i1) )
                throw new Exception("s1 必須是 int"   );
            
            if( s2.ToLower() != "null" && !DateTime.TryParse(s2, out DateTime d) )
                throw new Exception("s2 必須是 datetime"   );
        
            // A null argument becomes IS NULL and any other is compared with =, with only target
            // quoted. Example: s="1", s1="3", s2="null" gives is_search_car_info=1 and
            // search_operator=3 and target IS NULL.
            SqlDataReader rdr = await V( 
                "select * from dbo.PlotOwnerShip where is_search_car_info" + (s.ToLower() == "null" ? " IS NULL" : "=" + s) + " and search_operator" + (s1.ToLower() == "null" ? " IS NULL" : "=" + s1) + " and target" + (s2.ToLower() == "null" ? " IS NULL" : "='" + s2 + "'") );
            return DTO.PlotOwnerShip(rdr);
        }

        public static async Task<List<PlotOwnerShip>> GetBySN(int i)
        {
            SqlDataReader rdr = await V(  "select * from dbo.PlotOwnerShip where PlotOwnerShipSN=" + i.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotOwnerShip(rdr);
        }

        public static async Task<List<PlotOwnerShip>> ListPageBySearch(string WhereString, string k, int l, int i, int j)
        {
            // A k that does not parse as an int is replaced by the text null, which the next line
            // writes after "is_search_car_info=".
            if( !int.TryParse( k, out int n ) )
                k = "null";

            // The two conditions are appended straight after the text ALL returns, with i and j
            // passed as page index and size and l as the search_operator value.
            SqlDataReader rdr = await V( Models.PlotOwnerShip.ALL( WhereString , i, j ) + " and is_search_car_info=" + k +" and search_operator=" + l.ToString(CultureInfo.InvariantCulture ) );
            return DTO.PlotOwnerShip(rdr);
        }

        public static async Task<List<PlotOwnerShip>> ListPageWithClause(string whereString, int pageIndex, int pageSize, string clause)
        {
            // The free-form clause is appended only after IsFilterCondition accepts it; a rejected
            // clause throws and no query runs.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await V( Models.PlotOwnerShip.ALL(whereString, pageIndex, pageSize) + clause );
            return DTO.PlotOwnerShip(rdr);
        }

        public static async Task<List<PlotOwnerShipAttachment>> CreateAttachment(PlotOwnerShipAttachment HHH)
        {
            // 防呆機制：關聯式資料完整性檢核、必填欄位檢核、其他欄位內容檢核...依公司規定。
            await BusinessLogic.ValidateBeforePost(HHH, MyCode.Utils.CrudAction.Create);

            #region Build SQL statement AS @sql, @keys, @dat
            //宣告存放SQL 字串的相關變數
            string sql = "", keys = "", dat = "", upd = "", s="";

            s = valNull(HHH.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture),true); sql += " and PlotOwnerShipFK=" + s; keys += ",PlotOwnerShipFK"; dat += "," + s; upd += ",PlotOwnerShipFK=" + s;

            s = valNull(HHH.Filename); sql += " and Filename=" + s; keys += ",Filename"; dat += "," + s; upd += ",Filename=" + s;
            s = valNull(HHH.FileSize.ToString(),true); keys += ",FileSize"; dat += "," + s; upd += ",FileSize=" + s;
            s = valNull(HHH.MimeType); keys += ",MimeType"; dat += "," + s; upd += ",MimeType=" + s;
            s = valNull(HHH.Notes); keys += ",Notes"; dat += "," + s; upd += ",Notes=" + s;
            s = valNull(HHH.AttachmentType.ToString(),true); keys += ",AttachmentType"; dat += "," + s; upd += ",AttachmentType=" + s;
            s = valNull(HHH.CreatedBy.ToString(),true); keys += ",CreatedBy"; dat += "," + s; upd += ",CreatedBy=" + s;
            s = valNull(ToDateString(HHH.CreatedOn)); keys += ",CreatedOn"; dat += "," + s; upd += ",CreatedOn=" + s;
            // Every create sets the update columns to null and IsDeleted to the fixed N'N',
            // whatever the incoming object holds.
            s = "null"; keys += ",UpdatedBy"; dat += ","+s; upd += ",UpdatedBy=" + s;
            s = "null"; keys += ",UpdatedOn"; dat += "," +s; upd += ",UpdatedOn=" + s;
            s = "N'N'"; keys += ",IsDeleted"; dat += "," + s; upd += ",IsDeleted=" + s;
            #endregion
            // Substring(1) removes each list's leading comma and Substring(5) removes the leading
            // " and ", so with a key of 3 the criteria read "PlotOwnerShipFK=3 and Filename=...".
            SqlDataReader rdr = await I("tbPlotOwnerShipAttachment",keys.Substring(1),dat.Substring(1),upd.Substring(1), sql.Substring(5).Replace("where",""));

            return DTO.PlotOwnerShipAttachment(rdr);
        }

        public static async Task<List<PlotOwnerShipAttachment>> UpdateAttachment(PlotOwnerShipAttachment HHH)
        {
            // 防呆機制：關聯式資料完整性檢核、必填欄位檢核、其他欄位內容檢核...依公司規定。
            await BusinessLogic.ValidateBeforePost(HHH, MyCode.Utils.CrudAction.Edit);

            #region Build SQL statement AS @sql, @keys, @dat
            //宣告存放SQL 字串的相關變數
            string sql = "", keys = "", key = "";
            // Loads the stored row, which also throws on a missing row, a row-version mismatch or
            // a failed ownership check, ending the update early.
            PlotOwnerShipAttachment HHHold = await CRUD.PlotOwnerShipAttachmentTemp( HHH );
            string s = "", s1 = "";


            key = valNull(HHH.EntryID.ToString(CultureInfo.InvariantCulture),true); 
            sql += " and EntryID=" + key;

            // Each column is formatted the same way for the new and stored objects, and only
            // columns whose text differs are added to the set list, as ",Filename=...".
            s = valNull(HHH.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture),true); s1 = valNull(HHHold.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture),true); if (s != s1) keys += ",PlotOwnerShipFK=" + s;

            s = valNull(HHH.Filename); s1 = valNull(HHHold.Filename); if (s != s1) keys += ",Filename=" + s;
            s = valNull(HHH.FileSize.ToString(),true); s1 = valNull(HHHold.FileSize.ToString(),true); if (s != s1) keys += ",FileSize=" + s;
            s = valNull(HHH.MimeType); s1 = valNull(HHHold.MimeType); if (s != s1) keys += ",MimeType=" + s;
            s = valNull(HHH.Notes); s1 = valNull(HHHold.Notes); if (s != s1) keys += ",Notes=" + s;
            s = valNull(HHH.AttachmentType.ToString(),true); s1 = valNull(HHHold.AttachmentType.ToString(),true); if (s != s1) keys += ",AttachmentType=" + s;
            s = valNull(HHH.UpdatedBy.ToString(),true); s1 = valNull(HHHold.UpdatedBy.ToString(),true); if (s != s1) keys += ",UpdatedBy=" + s;
            s = valNull(ToDateString(HHH.UpdatedOn)); s1 = valNull(ToDateString(HHHold.UpdatedOn)); if (s != s1) keys += ",UpdatedOn=" + s;
            s = valNull(HHH.IsDeleted.ToString(CultureInfo.InvariantCulture),true); s1 = valNull(HHHold.IsDeleted.ToString(CultureInfo.InvariantCulture),true); if (s != s1) keys += ",IsDeleted=" + s;
            #endregion
            // With no changed column no SQL is sent and null is returned, so callers must accept a
            // null list.
            if (keys == "")
                return null;

            // K receives the set list without its first comma and the criteria as "EntryID=" plus
            // the key.
            SqlDataReader rdr = await K("tbPlotOwnerShipAttachment", keys.Substring(1), sql.Substring(5).Replace("where", ""));
            return DTO.PlotOwnerShipAttachment(rdr);
        }

        public static async Task<int> DeleteAttachment(PlotOwnerShipAttachment HHH)
        {
            // 防呆機制：關聯式資料完整性檢核、必填欄位檢核、其他欄位內容檢核...依公司規定。
            await BusinessLogic.ValidateBeforePost(HHH, MyCode.Utils.CrudAction.Delete);

            #region Build SQL statement AS @sql
            string sql = "";
            // Runs the existence, row-version and ownership checks of PlotOwnerShipAttachmentTemp;
            // any failure throws before the delete.
            PlotOwnerShipAttachment HHHold = await CRUD.PlotOwnerShipAttachmentTemp( HHH );
            string s ="";

            s = HHH.EntryID.ToString(CultureInfo.InvariantCulture); if( string.IsNullOrEmpty(s) ) s  ="null"; sql += " and EntryID=" + s;
            #endregion

            // Returns the integer M produces for the delete on tbPlotOwnerShipAttachment with
            // criteria EntryID=key.
            return await M("tbPlotOwnerShipAttachment",sql.Substring(5).Replace("where", ""));
        }
    }
}
