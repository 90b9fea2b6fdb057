/*
 * Reads, edits and deletes WsRmtUnLinkAccountOut rows by building SQL text and passing it to the
 * MyCode.Utils helpers V, K and M; DTO turns each reader into a list. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost. They then call WsRmtUnLinkAccountOutCheck, which reloads the
 * row by EntryID and refuses a stale SysRowVersion before anything is written. Edit compares every
 * column of the incoming item with that reloaded row and sends only the changed ones, so the check
 * must come before the comparison. The search overloads all start from the model's ALL query and
 * append paging, filter or sort text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models {
    public partial class CRUD {
        #region GetSingle
        /// <summary>
        /// Loads the stored row, requires exactly one match and compares SysRowVersion, so a caller
        /// holding an older copy is refused. When the updater differs from the creator and no
        /// Config row matches, it runs a role lookup and a Distributer query. An empty result
        /// there, or a first cell of "1", also throws. Returns the stored row, which Edit uses as
        /// its baseline for comparison.
        /// </summary>
        public static async Task<WsRmtUnLinkAccountOut> WsRmtUnLinkAccountOutCheck(WsRmtUnLinkAccountOut input) {
            List<WsRmtUnLinkAccountOut> Olist = await CRUD.WsRmtUnLinkAccountOut(input.EntryID);
            // Zero rows and more than one row are both treated as not found.
            if (Olist == null || Olist.Count != 1) { throw new Exception("ไม่พบข้อมูล WsRmtUnLinkAccountOut "); }
            WsRmtUnLinkAccountOut item = Olist[0];
            if (!(item.SysRowVersion == input.SysRowVersion))
            { throw new Exception("ข้อมูลถูกแก้ไขในระหว่างการทำงานของคุณ"); }
            // Runs only when both UpdatedBy and CreatedBy have values and they differ; a creator
            // saving their own row skips this block.
            if (input.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != input.UpdatedBy.Value) {
                List<Config> cfgOlist = await DTO.Config("TxtRecordLock=" + input.UpdatedBy.Value.ToString() + ";");
                if (cfgOlist == null || cfgOlist.Count == 0) {
                    List<UserData> uOlist = await DTO.UserData("WITH RoleOwner AS (\r\nSELECT OwnerRoleFK FROM WsRmtUnLinkAccountOut t1 Where EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                        " UNION \r\nSELECT Step"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"NULL") + "Fk FROM [Process$WsRmtUnLinkAccountOut$RoutingIf] WHERE Name='OwnerRoleFk' and WsRmtUnLinkAccountOutFK=" + item.CreatedBy.Value.ToString() +
                        " and IfResult=" + 1.ToString() + " \r\n) \r\nSELECT Top 1 t1.* FROM [User] t1 INNER JOIN [User$UserGroup] t2 ON t1.EntryID=t2.UserFK WHERE UserGroupFK In (Select OwnerRoleFK From RoleOwner) And t1.IsDeleted = 0 and t1.IsActive = " + 1.ToString());
                    if (uOlist != null && uOlist.Count > 0 && uOlist[0].IsActive && !uOlist[0].IsDeleted) {
                        DataTable dtNew = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT GetDate() as TransTime FROM Distributer WHERE User='" + input.UpdatedBy.Value.ToString() + "' and Owner='" + item.CreatedBy.Value.ToString() + "'", false, "", "");
                        // A null table, no rows, or a first value equal to "1" all end in the same
                        // concurrency error.
                        if (dtNew == null || dtNew.Rows.Count == 0 || dtNew.Rows[0][0].ToString() == "1") {
                            throw new Exception("ข้อมูลถูกแก้ไขในระหว่างการทำงานของคุณ");
                        }
                        dtNew = null;
                    }
                    uOlist = null;
                }
                cfgOlist = null;
            }
            return item;
        }
        #endregion
        #region SELECT
        public static async Task<List<WsRmtUnLinkAccountOut>> Take50() {
            // Empty search code with the default page number and page size from Utils.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtUnLinkAccountOut(dr);
        }
        public static async Task<List<WsRmtUnLinkAccountOut>> WsRmtUnLinkAccountOut(int EntryID) {
            // Invariant culture keeps the integer free of culture-specific formatting inside the
            // SQL text.
            var dr = await MyCode.Utils.V("SELECT * FROM WsRmtUnLinkAccountOut WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtUnLinkAccountOut(dr);
        }
        public static async Task<List<WsRmtUnLinkAccountOut>> ByHdrFK(string WsRmtUnLinkAccountHdrFK) {
            int hdrFK;
            // Accepts either the literal NULL in any letter case or a whole number; anything else
            // throws before the query is built.
            if (!string.Equals(WsRmtUnLinkAccountHdrFK, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(WsRmtUnLinkAccountHdrFK, out hdrFK)) {
                throw new Exception("ค่าพารามิเตอร์ไม่ถูกต้อง");
            }
            var dr = await MyCode.Utils.V("SELECT * FROM WsRmtUnLinkAccountOut WHERE WsRmtUnLinkAccountHdrFK=" + WsRmtUnLinkAccountHdrFK);
            return DTO.WsRmtUnLinkAccountOut(dr);
        }
        public static async Task<List<WsRmtUnLinkAccountOut>> SearchResult(string SrcCode, int PageNo, int PageSize) {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountOut.ALL(SrcCode, PageNo, PageSize));
            return DTO.WsRmtUnLinkAccountOut(dr);
        }
        public static async Task<List<WsRmtUnLinkAccountOut>> SearchResult(string SrcCode, int PageNo, int PageSize,string Filter) {
            // The filter text is appended directly after the ALL query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountOut.ALL(SrcCode, PageNo, PageSize) + Filter);
            return DTO.WsRmtUnLinkAccountOut(dr);
        }
        public static async Task<List<WsRmtUnLinkAccountOut>> SearchResult(string SrcCode, string SortColumns, int SortColumnsDesc, int PageNo, int PageSize) {
            // Sort columns may contain only word characters, brackets, dots, whitespace and
            // commas; null skips the check. For example "[Name], EntryID" passes and "Name;"
            // throws.
            if (SortColumns != null && !Regex.IsMatch(SortColumns, @"^[\w\[\]\.\s,]*$")) {
                throw new Exception("ค่าพารามิเตอร์ไม่ถูกต้อง");
            }
            // SortColumnsDesc is appended as an integer after a comma following the sort columns.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountOut.ALL(SrcCode, PageNo, PageSize) +" ORDER BY "+ SortColumns + ", " + SortColumnsDesc.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtUnLinkAccountOut(dr);
        }
        #endregion
        #region pSave
        /// <summary>
        /// Returns null when no column differs from the stored row, and in that case sends nothing
        /// to the database. Otherwise K receives the table name, the SET list and the key
        /// condition, and its reader is mapped by DTO.
        /// </summary>
        public static async Task<List<WsRmtUnLinkAccountOut>> Edit(WsRmtUnLinkAccountOut item) {
            await BusinessLogic.ValidateBeforePost(item,ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            String Str1 = ""; String Str2 = ""; String Str3 = ""; String Str4 = "";
            WsRmtUnLinkAccountOut oldItem = await WsRmtUnLinkAccountOutCheck(item);
            // Str2 holds the key condition and Str1 collects the changed assignments. Each entry
            // starts with a comma that Substring(1) removes later; Str3 holds the incoming value
            // and Str4 the stored one.
            Str3 = MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Str2 =  Str2 + ",EntryID=" + Str3;
            
            Str3 = MyCode.Utils.valNull(item.WsRmtUnLinkAccountHdrFK.ToString(CultureInfo.InvariantCulture), true);
            Str4 = MyCode.Utils.valNull(oldItem.WsRmtUnLinkAccountHdrFK.ToString(CultureInfo.InvariantCulture), true);
            if (Str3 != Str4)
            { Str1 = Str1 + ",WsRmtUnLinkAccountHdrFK=" +Str3 ; 
        	}
    		Str3 = MyCode.Utils.valNull(item.responseId); 
			Str4 = MyCode.Utils.valNull(oldItem.responseId); 
			if (Str3 != Str4)
    		{ Str1 = Str1 + ",responseId=N" + Str3;
			}
    		Str3 = MyCode.Utils.valNull(item.responseCode); 
			Str4 = MyCode.Utils.valNull(oldItem.responseCode); 
			if (Str3 != Str4)
    		{ Str1 = Str1 + ",responseCode=N" + Str3;
			}
    		Str3 = MyCode.Utils.valNull(item.status); 
			Str4 = MyCode.Utils.valNull(oldItem.status); 
			if (Str3 != Str4)
    		{ Str1 = Str1 + ",status=N" + Str3;
			}
    		Str3 = MyCode.Utils.valNull(item.responseDescription); 
			Str4 = MyCode.Utils.valNull(oldItem.responseDescription); 
			if (Str3 != Str4)
    		{ Str1 = Str1 + ",responseDescription=N" + Str3;
			}
    		
            Str3 = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true); 
			Str4 = MyCode.Utils.valNull(oldItem.UpdatedBy.ToString(), true); 
			if (Str3 != Str4)
    		{ Str1 = Str1 + ",UpdatedBy=" + Str3;
			}
            // Both dates go through ToDateString before valNull, so old and new values are
            // compared in the same text form.
            Str3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
			Str4 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldItem.UpdatedOn)); 
			if (Str3 != Str4)
    		{ Str1 = Str1 + ",UpdatedOn=" + Str3;
			}
            Str3 = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			Str4 = MyCode.Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true); 
			if (Str3 != Str4)
    		{ Str1 = Str1 + ",IsDeleted=" + Str3;
			}
    		// An empty Str1 means nothing changed, so callers must handle a null result as well as
    		// a list.
    		if (Str1 == "") return null;
    		// Substring(1) drops the leading comma: ",UpdatedBy=5,IsDeleted=1" becomes
    		// "UpdatedBy=5,IsDeleted=1", and ",EntryID=12" becomes "EntryID=12" with every @
    		// removed.
    		var dr = await MyCode.Utils.K("WsRmtUnLinkAccountOut", Str1.Substring(1), Str2.Substring(1).Replace("@",""));
            return DTO.WsRmtUnLinkAccountOut(dr);
        }
        /// <summary>
        /// Validates with the Delete action and runs the version check before building the key
        /// "EntryID=&lt;id&gt;". It returns the count produced by M.
        /// </summary>
        public static async Task<int> Delete(WsRmtUnLinkAccountOut item) {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            String Str1 = "", Str2 = "";
            WsRmtUnLinkAccountOut oldItem = await WsRmtUnLinkAccountOutCheck(item);
            Str2 = item.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(Str2)) { Str2 = "NULL"; } Str1 = Str1 + ",EntryID=" + Str2;
            int result =  await MyCode.Utils.M("WsRmtUnLinkAccountOut", Str1.Substring(1).Replace("@",""));
            return result;   // คืนค่าจำนวน row ที่ถูก delete
        }
        #endregion
    }
}
