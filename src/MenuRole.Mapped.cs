using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbMenuRole", Schema = "dbo")]
    public partial class MenuRole
    {
        public MenuRole()
        {
        }
        
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Display(Name = "Menu Role Name")]
        [Required]
        [MaxLength(150)]
        public string MenuRoleName { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        //FKs
        public virtual async Task<ICollection<MenuAssign>> MenuAssignMenuRoleFKs(string sqlFilter = "") 
        { 
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) 
            { 
                sqlFilter = " AND " + sqlFilter; 
            } 
            List<MenuAssign> rows = await DTO.MenuAssign
            ("SELECT * FROM [tbMenuAssign] WITH (NOLOCK) WHERE [MenuRoleFK] = " + this.EntryID + sqlFilter + " ORDER BY [EntryID];"); 
            return rows; 
        }
        
        //FUNCTIONS CALLED BY GENERIC CONTROLLERS
        public static string SysDataSP { private get; set; } = "spSysDataMenuRoles";
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE [" + SysDataSP + "] @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE [" + SysDataSP + "] @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {   
            return "EXECUTE [" + SysDataSP + "] @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE [" + SysDataSP + "] @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE [" + SysDataSP + "] @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }

    }
    
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MenuRole_Search
    {
        public MenuRole_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "MenuRoleName")]
        [MaxLength(150)]
        public string MenuRoleName_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "MenuRoleName")]
        [MaxLength(150)]
        public string MenuRoleName_2 { get; set; }

        public string SysDataSP { private get; set; } = "spSysDataMenuRoles";

        #if REPEAT // built in MenuRole_Search.cs
        public string Search()
        {
            return "EXECUTE [" + SysDataSP + "] @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + ", @MenuRoleName_1 = " + Utils.valNull(MenuRoleName_1, false);
        }
        #endif
    }
}
