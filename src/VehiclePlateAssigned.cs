/*
 * Maps one row of dbo.tbVehiclePlateAssigned, which holds keys to a plate number, a vehicle, a
 * bill detail and a plate number application, along with dates and audit columns. Static builders
 * join the procedure name in SysDataSP with session values and paging or row arguments into one
 * call text, so SysDataSP must be set before any of them runs. Instance methods render the fields
 * as name=value pairs, and the navigation properties fetch each parent row on first read and cache
 * it. With withParents, ToStringUrlParameters nests each parent's own pairs and so reads those
 * properties.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using MyCode;
    using static MyCode.Utils;

    ///<summary>
    ///Represents an entity that is mapped to the table tbVehiclePlateAssigned.
    ///</summary>
    [Table("tbVehiclePlateAssigned", Schema = "dbo")]
    public class VehiclePlateAssigned
    {
        /// <summary>
        /// Cache for VehiclePlateNumberVehiclePlateNumberFK; filled on the first read that finds a
        /// row, then returned on later reads without a new query.
        /// </summary>
        private ErpWeb.Services.Models.VehiclePlateNumber _VehiclePlateNumberVehiclePlateNumberFK;
        /// <summary>
        /// Cache for VehicleVehicleFK, filled and reused the same way as the plate number cache.
        /// </summary>
        private ErpWeb.Services.Models.Vehicle _VehicleVehicleFK;
        /// <summary>
        /// Cache for BillDetailsBillDetailsFK; it stays null while BillDetailsFK is null.
        /// </summary>
        private ErpWeb.Services.Models.BillDetails _BillDetailsBillDetailsFK;
        /// <summary>
        /// Cache for VehiclePlateNumberAppnVehiclePlateNumberAppnFK; it stays null while
        /// VehiclePlateNumberAppnFK is null.
        /// </summary>
        private ErpWeb.Services.Models.VehiclePlateNumberAppn _VehiclePlateNumberAppnVehiclePlateNumberAppnFK;

        /// <summary>
        /// Static, so one value is shared by every instance and every caller of the builders below;
        /// a change made for one call affects all later calls.
        /// </summary>
        private static string _SysDataSP = "";

        /// <summary>
        /// the sp that will be executed.
        /// </summary>
        public static string SysDataSP
        {
            // Only this class can read the name, and it reads it only as the first word of the
            // built call text.
            private get { return _SysDataSP; }
            // Callers choose which procedure the next builder call targets by setting this first.
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the text "name user,'session',search,page,size", for example "proc
        /// 7,'abc',x,2,25" when pageNo is 2. The numbers use the invariant culture so that no
        /// locale separators get into the text.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id goes in as GetSessionValue returns it, while the session id passes
            // through SingleQuotesExceptNull and the search passes through valNull, so each
            // argument gets its own quoting rule.
            return $"{SysDataSP} " +
            $"{GetSessionValue(Sessions.UserEntryID)}," +
            $"{SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}," +
            $"{valNull(search)}," +
            $"{pageNo.ToString(CultureInfo.InvariantCulture)}," +
            $"{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }        
        /// <summary>
        /// Puts id where ALL puts the paging pair, giving "name user,'session',search,id".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // The argument order is the same in all four row builders, so the procedure named by
            // SysDataSP must take user, session, search and id in that order.
            return $"{SysDataSP} " +
            $"{GetSessionValue(Sessions.UserEntryID)}," +
            $"{SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}," +
            $"{valNull(search)}," +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Gives exactly the same text as RowFirst for the same id and search, so the only thing
        /// that changes the result is SysDataSP.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP} " +
            $"{GetSessionValue(Sessions.UserEntryID)}," +
            $"{SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}," +
            $"{valNull(search)}," +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Same layout as RowFirst; the id is formatted with the invariant culture.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP} " +
            $"{GetSessionValue(Sessions.UserEntryID)}," +
            $"{SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}," +
            $"{valNull(search)}," +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Same layout as RowFirst. The text for a given id and search changes only with SysDataSP.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP} " +
            $"{GetSessionValue(Sessions.UserEntryID)}," +
            $"{SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}," +
            $"{valNull(search)}," +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }
        ///<summary>
        ///Initializes a new instance of the VehiclePlateAssigned class.
        ///This is the place to define the data type of the foreign key columns if any.
        ///</summary>
        public VehiclePlateAssigned() { }

        ///<summary>
        ///Gets or sets the value of the autonumber column mapped to the column Id in the database table.
        ///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }
        /// <summary>
        /// DateRegistered, DateDeassigned and IsCurrent carry no attributes and are left out of
        /// every string form below.
        /// </summary>
        public DateTime DateRegistered { get; set; }
        /// <summary>
        /// Nullable, unlike DateRegistered, so a row can exist without this value.
        /// </summary>
        public DateTime? DateDeassigned { get; set; }
        /// <summary>
        /// Not written by ToStringUrlParameters, so it never shows up in ToString, ToStringJson or
        /// ToStringUrl output.
        /// </summary>
        public bool IsCurrent { get; set; }


        /// <summary>
        /// Gets or sets the value of the foreign key column mapped to the column VehiclePlateNumberFK in the database table.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VehiclePlateNumberVehiclePlateNumberFK")]
        [Display(Name = "Vehicle Plate Number")]
        [Required]
        public int VehiclePlateNumberFK { get; set; }

        /// <summary>
        /// Gets or sets the value of the foreign key column mapped to the column VehicleFK in the database table.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        [Display(Name = "Vehicle")]
        [Required]
        public int VehicleFK { get; set; }


        /// <summary>
        /// Gets or sets the value of the column DateAssigned in the database table.
        /// </summary>
        [Display(Name = "Date Assigned")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required]
        public System.DateTime DateAssigned { get; set; }


        /// <summary>
        /// Gets or sets the value of the column DateRevoked in the database table.
        /// </summary>
        [Display(Name = "Date Revoked")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> DateRevoked { get; set; }

        /// <summary>
        /// Gets or sets the value of the foreign key column mapped to the column BillDetailsFK in the database table.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bill Details")]
        public Nullable<int> BillDetailsFK { get; set; }

        /// <summary>
        /// Gets or sets the value of the column CreatedBy in the database table.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }


        /// <summary>
        /// Gets or sets the value of the column CreatedOn in the database table.
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }


        /// <summary>
        /// Gets or sets the value of the column UpdatedBy in the database table.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }


        /// <summary>
        /// Gets or sets the value of the column UpdatedOn in the database table.
        /// </summary>
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets the value of the column IsDeleted in the database table.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        ///Gets or sets the value of the  SysRowVersion mapped to the column SysRowVersion in the database table.
        ///</summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        /// <summary>
        /// Gets or sets the value of the column SysRef in the database table.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Nullable key to the plate number application. It is written last in
        /// ToStringUrlParameters and is left out completely when null.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Vehicle Plate Number Appn")]
        public Nullable<int> VehiclePlateNumberAppnFK { get; set; }


        /// <summary>
        /// Fixed names, the same on every instance, for code that needs the model or table name as
        /// text.
        /// </summary>
        public String _ModelName { get { return "VehiclePlateAssigned"; } }
        public String _TableName { get { return "dbo.tbVehiclePlateAssigned"; } }

        /// <summary>
        /// Text of a query with no filter, so running it returns every row of the table, including
        /// rows where IsDeleted is true.
        /// </summary>
        public String _SelectSQL { get { return "SELECT * FROM dbo.tbVehiclePlateAssigned"; } }


        #region overrides

        ///<summary>
        ///Returns a string that represents the current object.
        ///</summary>
        ///<returns>a url with all the field names and values example: id=1&name=the+name&</returns>
        public override string ToString()
        {
            // Uses the flat form without parents. "=null" becomes "=", a value of exactly
            // '00:00:00' becomes '', and every "&" is removed, so the pairs run together with no
            // separator, for example "EntryID=5VehicleFK=3".
            return ToStringUrlParameters().Replace("=null", "=").Replace("='00:00:00'", "=''").Replace("&", "");
        }

        /// <summary>
        /// same as tostring() but json friency, replaces the forign keys as well.
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Parents are nested by default. The order of the replacements matters: null becomes
            // 'null', then each ' becomes \" and only after that each backtick becomes '. So
            // DateRevoked=null comes out as DateRevoked=\"null\", and a backtick in the data comes
            // out as a plain single quote.
            return ToStringUrlParameters(withParents).Replace("=null", "='null'").Replace("='00:00:00'", "=''").Replace("&", "").Replace("'", @"\""").Replace("`", "'");
        }

        /// <summary>
        /// gives you the properties of this class in a url format.
        /// </summary>
        /// <param name="withParents">include the parents in view.</param>
        /// <returns>url parameters//url query string.</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "&" and ends every pair with "&". EntryID below 1 is written as null. An
            // int key below 1 or a null nullable key leaves out its pair completely. With
            // withParents, a key is written as "{...}" holding the parent's own pairs, which
            // triggers the lazy query. Dates use DateTime's default current-culture format.
            return "&" +
            (EntryID >= 1 ? $"EntryID={EntryID}&" : "EntryID=null&") +
            (VehiclePlateNumberFK < 1 ? "" : withParents ? "VehiclePlateNumberFK={" + VehiclePlateNumberVehiclePlateNumberFK.ToStringUrlParameters(withParents) + "}&" : $"VehiclePlateNumberFK={VehiclePlateNumberFK}&") +
            (VehicleFK < 1 ? "" : withParents ? "VehicleFK={" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "}&" : $"VehicleFK={VehicleFK}&") +
            $"DateAssigned='{DateAssigned}'&" +
            (DateRevoked == null ? "DateRevoked=null&" : $"DateRevoked='{DateRevoked}'&") +
            (BillDetailsFK == null ? "" : withParents ? "BillDetailsFK={" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}&" : $"BillDetailsFK={BillDetailsFK}&") +
            (CreatedBy == null ? "CreatedBy=null&" : $"CreatedBy={CreatedBy}&") +
            (CreatedOn == null ? "CreatedOn=null&" : $"CreatedOn='{CreatedOn}'&") +
            (UpdatedBy == null ? "UpdatedBy=null&" : $"UpdatedBy={UpdatedBy}&") +
            (UpdatedOn == null ? "UpdatedOn=null&" : $"UpdatedOn='{UpdatedOn}'&") +
            $"IsDeleted={IsDeleted}&" +
            $"SysRowVersion={SysRowVersion}&" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : $"SysRef='{SysRef}'&") +
            (VehiclePlateNumberAppnFK == null ? "" : withParents ? "VehiclePlateNumberAppnFK={" + VehiclePlateNumberAppnVehiclePlateNumberAppnFK.ToStringUrlParameters(withParents) + "}&" : $"VehiclePlateNumberAppnFK={VehiclePlateNumberAppnFK}&");
        }

        /// <summary>
        /// variant of ToStringUrlParameters
        /// </summary>
        /// <returns>a url with the values only.</returns>
        public string ToStringUrl()
        {
            // "null" is removed first, so "&EntryID=null&VehicleFK=4&" becomes
            // "EntryID=VehicleFK=4". Field names and "=" stay in the output, while a quoted
            // '00:00:00' value and every "&" are dropped.
            return ToStringUrlParameters().Replace("null", "").Replace("='00:00:00'", "").Replace("&", "");
        }

        #endregion

        #region foreign keys


        ///<summary>
        ///Gets the value of the related table/entity of type VehiclePlateNumber.  linked by VehiclePlateAssigned.VehiclePlateNumberFK = VehiclePlateNumber.EntryID
        ///</summary>
        [ForeignKey("VehiclePlateNumberFK")]
        [InverseProperty("VehiclePlateAssignedVehiclePlateNumberFKs")]
        public virtual ErpWeb.Services.Models.VehiclePlateNumber VehiclePlateNumberVehiclePlateNumberFK
        { //I made it virtual for lazy loading, so that it won't always load.
            // Reads without a key value of 1 or more return null and run no query.
            get { 
                // The cache is filled only while it is null, so after a parent is loaded, changing
                // VehiclePlateNumberFK still returns the first parent. If no row is found,
                // FirstOrDefault returns null and the next read queries again.
                if (VehiclePlateNumberFK >= 1)
                    return _VehiclePlateNumberVehiclePlateNumberFK ??
                        (_VehiclePlateNumberVehiclePlateNumberFK = DTO.VehiclePlateNumber_X("SELECT * FROM tbVehiclePlateNumber WHERE EntryID = " + VehiclePlateNumberFK).FirstOrDefault());
                else
                    return null;
                } //lazu loading. garvalia Early loading vs Lazy Loading.
        }
        
        ///<summary>
        ///Gets the value of the related table/entity of type Vehicle.  linked by VehiclePlateAssigned.VehicleFK = Vehicle.EntryID
        ///</summary>
        [ForeignKey("VehicleFK")]
        [InverseProperty("VehiclePlateAssignedVehicleFKs")]
        public virtual ErpWeb.Services.Models.Vehicle VehicleVehicleFK
        { //I made it virtual for lazy loading, so that it won't always load.
            // Loads the Vehicle row whose EntryID equals VehicleFK, using the same caching rules
            // as the plate number property.
            get { 
                // A key of 0 or less, such as the default 0 on a new object, gives null without
                // touching the database.
                if (VehicleFK >= 1)
                    return _VehicleVehicleFK ??
                        (_VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK).FirstOrDefault());
                else
                    return null;
                } //lazu loading. garvalia Early loading vs Lazy Loading.
        }
        
        ///<summary>
        ///Gets the value of the related table/entity of type BillDetails.  linked by VehiclePlateAssigned.BillDetailsFK = BillDetails.EntryID
        ///</summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("VehiclePlateAssignedBillDetailsFKs")]
        public virtual ErpWeb.Services.Models.BillDetails BillDetailsBillDetailsFK
        { //I made it virtual for lazy loading, so that it won't always load.
            // The key here is nullable, so the test is for null instead of the range check used
            // for the int keys.
            get { 
                // A non-null key of 0 or less still runs the query. In that case FirstOrDefault
                // most likely returns null, which leaves the cache empty.
                if (BillDetailsFK != null)
                    return _BillDetailsBillDetailsFK ??
                        (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());
                else
                    return null;
                } //lazu loading. garvalia Early loading vs Lazy Loading.
        }
        
        ///<summary>
        ///Gets the value of the related table/entity of type VehiclePlateNumberAppn.  linked by VehiclePlateAssigned.VehiclePlateNumberAppnFK = VehiclePlateNumberAppn.EntryID
        ///</summary>
        [ForeignKey("VehiclePlateNumberAppnFK")]
        [InverseProperty("VehiclePlateAssignedVehiclePlateNumberAppnFKs")]
        public virtual ErpWeb.Services.Models.VehiclePlateNumberAppn VehiclePlateNumberAppnVehiclePlateNumberAppnFK
        { //I made it virtual for lazy loading, so that it won't always load.
            // Loaded by DTO.VehiclePlateNumberAppn_X. The first row is taken and cached like the
            // other parents.
            get { 
                // A null key returns null and runs no query. A cached value is kept even if the
                // key is later set to a different number.
                if (VehiclePlateNumberAppnFK != null)
                    return _VehiclePlateNumberAppnVehiclePlateNumberAppnFK ??
                        (_VehiclePlateNumberAppnVehiclePlateNumberAppnFK = DTO.VehiclePlateNumberAppn_X("SELECT * FROM tbVehiclePlateNumberAppn WHERE EntryID = " + VehiclePlateNumberAppnFK).FirstOrDefault());
                else
                    return null;
                } //lazu loading. garvalia Early loading vs Lazy Loading.
        }

        #endregion
    }
}
