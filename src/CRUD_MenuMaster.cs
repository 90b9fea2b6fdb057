/*
 * Reads, creates and updates MenuMaster rows by building SQL text, passing it to Utils helpers and
 * turning each response into a list with DTO.MenuMaster. The lookups by EntryID and by name plus
 * menu type see only rows with IsActive = 1 and IsDeleted = 0. The listing overloads pass their
 * arguments to MenuMaster.ALL or ALLWithCalculatedFields, which build the text. MenuMasterUpdate
 * reads the stored row by EntryID and writes only the fields that changed, while MenuMasterCreate
 * inserts through Utils.M and reads the new row back by the returned ID, so both depend on that
 * active, non-deleted lookup succeeding.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing: page and pageSize pass straight to MenuMaster.ALL with an empty column
        /// name.
        /// </summary>
        public static async Task<List<MenuMaster>> MenuMaster(int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuMaster.ALL("", page, pageSize));
            return DTO.MenuMaster(response);
        }
        public static async Task<List<MenuMaster>> MenuMaster(int EntryID)
        {
            // Deactivated or soft-deleted rows are filtered out, so a caller that takes First() of
            // the result throws for them.
            var response = await Utils.V("select * from MenuMaster where IsActive = 1 and IsDeleted = 0 and EntryID = " + EntryID.ToString());
            return DTO.MenuMaster(response);
        }
        public static async Task<List<MenuMaster>> MenuMaster(string MenuMasterName, int MenuTypeMstEntryID)
        {
            // Apostrophes in the name are doubled so the value stays inside its quoted literal;
            // for example, Men's becomes 'Men''s'. A null name searches for the empty string, and
            // both conditions must match.
            var response = await Utils.V("select * from MenuMaster where IsActive = 1 and IsDeleted = 0 and MenuMasterName ='" + (MenuMasterName ?? "").Replace("'", "''") + "' and MenuTypeMstEntryID =" + MenuTypeMstEntryID);
            return DTO.MenuMaster(response);
        }
        /// <summary>
        /// The overload is chosen by argument shape: search value with page and size, start
        /// position with row count, or a column with two values. Each one reaches the matching
        /// MenuMaster.ALL overload.
        /// </summary>
        public static async Task<List<MenuMaster>> MenuMaster(string ColumnName, string SearchValue, int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuMaster.ALL(ColumnName, SearchValue, page, pageSize));
            return DTO.MenuMaster(response);
        }

        public static async Task<List<MenuMaster>> MenuMaster(string ColumnName, int StartPosition, int MaximumRows)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuMaster.ALL(ColumnName, StartPosition, MaximumRows));
            return DTO.MenuMaster(response);
        }

        public static async Task<List<MenuMaster>> MenuMaster(string ColumnName, string Value, string Value2)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuMaster.ALL(ColumnName, Value, Value2));
            return DTO.MenuMaster(response);
        }

        public static async Task<List<MenuMaster>> MenuMasterWithCalculatedFields(string ColumnName, string SearchValue, int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuMaster.ALLWithCalculatedFields(SearchValue, page, pageSize));
            return DTO.MenuMaster(response);
        }

        public static async Task<List<MenuMaster>> MenuMasterWithCalculatedFields(int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuMaster.ALLWithCalculatedFields(page, pageSize));
            return DTO.MenuMaster(response);
        }

        /// <summary>
        /// Passes both arguments to Utils.GetMaster unchanged; UserStaffCode defaults to empty.
        /// </summary>
        public static async Task<int> MenuMasterMasterID(string Master, string UserStaffCode = "")
        {
            return await Utils.GetMaster(Master, UserStaffCode);
        }

        /// <summary>
        /// Diff-based update: compares the stored row with the incoming one over ModifiedBy,
        /// MenuMasterName, MenuTypeMstEntryID, Parent_ID, ModuleName, PageName, Window_ID,
        /// EntryID_For_Report, the two requirement flags, IsActive and IsDeleted. Only the fields
        /// that differ are written, each as a comma-prefixed clause.
        /// </summary>
        public static async Task<int> MenuMasterUpdate(MenuMaster MenuMaster, DateTime CreatedOn, string TimeZone, string UserLocalTime)
        {
            // First throws InvalidOperationException if no active, non-deleted row has this
            // EntryID.
            MenuMaster mcurrentuser_0 = (await CRUD.MenuMaster(MenuMaster.EntryID)).First();
            string str_1 = "";

            // A differing ModifiedBy must carry a value, because .Value is read.
            if (mcurrentuser_0.ModifiedBy != MenuMaster.ModifiedBy)
            {
                str_1 += ",ModifiedBy=" + MenuMaster.ModifiedBy.Value;
            }
            if (mcurrentuser_0.MenuMasterName != MenuMaster.MenuMasterName)
            {
                // Text fields go through valNull before they are spliced into the SET clause, the
                // same handling the create path gives them.
                str_1 += ",MenuMasterName=" + ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.MenuMasterName);
            }
            if (mcurrentuser_0.MenuTypeMstEntryID != MenuMaster.MenuTypeMstEntryID)
            {
                // MenuTypeMstEntryID is appended as its plain value, with no valNull conversion.
                str_1 += ",MenuTypeMstEntryID=" + MenuMaster.MenuTypeMstEntryID;
            }
            if(mcurrentuser_0.Parent_ID != MenuMaster.Parent_ID)
            {
                // A cleared Parent_ID is written as the keyword NULL. For example, a parent
                // changing from 3 to none adds ',Parent_ID=NULL'.
                str_1 += ",Parent_ID=" + (MenuMaster.Parent_ID.HasValue ? MenuMaster.Parent_ID.Value.ToString() : "NULL");
            }
            if (mcurrentuser_0.ModuleName != MenuMaster.ModuleName)
            {
                str_1 += ",ModuleName=" + ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.ModuleName);
            }
            if (mcurrentuser_0.PageName != MenuMaster.PageName)
            {
                str_1 += ",PageName=" + ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.PageName);
            }

            if (mcurrentuser_0.Window_ID != MenuMaster.Window_ID)
            {
                str_1 += ",Window_ID=" + ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.Window_ID);
            }
            if (mcurrentuser_0.EntryID_For_Report != MenuMaster.EntryID_For_Report)
            {
                str_1 += ",EntryID_For_Report=" + ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.EntryID_For_Report);
            }
            if (mcurrentuser_0.MakerCheckerRequired != MenuMaster.MakerCheckerRequired)
            {
                // Flags map true to Constants.BITYES and anything else, including null, to
                // Constants.BITNO, so clearing a nullable flag stores the "no" bit.
                str_1 += ",MakerCheckerRequired=" + (MenuMaster.MakerCheckerRequired == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.WindowsActionRequired != MenuMaster.WindowsActionRequired)
            {
                str_1 += ",WindowsActionRequired=" + (MenuMaster.WindowsActionRequired == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.IsActive != MenuMaster.IsActive)
            {
                str_1 += ",IsActive=" + (MenuMaster.IsActive == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.IsDeleted != MenuMaster.IsDeleted)
            {
                str_1 += ",IsDeleted=" + (MenuMaster.IsDeleted == true ? Constants.BITYES : Constants.BITNO);
            }

            // No differing field means there is nothing to write. The throw also keeps
            // Substring(1) from running on an empty string.
            if (str_1 == "")
            {
                throw new Exception("No Changes to Save");
            }

            // Example: if only PageName and IsActive changed, this sends 'Update MenuMaster set
            // PageName=' plus the valNull text, then ',IsActive=' plus Constants.BITNO, then '
            // where EntryID=' plus the id.
            return await Utils.GetExecAsync("Update MenuMaster set " + str_1.Substring(1) + " where EntryID=" + MenuMaster.EntryID);
        }

        /// <summary>
        /// Builds parallel column and value lists, one comma-prefixed pair for each non-null
        /// property. It inserts through Utils.M and returns the row re-read by the returned ID.
        /// </summary>
        public static async Task<MenuMaster> MenuMasterCreate(MenuMaster MenuMaster, DateTime CreatedOn, string TimeZone, string UserLocalTime)
        {
            string ColumnNames_1 = "";
            string ColumnValues_2 = "";

            string str = "";

            // Null text and id properties are left out entirely, so the insert does not name those
            // columns.
            if (MenuMaster.MenuMasterName != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.MenuMasterName);
                ColumnNames_1 = ColumnNames_1 + "," + "MenuMasterName";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.MenuTypeMstEntryID != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.MenuTypeMstEntryID.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "MenuTypeMstEntryID";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.Parent_ID != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.Parent_ID.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "Parent_ID";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.ModuleName != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.ModuleName);
                ColumnNames_1 = ColumnNames_1 + "," + "ModuleName";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.PageName != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.PageName);
                ColumnNames_1 = ColumnNames_1 + "," + "PageName";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }

            if (MenuMaster.Window_ID != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.Window_ID);
                ColumnNames_1 = ColumnNames_1 + "," + "Window_ID";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.EntryID_For_Report != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.EntryID_For_Report);
                ColumnNames_1 = ColumnNames_1 + "," + "EntryID_For_Report";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }

            // When null, MakerCheckerRequired and WindowsActionRequired default to 0, IsActive to
            // 1 and IsDeleted to 0. Because these four are always listed, neither list is ever
            // empty and Substring(1) below is defined.
            if (MenuMaster.MakerCheckerRequired != null)
            {
                str = (bool)MenuMaster.MakerCheckerRequired ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "MakerCheckerRequired";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",MakerCheckerRequired";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }

            if (MenuMaster.WindowsActionRequired != null)
            {
                str = (bool)MenuMaster.WindowsActionRequired ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "WindowsActionRequired";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",WindowsActionRequired";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }


            if (MenuMaster.IsActive != null)
            {
                str = (bool)MenuMaster.IsActive ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "IsActive";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",IsActive";
                ColumnValues_2 = ColumnValues_2 + ",1";

            }

            if (MenuMaster.IsDeleted != null)
            {
                str = (bool)MenuMaster.IsDeleted ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "IsDeleted";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",IsDeleted";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }
            if (MenuMaster.ModifiedBy != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.ModifiedBy.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "ModifiedBy";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            
            // Dates are formatted by Utils.ToDateString and then passed through valNull.
            if (MenuMaster.ModifiedOn != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MenuMaster.ModifiedOn));
                ColumnNames_1 = ColumnNames_1 + "," + "ModifiedOn";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.CreatedBy != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuMaster.CreatedBy.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "CreatedBy";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.CreatedOn != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MenuMaster.CreatedOn));
                ColumnNames_1 = ColumnNames_1 + "," + "CreatedOn";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuMaster.SysRowVersion != null)
            {
                str = "";
                ColumnNames_1 = ColumnNames_1 + "," + "SysRowVersion";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }

            // Example: a name and a type with every flag null list
            // 'MenuMasterName,MenuTypeMstEntryID,MakerCheckerRequired,WindowsActionRequired,IsActive,IsDeleted'
            // against the two valNull texts, then 0, 0, 1, 0.
            int ID = await Utils.M("dbo.MenuMaster", ColumnNames_1.Substring(1), ColumnValues_2.Substring(1));
            // The re-read uses the active, non-deleted filter, so First throws if the new row was
            // created inactive or deleted.
            return (await CRUD.MenuMaster(ID)).First();
        }

        public static async Task<int> MenuMasterDelete(MenuMaster MenuMaster)
        {
            return 0;
        }

    }
}
