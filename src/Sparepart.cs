/*
 * Maps one row of tbSparepart and builds command text, display strings and child or parent lookups
 * around it. The static methods ALL and the four Row methods build EXEC strings for the procedure
 * held in the shared static SysDataSP. ToStringUrlParameters renders the columns as a
 * "---"-separated list, and ToString, ToStringJson and ToStringUrl reshape that list by plain
 * string replacement. The parent properties load their row on first read and keep it. The child
 * collection methods query their table again on every call.
 */
using System;
using System.Collections.Generic; 
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{    
    /// <summary>
    /// This data_model class has only the model properties (fields) with their primitive types and
    /// plus some helper methods made by the programmer to retrieve the related model objects child, parent.
    /// </summary>
    [Table("tbSparepart", Schema = "dbo")]
    public partial class Sparepart 
    {
        /// <summary>
        /// Static, so one value serves every Sparepart and every call of ALL and the Row methods.
        /// Setting it once changes the target procedure for all of them. The getter is private, so
        /// only this class reads it.
        /// </summary>
        private static string _sysDataSP = "App_sp_and_functions.sp1_Sparepart";
        /// <summary>
        /// set name of data stored procedure 
        /// </summary>
        public static string SysDataSP
        {
            private get{ return _sysDataSP; }
            set { _sysDataSP = value;}
        }

        public string _ModelName { get => "Sparepart"; }
        public string _TableName { get => "tbSparepart"; }

        /// <summary>
        /// Columns are listed by name in property order, and the FROM clause comes from _TableName.
        /// A column added to the table stays out of this query until it is added here.
        /// </summary>
        public string _SelectSQL { get => 
            $@"SELECT EntryID
                      ,SparepartName
                      ,ColorFK
                      ,ItemSizeFK
                      ,Weight
                      ,YearOfManufacture
                      ,Reference
                      ,Notes
                      ,ParentFK
                      ,CreatedBy
                      ,CreatedOn
                      ,UpdatedBy
                      ,UpdatedOn
                      ,IsDeleted
                      ,SysRowVersion
                      ,SysRef
                      ,VehicleModelFK
                      
                  FROM {_TableName}";
        }

        /// <summary>
        /// Always uses withParents false. It drops the leading "?", turns the trailing "&amp;" into
        /// a comma and deletes every "---", so fields run together. For example
        /// "?EntryID=3---SparepartName=Bolt---" becomes "EntryID=3SparepartName=Bolt". Any "?" or
        /// "&amp;" inside a value is replaced as well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&",",").Replace("---","");
        }

        /// <summary>
        /// Expands parents by default, so each set foreign key is read through its parent property,
        /// which may query the database. Single quotes become double quotes, and the "|" wrappers
        /// around nested parent text are removed. The "EntryID\"=" replacement matches only where a
        /// quote directly precedes "=".
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("'","\"")
                .Replace("EntryID\"=","@EntryID= ")
                .Replace("|","");
        }

        /// <summary>
        /// Every field ends with "---". An EntryID below 1 prints as -1, and empty strings or null
        /// values print as "name=null". Unset foreign keys are left out entirely rather than
        /// printed as null. With withParents, a set key is replaced by the parent's own text
        /// between "|" marks, built with the same flag. Through ParentFK this walks up the whole
        /// parent chain. For example, EntryID 0 with SparepartName "Bolt" and no ColorFK starts
        /// "?EntryID=-1---SparepartName=Bolt---".
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "?"
            +$"{(EntryID>= 1 ? $"EntryID={EntryID.ToString()}---" : "EntryID=-1---")}"
            +$"{(!string.IsNullOrEmpty(SparepartName) ? $"SparepartName={SparepartName}---" : "SparepartName=null---")}"
            +$"{(!ColorFK.HasValue ? "" : withParents ? $"ColorFK=|{VehicleColorColorFK.ToStringUrlParameters(withParents)}|---" : $"ColorFK={ColorFK.ToString()}---")}"
            +$"{(!ItemSizeFK.HasValue ? "" : withParents ? $"ItemSizeFK=|{ItemSizeItemSizeFK.ToStringUrlParameters(withParents)}|---" : $"ItemSizeFK={ItemSizeFK.ToString()}---")}"
            +$"{(!Weight.HasValue ? "Weight=null---" : $"Weight={Weight.ToString()}---")}"
            +$"{(!YearOfManufacture.HasValue ? "YearOfManufacture=null---" : $"YearOfManufacture={YearOfManufacture.ToString()}---")}"
            +$"{(!string.IsNullOrEmpty(Reference) ? $"Reference={Reference}---" : "Reference=null---")}"
            +$"{(!string.IsNullOrEmpty(Notes) ? $"Notes={Notes}---" : "Notes=null---")}"
            +$"{(!ParentFK.HasValue ? "" : withParents ? $"ParentFK=|{SparepartParentFK.ToStringUrlParameters(withParents)}|---" : $"ParentFK={ParentFK.ToString()}---")}"
            +$"{(!CreatedBy.HasValue ? "CreatedBy=null---" : $"CreatedBy={CreatedBy.ToString()}---")}"
            +$"{(!CreatedOn.HasValue ? "CreatedOn=null---" : $"CreatedOn={CreatedOn.ToString()}---")}"
            +$"{(!UpdatedBy.HasValue ? "UpdatedBy=null---" : $"UpdatedBy={UpdatedBy.ToString()}---")}"
            +$"{(!UpdatedOn.HasValue ? "UpdatedOn=null---" : $"UpdatedOn={UpdatedOn.ToString()}---")}"
            +$"IsDeleted={(IsDeleted.ToString())}"
            +$"---SysRowVersion={(SysRowVersion.ToString())}---"
            +$"{(!string.IsNullOrEmpty(SysRef) ? $"SysRef={SysRef}---" : "SysRef=null---")}"
            +$"{(!VehicleModelFK.HasValue ? "" : withParents ? $"VehicleModelFK=|{VehicleModelVehicleModelFK.ToStringUrlParameters(withParents)}|---" : $"VehicleModelFK={VehicleModelFK.ToString()}---")}"
            +"&";
        }

        /// <summary>
        /// Never expands parents. Unlike ToString, it removes the trailing "&amp;" instead of
        /// turning it into a comma, so the result has no closing separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "")
            .Replace("&", "")
            .Replace("---", "");
        }

        public virtual async Task<ICollection<Sparepart>> SparepartParentFKs(string sqlFilter="")
        {
            return DTO.Sparepart(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparepart] WHERE ParentFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Same shape as SparepartParentFKs, but it matches SparepartFK in tbSparepartAttachment.
        /// The child methods that follow differ only in table name and DTO converter.
        /// </summary>
        public virtual async Task<ICollection<SparepartAttachment>> SparepartAttachmentSparepartFKs(string sqlFilter="")
        {
            return DTO.SparepartAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparepartAttachment] WHERE SparepartFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        public virtual async Task<ICollection<SparePartCategoryList>> SparePartCategoryListSparepartFKs(string sqlFilter="")
        {
            return DTO.SparePartCategoryList(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparePartCategoryList] WHERE SparepartFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        public virtual async Task<ICollection<SparepartCombo>> SparepartComboSparepartFKs(string sqlFilter="")
        {
            return DTO.SparepartCombo(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparepartCombo] WHERE SparepartFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        public virtual async Task<ICollection<SparepartModel>> SparepartModelSparepartFKs(string sqlFilter="")
        {
            return DTO.SparepartModel(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparepartModel] WHERE SparepartFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        public virtual async Task<ICollection<SparepartPrice>> SparepartPriceSparepartFKs(string sqlFilter="")
        {
            return DTO.SparepartPrice(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparepartPrice] WHERE SparepartFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        public virtual async Task<ICollection<SparepartTrans>> SparepartTransSparepartFKs(string sqlFilter="")
        {
            return DTO.SparepartTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparepartTrans] WHERE SparepartFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Cache behind VehicleModelVehicleModelFK. The getter returns null without querying when
        /// VehicleModelFK has no value. Otherwise it runs one query with the key appended to the
        /// SQL text, keeps the first row, and returns that object on later reads. If no row is
        /// found the cache stays null, so the next read queries again. A cached object is kept even
        /// if VehicleModelFK changes later.
        /// </summary>
        private VehicleModel _VehicleModelVehicleModelFK;
        /// <summary>
    	/// The XXX by its attributes [ForeignKey("FieldFK")]
        /// and [InverseProperty("ModelXxxs")]
        /// 
    	/// ForeignKey: attribute indicates that given navigation property used in relation
    	///            as Foreign Key (having constraint in a DB table)
        /// InverseProperty: The specifies the navigation property representing the "other end" of the same relationship.
    	///                     value is other model's inverse property name, 
    	///                 and may be omitted if there is only one foreign key from one model to another.
    	/// We suppose a situation of a "many-to-one" (vs. "one-to-many") relationship being sets belonging to each other 
    	///         as shown here (the parent model here is of 'ModelX' type):                
    	/// </summary>	
        [InverseProperty("SparepartVehicleModelFKs")]
        [ForeignKey("VehicleModelFK")]
        public virtual VehicleModel VehicleModelVehicleModelFK
        {            get { return !VehicleModelFK.HasValue ? null : _VehicleModelVehicleModelFK ?? (_VehicleModelVehicleModelFK = DTO.VehicleModel_X("SELECT * FROM tbVehicleModel WHERE EntryID = " + VehicleModelFK.ToString()).FirstOrDefault()); }
        }//parent

        /// <summary>
        /// Same lazy pattern for VehicleColorColorFK, keyed by ColorFK against tbVehicleColor.
        /// </summary>
        private VehicleColor _VehicleColorColorFK;
        /// <summary>
    	/// The XXX by its attributes [ForeignKey("FieldFK")]
        /// and [InverseProperty("ModelXxxs")]
        /// 
    	/// ForeignKey: attribute indicates that given navigation property used in relation
    	///            as Foreign Key (having constraint in a DB table)
        /// InverseProperty: The specifies the navigation property representing the "other end" of the same relationship.
    	///                     value is other model's inverse property name, 
    	///                 and may be omitted if there is only one foreign key from one model to another.
    	/// We suppose a situation of a "many-to-one" (vs. "one-to-many") relationship being sets belonging to each other 
    	///         as shown here (the parent model here is of 'ModelX' type):                
    	/// </summary>	
        [InverseProperty("SparepartColorFKs")]
        [ForeignKey("ColorFK")]
        public virtual VehicleColor VehicleColorColorFK
        {            get { return !ColorFK.HasValue ? null : _VehicleColorColorFK ?? (_VehicleColorColorFK = DTO.VehicleColor_X("SELECT * FROM tbVehicleColor WHERE EntryID = " + ColorFK.ToString()).FirstOrDefault()); }
        }//parent

        /// <summary>
        /// Same lazy pattern for ItemSizeItemSizeFK, keyed by ItemSizeFK against tbItemSize.
        /// </summary>
        private ItemSize _ItemSizeItemSizeFK;
        /// <summary>
    	/// The XXX by its attributes [ForeignKey("FieldFK")]
        /// and [InverseProperty("ModelXxxs")]
        /// 
    	/// ForeignKey: attribute indicates that given navigation property used in relation
    	///            as Foreign Key (having constraint in a DB table)
        /// InverseProperty: The specifies the navigation property representing the "other end" of the same relationship.
    	///                     value is other model's inverse property name, 
    	///                 and may be omitted if there is only one foreign key from one model to another.
    	/// We suppose a situation of a "many-to-one" (vs. "one-to-many") relationship being sets belonging to each other 
    	///         as shown here (the parent model here is of 'ModelX' type):                
    	/// </summary>	
        [InverseProperty("SparepartItemSizeFKs")]
        [ForeignKey("ItemSizeFK")]
        public virtual ItemSize ItemSizeItemSizeFK
        {            get { return !ItemSizeFK.HasValue ? null : _ItemSizeItemSizeFK ?? (_ItemSizeItemSizeFK = DTO.ItemSize_X("SELECT * FROM tbItemSize WHERE EntryID = " + ItemSizeFK.ToString()).FirstOrDefault()); }
        }//parent

        /// <summary>
        /// Same lazy pattern for SparepartParentFK, keyed by ParentFK against tbSparepart itself.
        /// Each parent keeps its own cache, so walking up the chain loads one row per level.
        /// </summary>
        private Sparepart _SparepartParentFK;
        /// <summary>
    	/// The XXX by its attributes [ForeignKey("FieldFK")]
        /// and [InverseProperty("ModelXxxs")]
        /// 
    	/// ForeignKey: attribute indicates that given navigation property used in relation
    	///            as Foreign Key (having constraint in a DB table)
        /// InverseProperty: The specifies the navigation property representing the "other end" of the same relationship.
    	///                     value is other model's inverse property name, 
    	///                 and may be omitted if there is only one foreign key from one model to another.
    	/// We suppose a situation of a "many-to-one" (vs. "one-to-many") relationship being sets belonging to each other 
    	///         as shown here (the parent model here is of 'ModelX' type):                
    	/// </summary>	
        [InverseProperty("SparepartParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual Sparepart SparepartParentFK
        {            get { return !ParentFK.HasValue ? null : _SparepartParentFK ?? (_SparepartParentFK = DTO.Sparepart_X("SELECT * FROM tbSparepart WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault()); }
        }//parent

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + $", @Search={Utils.valNull(search)}"
                + $", @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}"
                + $", @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + $", @Search={Utils.valNull(search)}"
                + $", @RowFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + $", @Search={Utils.valNull(search)}"
                + $", @RowLast={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + $", @Search={Utils.valNull(search)}"
                + $", @RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + $", @Search={Utils.valNull(search)}"
                + $", @RowNext={id.ToString(CultureInfo.InvariantCulture)}";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Non-nullable, so a new object holds 0. The display methods print it as -1, and the child
        /// queries send 0.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Always printed by ToStringUrlParameters, as True or False.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always printed, even when 0, and written after IsDeleted with its own leading "---".
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ColorFK { get; set; }
        /// <summary>
        /// When null, ItemSizeItemSizeFK returns null without a query, and the field is omitted
        /// from ToStringUrlParameters.
        /// </summary>
        public int? ItemSizeFK { get; set; }
        public int? ParentFK { get; set; }
        public string Reference { get; set; }
        public string SparepartName { get; set; }
        public int? VehicleModelFK { get; set; }
        /// <summary>
        /// Printed as "Weight=null" when unset, unlike the foreign keys, which are omitted.
        /// </summary>
        public int? Weight { get; set; }
        /// <summary>
        /// A short, so it holds at most 32767. It prints as "YearOfManufacture=null" when unset.
        /// </summary>
        public short? YearOfManufacture { get; set; }
    }//c.
}
