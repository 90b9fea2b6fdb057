/*
 * Holds one row of the tbxSysCategoryMenu table, which ties a category to a menu entry and a role;
 * the column values sit in the plain properties at the end. ToStringUrlParameters builds a
 * bracketed text of the fields that are set, and ToString, ToStringJson and ToStringUrl reuse that
 * text, stripping or swapping parts of it. The three navigation getters load the related Category,
 * ObjectMenu and ACLRole rows through DTO queries the first time they are read, then keep them in
 * private fields. The static methods build "exec" command strings for the shared data procedure,
 * for paging and for stepping between records.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbxSysCategoryMenu", Schema = "dbo")]
    public partial class XSysCategoryMenu
    {
        public XSysCategoryMenu()
        {
        }



        public string _ModelName { get { return "XSysCategoryMenu"; } }
        public string _TableName { get { return "tbxSysCategoryMenu"; } }
        public string _SelectSQL { get { return "EntryID, CategoryFK, ObjectMenuFK, ACLRoleFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, ControllerName, ActionName, MenuName"; } }



        public override string ToString()
        {
            // Only the "&" replacement changes this method's output, so fields run together, for
            // example "(id=5CategoryFK=2IsDeleted=FalseSysRowVersion=1)".
            return this.ToStringUrlParameters(false).Replace("new XSysCategoryMenu(", "").Replace("where=", "(").Replace("&", "");
        }


        /// <summary>
        /// Json as string.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Parents are nested by default. Removing every ")" also removes the closing brackets
            // of nested parent texts, and removing "id=" strips the parents' ids as well.
            return this.ToStringUrlParameters(withParents).Replace("new XSysCategoryMenu(", "").Replace("where=", "(").Replace("id=", "").Replace(")", "").Replace("{json-old}", "{json-new}");
        }

        /// <summary>
        /// Each field that is set adds "name=value&amp;" inside the brackets. Int keys below 1,
        /// null nullable values and empty strings are left out, while IsDeleted and SysRowVersion
        /// are always written. Example: EntryID 5, CategoryFK 2, all else null, IsDeleted false,
        /// SysRowVersion 1 gives
        /// "(id=5&amp;CategoryFK=2&amp;IsDeleted=False&amp;SysRowVersion=1&amp;)".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var str = "(";

            str += this.EntryID < 1 ? "" : "id=" + this.EntryID.ToString() + "&";

            // With withParents set, the value is the parent's own parameter text, so each parent
            // costs a query through its getter and nests its brackets inside this text.
            str += this.CategoryFK < 1 ? "" : withParents ? "CategoryCategoryPK=" + this.CategoryCategoryFK.ToStringUrlParameters(withParents) + "&" : "CategoryFK=" + this.CategoryFK.ToString() + "&";

            // ObjectMenuFK is nullable, so this test checks for null rather than < 1, and a value
            // of 0 is still written.
            str += this.ObjectMenuFK == null ? "" : withParents ? "ObjectMenuObjectMenuPK=" + this.ObjectMenuObjectMenuFK.ToStringUrlParameters(withParents) + "&" : "ObjectMenuFK=" + this.ObjectMenuFK.ToString() + "&";

            str += this.ACLRoleFK == null ? "" : withParents ? "ACLRoleACLRolePK=" + this.ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + "&" : "ACLRoleFK=" + this.ACLRoleFK.ToString() + "&";

            str += this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&";

            str += this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&";

            str += this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&";

            str += this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&";

            str += "IsDeleted=" + this.IsDeleted.ToString() + "&";

            str += "SysRowVersion=" + this.SysRowVersion.ToString() + "&";

            // String values are put in unchanged, with no encoding.
            str += string.IsNullOrEmpty(this.ControllerName) ? "" : "ControllerName=" + this.ControllerName + "&";

            str += string.IsNullOrEmpty(this.ActionName) ? "" : "ActionName=" + this.ActionName + "&";

            str += string.IsNullOrEmpty(this.MenuName) ? "" : "MenuName=" + this.MenuName + "&";

            str += ")";

            return str;
        }


        public string ToStringUrl()
        {
            // Removes the brackets and every "&". The example above becomes
            // "id=5CategoryFK=2IsDeleted=FalseSysRowVersion=1".
            return this.ToStringUrlParameters(false).Replace("(", "").Replace(")", "").Replace("&", "");
        }

        [InverseProperty("XSysCategoryMenuCategoryFKs")]
        [ForeignKey("CategoryFK")]
        public virtual Category CategoryCategoryFK
        {
            get
            {
                // A CategoryFK below 1 returns null without a query. Otherwise the first read
                // queries by EntryID and caches the first row. If no row is found the cache stays
                // null, so every later read queries again. The cache is not cleared when
                // CategoryFK changes.
                return this.CategoryFK < 1 ? null : this._CategoryCategoryFK == null ? this._CategoryCategoryFK = DTO.Category_X("SELECT * FROM tbCategory WHERE EntryID=" + this.CategoryFK.ToString()).FirstOrDefault() : this._CategoryCategoryFK;
            }
        }

        private Category _CategoryCategoryFK;

        [InverseProperty("XSysCategoryMenuObjectMenuFKs")]
        [ForeignKey("ObjectMenuFK")]
        public virtual ObjectMenu ObjectMenuObjectMenuFK
        {
            get
            {
                // This uses the same lazy cache as the category getter, but it skips the query
                // only on null, so an ObjectMenuFK of 0 still queries for EntryID=0.
                return this.ObjectMenuFK == null ? null : this._ObjectMenuObjectMenuFK == null ? this._ObjectMenuObjectMenuFK = DTO.ObjectMenu_X("SELECT * FROM tbObjectMenu WHERE EntryID=" + this.ObjectMenuFK.ToString()).FirstOrDefault() : this._ObjectMenuObjectMenuFK;
            }
        }

        private ObjectMenu _ObjectMenuObjectMenuFK;

        [ForeignKey("ACLRoleFK")]
        [InverseProperty("XSysCategoryMenuACLRoleFKs")]
        public virtual ACLRole ACLRoleACLRoleFK
        {
            get
            {
                // This follows the same pattern: a null ACLRoleFK returns null, and the first row
                // found is cached.
                return this.ACLRoleFK == null ? null : this._ACLRoleACLRoleFK == null ? this._ACLRoleACLRoleFK = DTO.ACLRole_X("SELECT * FROM tbACLRole WHERE EntryID=" + this.ACLRoleFK.ToString()).FirstOrDefault() : this._ACLRoleACLRoleFK;
            }
        }

        private ACLRole _ACLRoleACLRoleFK;



        /// <summary>
        /// Gets or sets the stored procedure used to manage the data.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// This value is static, so setting it changes the procedure for every instance and every
        /// command string built after that. The getter is private, so only this class reads it.
        /// </summary>
        private static string _SysDataSP = "sysX_DataProcedure";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The two positional arguments are the session's user id and session id, formatted
            // through Utils. The page numbers use the invariant culture, so the text does not
            // depend on the server's locale.
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The four navigation methods differ only in the @CMD literal, which picks First,
            // Last, Previous or Next relative to the @CurrentRecord id.
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='First', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='Last', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='Previous', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='Next', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ACLRoleFK { get; set; }
        public string ActionName { get; set; }
        public int CategoryFK { get; set; }
        public string ControllerName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 leaves "id=" out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// IsDeleted is always written to the parameter text, as "True" or "False".
        /// </summary>
        public bool IsDeleted { get; set; }
        public string MenuName { get; set; }
        public int? ObjectMenuFK { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
