/*
 * Maps one row of dbo.tbSparePartCategoryList, a link pairing a Sparepart with a SparePartCategory
 * through two required integer keys. Both related rows load lazily through DTO into private
 * caches, and ToStringUrlParameters walks those loads when withParents is set. The static builders
 * return select text over pSparePartCategoryList that carries the current user and session.
 * SparePartCategoryList_Search builds the filtered variant from pairs of the three keys.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbSparePartCategoryList", Schema="dbo")]
    public class SparePartCategoryList
    {
        public int EntryID { get; set; }
        public int SparepartFK { get; set; }
        public int SparePartCategoryFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Caches for the two related rows. They are set only when a row is found and are never
        /// reset, so they keep their value after the matching key is changed.
        /// </summary>
        private Sparepart SparepartSparepartFKField;
        private SparePartCategory SparePartCategorySparePartCategoryFKField;
        public SparePartCategoryList() { }
        /// <summary>
        /// Static prefix shared by all instances and separate from the one on SparePartCategory.
        /// </summary>
        private static string sysDataSP = "inv.";
        public string _ModelName{get { return "SparePartCategoryList"; }}
        public string _TableName{get { return "tbSparePartCategoryList"; }}
        public string _SelectSQL{get { return "dbo.pSparePartCategoryList most"; }}
        /// <summary>
        /// Removing all ampersands runs every pair together, giving for example
        /// ?EntryID=3SparepartFK=8...
        /// </summary>
        public override string ToString() { 
            return ToStringUrlParameters().Replace(",", "&").Replace("#", "?")
                .Replace("&", "");
        }
        /// <summary>
        /// Defaults to withParents true, so building this string can trigger both lazy loads.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", "&").Replace("#", "?")
                .Replace(@"\", @"\\").Replace("/", @"\/").Replace("'", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Both keys are plain ints, so a value below 1 counts as unset and its key is left
            // out. With withParents, the Sparepart and the category are rendered recursively,
            // which pulls in the category's own parent chain too. For EntryID 3, SparepartFK 8 and
            // SparePartCategoryFK 5, the string starts
            // ?EntryID=3&SparepartFK=8&SparePartCategoryFK=5&CreatedBy=&.
            return "?"
            +(EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID + "&") 
            +((SparepartFK >= 1)? withParents ? "SparepartSparepartFK="+SparepartSparepartFK.ToStringUrlParameters(withParents)+"&" : "SparepartFK="+SparepartFK+"&" : "")
            +(SparePartCategoryFK < 1 ? "" : withParents ? "SparePartCategorySparePartCategoryFK=" + SparePartCategorySparePartCategoryFK.ToStringUrlParameters(withParents) + "&" : "SparePartCategoryFK=" + SparePartCategoryFK + "&") 
            +(!CreatedBy.HasValue? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") 
            +(!CreatedOn.HasValue? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") 
            +(!UpdatedBy.HasValue? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") 
            +(!UpdatedOn.HasValue? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") 
            +"IsDeleted="
            +IsDeleted + "&" +"SysRowVersion="
            +SysRowVersion + "&" 
            +(string.IsNullOrEmpty(SysRef)? "SysRef=&" : "SysRef=" + SysRef + "&")
            +"ModelName=SparePartCategoryList";
        }
        /// <summary>
        /// Drops every "?", the ModelName pair and all ampersands, leaving
        /// EntryID=3SparepartFK=8...SysRef=.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&ModelName=SparePartCategoryList", "").Replace("&", "");
        }
        [InverseProperty("SparePartCategoryListSparepartFKs")]
        [ForeignKey("SparepartFK")]
        public virtual Sparepart SparepartSparepartFK {
            get {
                // A key below 1, including the default 0 of a new object, returns null without
                // querying. A missing row also returns null and is queried again on the next read.
                if (SparepartFK < 1)
                    return null;
                return SparepartSparepartFKField ?? (SparepartSparepartFKField = DTO.Sparepart_X("SELECT * FROM tbSparepart WHERE EntryID=" + SparepartFK).FirstOrDefault());
            }
        }
        [InverseProperty("SparePartCategoryListSparePartCategoryFKs")]
        [ForeignKey("SparePartCategoryFK")]
        public virtual SparePartCategory SparePartCategorySparePartCategoryFK {
            get {
                // Same rule as the Sparepart loader, applied to tbSparePartCategory.
                if (SparePartCategoryFK < 1)
                    return null;
                return SparePartCategorySparePartCategoryFKField ?? (SparePartCategorySparePartCategoryFKField = DTO.SparePartCategory_X("SELECT * FROM tbSparePartCategory WHERE EntryID=" + SparePartCategoryFK).FirstOrDefault());
            }
        }
        public static string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Takes the search value, then page number and size formatted with the invariant culture.
        /// The defaults request page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "" ,int pageNo = 1, int pageSize = 25)
        {
            return "select * from "+SysDataSP+"pSparePartCategoryList("+Utils.GetSessionValue(Sessions.UserEntryID)+", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+" ,"+pageNo.ToString(CultureInfo.InvariantCulture) +","+pageSize.ToString(CultureInfo.InvariantCulture)+")";
        }
        
        /// <summary>
        /// The argument after the fixed 1 is 1 here, 2 in RowPrevious, 3 in RowNext and 4 in
        /// RowLast, followed by the id.
        /// </summary>
        public static string RowFirst( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategoryList("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 1, "+id.ToString(CultureInfo.InvariantCulture)+")";
        }
        
        public static string RowLast( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategoryList("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 4, "+id.ToString(CultureInfo.InvariantCulture)+")";
        }
        
        public static string RowPrevious( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategoryList("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 2, "+id.ToString(CultureInfo.InvariantCulture)+")";
        }
        
        public static string RowNext( int id, string search = "")
        {
            return "select * from "+SysDataSP+"pSparePartCategoryList("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID)+"', "+Utils.valNull(search)+", 1, 3, "+id.ToString(CultureInfo.InvariantCulture)+")";
        }
        
    }
    /// <summary>
    /// SysDataSP is excluded from MVC model binding, so request data does not set the prefix.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SparePartCategoryList_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SparepartFK_1 { get; set; }
        public int? SparepartFK_2 { get; set; }
        public int? SparePartCategoryFK_1 { get; set; }
        public int? SparePartCategoryFK_2 { get; set; }
        public SparePartCategoryList_Search() { }
        /// <summary>
        /// Per-instance prefix, independent of the static one on SparePartCategoryList.
        /// </summary>
        String sysDataSP = "inv.";
        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Sends six positional arguments in the order EntryID, SparepartFK, SparePartCategoryFK,
        /// each _1 before its _2, all passed to valNull with true. A null value reaches valNull as
        /// null through ?.ToString().
        /// </summary>
        public string Search()
        {
	    return "select * from "+SysDataSP+"pSparePartCategoryList("+Utils.GetSessionValue(Sessions.UserEntryID) +", '"+Utils.GetSessionValue(Sessions.SessionID) + "'"
            +", "+Utils.valNull(EntryID_1?.ToString(), true)
            +", "+Utils.valNull(EntryID_2?.ToString(), true)
            +", "+Utils.valNull(SparepartFK_1?.ToString(), true)
            +", "+Utils.valNull(SparepartFK_2?.ToString(), true)
            +", "+Utils.valNull(SparePartCategoryFK_1?.ToString(), true)
            +", "+Utils.valNull(SparePartCategoryFK_2?.ToString(), true)+")";
        }
    }
}
