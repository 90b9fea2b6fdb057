using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Threading.Tasks;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// Table 
    /// </summary>
    [Table("tbDepartmentStandardName", Schema = "dbo")]
    public partial class DepartmentStandardName
    {

        /// <summary>
        /// TableModel - DepartmentStandardName
        /// </summary>
        public DepartmentStandardName()
        {
        }

        private static string _SysDataSP = "GetSys_DepartmentStandardName";

        /// <summary>
        /// Id
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// StandardName
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Standard Name")]
        [Required]
        public string StandardName { get; set; }

        /// <summary>
        /// CreatedBy
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]

        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]

        public Nullable<int> UpdatedBy { get; set; }

        /// <summary>
        /// UpdatedOn
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// SysRowVersion
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// _Name of Model as defined in Database
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public string _ModelName { get { return "DepartmentStandardName"; } }
        #endif

        /// <summary>
        /// _TableName of Model as defined in Database
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public string _TableName { get { return "tbDepartmentStandardName"; } }
        #endif

        /// <summary>
        /// _SelectSQL
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbDepartmentStandardName]"; } }
        #endif

        /// <summary>
        /// Default ToString
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public override string ToString() { return this.ToStringUrlParameters().Replace("&", "|").Replace("=", ":").Replace("?", ""); }
        #endif

        /// <summary>
        /// ToStringJson
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", ":")
                    .Replace("\"", "'").Replace(@"\", @"\\").Replace("/", @"\/");
        }

        /// <summary>
        /// ToStringUrlParameters
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?"
                + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
                + "StandardName=" + (StandardName == null ? "" : StandardName) + "&"
                + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
            ;
        }
        #endif

        /// <summary>
        /// ToStringUrl
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&&", "&").Replace("&", "");
        }

        #region parents




        #endregion parents

        #region children

        /// <summary>
        /// The code you can use to get ALL,Row and Single Record for DepartmentMapping_DepartmentStandardNameFK_Parent 
        /// (FK)DepartmentMapping_DepartmentStandardNameFK_Parent 
        /// </summary>
        public virtual async Task<ICollection<DepartmentMapping>> DepartmentMappingDepartmentStandardNameFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " AND " + sqlFilter; }

            return await DTO.DepartmentMapping(
                "SELECT * FROM dbo.tbDepartmentMapping WHERE ISNULL(IsDeleted, 0) = 0 AND DepartmentStandardNameFK = " + this.EntryID.ToString() + sqlFilter + " ");
        }


        #endregion children

        #region Static

        /// <summary>
        /// The StoredProcudure to use to get rows using SqlQuery().ToListAsync expects InObjects , Search_Sys_TableName, Set_Sys_TableName, and Del_AppliedDelete and Sys_TableName
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// The StoreProcedure ALL to use to get DepartmentStandardName using  DepartmentStandardName sysRowsObj = await DepartmentStandardName.DTO.GetSys_ALLAsync(GetSys_DepartmentStandardName or SearchSys_DepartmentStandardName .(searchText));
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Select * FROM [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] '"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// The StoreProcedure ROW-FIRST to use to get DepartmentStandardName using DepartmentStandardName sysRowObj = await DepartmentStandardName.DTO.GetSys_ROW_FIRSTAsync(GetSys_DepartmentStandardName or SearchSys_DepartmentStandardName, id)
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public static string RowFirst(int id, string search = "")
        {
            return "Select * FROM [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] '"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// The StoreProcedure ROW-LAST to use to get DepartmentStandardName using DepartmentStandardName sysRowObj = await DepartmentStandardName.DTO.GetSys_ROW_LASTAsync(GetSys_DepartmentStandardName or SearchSys_DepartmentStandardName, id)
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public static string RowLast(int id, string search = "")
        {
            return "Select * FROM [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] '"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// The StoreProcedure ROW-PREVIOUS to use to get DepartmentStandardName using DepartmentStandardName sysRowObj = await DepartmentStandardName.DTO.GetSys_ROW_PREVIOUSAsync(GetSys_DepartmentStandardName or SearchSys_DepartmentStandardName, id)
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "Select * FROM [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] '"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// The StoreProcedure ROW-NEXT to use to get DepartmentStandardName using DepartmentStandardName sysRowObj = await DepartmentStandardName.DTO.GetSys_ROW_NEXTAsync(GetSys_DepartmentStandardName or SearchSys_DepartmentStandardName, id)
        /// </summary>
        #if REPEAT // built in DepartmentStandardName.cs
        public static string RowNext(int id, string search = "")
        {
            return "Select * FROM [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] '"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + " , " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #endregion Static
    }
}
