/*
 * Maps one row of dbo.tbSparePartCategory, where categories form a tree through the nullable
 * ParentFK. The parent is loaded lazily through DTO and cached, while child categories and
 * tbSparePartCategoryList rows are queried back by this EntryID. The static ALL and Row* methods
 * and SparePartCategory_Search.Search only return select text over pSparePartCategory and run
 * nothing themselves. Each of those strings embeds the current user and session values that Utils
 * returns at the moment it is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbSparePartCategory", Schema="dbo")]
    public class SparePartCategory
    {
        public int EntryID { get; set; }
        public string CategoryName { get; set; }
        public int? ParentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Cache for the parent row. It is set only when a row is found and is never cleared, so it
        /// keeps the old parent if ParentFK changes afterwards.
        /// </summary>
        private SparePartCategory SparePartCategoryParentFKField;
        public SparePartCategory() { }
        /// <summary>
        /// Schema prefix for the pSparePartCategory calls. Because it is static, one assignment
        /// through SysDataSP changes every later string built by this class.
        /// </summary>
        private static string sysDataSP = "inv.";
        public string _ModelName{get { return "SparePartCategory"; }}
        public string _TableName{get { return "tbSparePartCategory"; }}
        public string _SelectSQL{get { return "dbo.pSparePartCategory most"; }}
        /// <summary>
        /// Removing all ampersands after the comma swap runs the pairs together, so the example
        /// under ToStringUrlParameters becomes "?EntryID=5CategoryName=Pumps..." with no
        /// separators.
        /// </summary>
        public override string ToString() { 
            return ToStringUrlParameters().Replace(",", "&").Replace("#", "?")
                .Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true here, so each ancestor's full parameter string, with its
        /// own leading "?", is nested after SparePartCategoryParentFK=. Backslashes and forward
        /// slashes are escaped and single quotes are dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", "&").Replace("#", "?")
                .Replace(@"\", @"\\").Replace("/", @"\/").Replace("'", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name=value&. The value is empty for a non-positive EntryID,
            // empty text or a null nullable, while a null ParentFK drops its key entirely. Dates
            // and the boolean use current-culture ToString. For EntryID 5 and CategoryName Pumps
            // alone, the result is
            // ?EntryID=5&CategoryName=Pumps&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=0&SysRef=&ModelName=SparePartCategory.
            return "?"
            +((EntryID > 0)? "EntryID=" + EntryID + "&" : "EntryID=&") 
            +(string.IsNullOrEmpty(CategoryName)? "CategoryName=&" : "CategoryName=" + CategoryName + "&") 
            + ((!ParentFK.HasValue)? "" : withParents? "SparePartCategoryParentFK=" + SparePartCategoryParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK + "&") 
            +(!CreatedBy.HasValue? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") 
            +(!CreatedOn.HasValue? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") 
            +(!UpdatedBy.HasValue? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") 
            +(!UpdatedOn.HasValue? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") 
            +"IsDeleted="
            +IsDeleted + "&" +"SysRowVersion="
            +SysRowVersion + "&" 
            +(string.IsNullOrEmpty(SysRef)? "SysRef=&" : "SysRef=" + SysRef + "&")
            +"ModelName=SparePartCategory";
        }
        /// <summary>
        /// Strips every "?", then the ModelName pair, then all ampersands, so the example above
        /// becomes EntryID=5CategoryName=Pumps...SysRef=.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&ModelName=SparePartCategory", "").Replace("&", "");
        }
        [InverseProperty("SparePartCategoryParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual SparePartCategory SparePartCategoryParentFK {
            get {
                // A null key returns before any query. A key with no matching row gives null,
                // which is not cached, so the next read queries again.
                if (ParentFK == null)
                    return null;
                return SparePartCategoryParentFKField ?? (SparePartCategoryParentFKField = DTO.SparePartCategory_X("SELECT * FROM tbSparePartCategory WHERE EntryID=" + ParentFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Fetches direct children only, the rows whose ParentFK equals this EntryID. Deeper
        /// descendants need one call per level.
        /// </summary>
        public virtual async Task<ICollection<SparePartCategory>> SparePartCategoryParentFKs(string sqlFilter = "")
        {
            return DTO.SparePartCategory_X("SELECT * FROM tbSparePartCategory WHERE ParentFK = " + EntryID);
        }
        public virtual async Task<ICollection<SparePartCategoryList>> SparePartCategoryListSparePartCategoryFKs(string sqlFilter = "")
        {
            return DTO.SparePartCategoryList_X("SELECT * FROM tbSparePartCategoryList WHERE SparePartCategoryFK = " + EntryID);
        }
        public static string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search = "" ,int pageNo = 1, int pageSize = 25)
        {
            return "select * from "+SysDataSP+"pSparePartCategory("+Utils.GetSessionValue(Sessions.UserEntryID)+", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+" ,"+pageNo.ToString(CultureInfo.InvariantCulture) +","+pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }
        
        /// <summary>
        /// The Row* builders differ only in the argument after the fixed 1: here it is 1,
        /// RowPrevious uses 2, RowNext 3 and RowLast 4, each followed by the id. For id 7 this
        /// string ends in ", 1, 1, 7)".
        /// </summary>
        public static string RowFirst( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategory("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 1, "+id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        
        public static string RowLast( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategory("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 4, "+id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        
        public static string RowPrevious( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategory("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 2, "+id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        
        public static string RowNext( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategory("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 3, "+id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        
    }
    /// <summary>
    /// Bind Exclude keeps MVC model binding from filling SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SparePartCategory_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string CategoryName_1 { get; set; }
        public string CategoryName_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public SparePartCategory_Search() { }
        /// <summary>
        /// Per instance, unlike the entity's static prefix.
        /// </summary>
        String sysDataSP = "inv.";
        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Arguments are positional: the EntryID pair, CategoryName_1, then the ParentFK pair.
        /// Numbers go to valNull with true and the name with false. A null number arrives as null
        /// through ?.ToString().
        /// </summary>
        public string Search()
        {
	    return "select * from "+SysDataSP+"pSparePartCategory("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID) + "'"
            +", "+Utils.valNull(EntryID_1?.ToString(), true)
            +", "+Utils.valNull(EntryID_2?.ToString(), true)
            +", "+Utils.valNull(CategoryName_1, false)
            +", "+Utils.valNull(ParentFK_1?.ToString(), true)
            +", "+ Utils.valNull(ParentFK_2?.ToString(), true) + ")";
        }
    }
}
