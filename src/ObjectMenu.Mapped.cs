using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbObjectMenu", Schema = "dbo")]
    public partial class ObjectMenu
    {

        public ObjectMenu()

        {

        }

        [System.ComponentModel.DataAnnotations.Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ObjectsObjectsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Objects")]
        public int ObjectsFK { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Menu Name")]
        public string MenuName { get; set; }

        [MaxLength(5)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sort Order")]
        public string SortOrder { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sec Level")]
        public int? SecLevel { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "In Admin Menu?")]
        public bool IsInAdminMenu { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "In User Menu?")]
        public bool IsInUserMenu { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "In Corporate Menu?")]
        public bool IsInCorporateMenu { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "In Public Menu?")]
        public bool IsInPublicMenu { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "In Customer Menu?")]
        public bool IsInCustomerMenu { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "User Filter")]
        public string UserFilter { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Admin Filter")]
        public string AdminFilter { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Corporate Filter")]
        public string CorporateFilter { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Public Filter")]
        public string PublicFilter { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Customer Filter")]
        public string CustomerFilter { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Display Fields")]
        public string DisplayFields { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(1000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "sql Action")]
        public string sqlAction { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Category")]
        public int CategoryFK { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Report Menu?")]
        public bool IsReportMenu { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Data S Proc")]
        public string SysDataSProc { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Controller")]
        public string Controller { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "View Object")]
        public string ViewObject { get; set; }

        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Url")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Url)]
        public string Url { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Icon Path")]
        public string IconPath { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Icon Path2")]
        public string IconPath2 { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Coding Started")]
        public DateTime? CodingStarted { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Coding Completed")]
        public DateTime? CodingCompleted { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sms Delay Minutes")]
        public int? SmsDelayMinutes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Email Delay Minutes")]
        public int? EmailDelayMinutes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Dashboard Delay Minutes")]
        public int? DashboardDelayMinutes { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [MaxLength(450)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName { get { return "ErpWeb.Services.Models.ObjectMenu"; } }
        public string _TableName { get { return "tbObjectMenu"; } }

        public string _SelectSQL {
            get
            {
                return "select * from vObjectMenu";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                             .Replace("&curlyOpen;", "{").Replace("&curlyClose;", "}")
                             .Replace("&&", "")   ;
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                            .Replace("&curlyOpen;", "{").Replace("&curlyClose;", "}")
                            .Replace("\\", "\\\\")
                            .Replace("\"", "\\\"")
                            .Replace("'", "\\\'")
                            .Replace("\n", "\\n");
        }

        #if REPEAT // built in ObjectMenu.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                   (ObjectsFK < 1 ? "" : (!withParents ? ("ObjectsFK=" + ObjectsFK + "&") : ("&curlyOpen;" + ObjectsObjectsFK?.ToStringUrlParameters(withParents) + "&curlyClose;") )) +
                   (string.IsNullOrEmpty(MenuName) ? "MenuName=&" : "MenuName=" + MenuName + "&") +
                   (string.IsNullOrEmpty(SortOrder) ? "SortOrder=&" : "SortOrder=" + SortOrder + "&") + 
                   (!SecLevel.HasValue ? "SecLevel=&" : "SecLevel=" + SecLevel + "&") +
                 "IsInAdminMenu=" + IsInAdminMenu + "&" +
                 "IsInUserMenu=" + IsInUserMenu + "&" +
                 "IsInCorporateMenu=" + IsInCorporateMenu + "&" +
                 "IsInPublicMenu=" + IsInPublicMenu + "&" +
                 "IsInCustomerMenu=" + IsInCustomerMenu + "&" +
                   (string.IsNullOrEmpty(UserFilter) ? "UserFilter=&" : "UserFilter=" + UserFilter + "&") +
                   (string.IsNullOrEmpty(AdminFilter) ? "AdminFilter=&" : "AdminFilter=" + AdminFilter + "&") +
                   (string.IsNullOrEmpty(CorporateFilter) ? "CorporateFilter=&" : "CorporateFilter=" + CorporateFilter + "&") +
                   (string.IsNullOrEmpty(PublicFilter) ? "PublicFilter=&" : "PublicFilter=" + PublicFilter + "&") +
                   (string.IsNullOrEmpty(CustomerFilter) ? "CustomerFilter=&" : "CustomerFilter=" + CustomerFilter + "&") +
                   (string.IsNullOrEmpty(DisplayFields) ? "DisplayFields=&" : "DisplayFields=" + DisplayFields + "&") +
                   (string.IsNullOrEmpty(sqlAction) ? "sqlAction=&" : "sqlAction=" + sqlAction + "&") +
                 (CategoryFK < 1 ? "" : withParents ? "&curlyOpen;" + CategoryCategoryFK?.ToStringUrlParameters(withParents) + "&curlyClose;" : "CategoryFK=" + CategoryFK + "&") +
                 "IsReportMenu=" + IsReportMenu + "&" +
                   (string.IsNullOrEmpty(SysDataSProc) ? "SysDataSProc=&" : "SysDataSProc=" + SysDataSProc + "&") +
                   (string.IsNullOrEmpty(Controller) ? "Controller=&" : "Controller=" + Controller + "&") +
                   (string.IsNullOrEmpty(ViewObject) ? "ViewObject=&" : "ViewObject=" + ViewObject + "&") +
                   (string.IsNullOrEmpty(Url) ? "Url=&" : "Url=" + Url + "&") +
                   (string.IsNullOrEmpty(IconPath) ? "IconPath=&" : "IconPath=" + IconPath + "&") +
                   (string.IsNullOrEmpty(IconPath2) ? "IconPath2=&" : "IconPath2=" + IconPath2 + "&") +
                   (!CodingStarted.HasValue ? "CodingStarted=&" : "CodingStarted=" + CodingStarted + "&") +
                   (!CodingCompleted.HasValue ? "CodingCompleted=&" : "CodingCompleted=" + CodingCompleted + "&") +
                   (!SmsDelayMinutes.HasValue ? "SmsDelayMinutes=&" : "SmsDelayMinutes=" + SmsDelayMinutes + "&") +
                   (!EmailDelayMinutes.HasValue ? "EmailDelayMinutes=&" : "EmailDelayMinutes=" + EmailDelayMinutes + "&") +
                   (!DashboardDelayMinutes.HasValue ? "DashboardDelayMinutes=&" : "DashboardDelayMinutes=" + DashboardDelayMinutes + "&") +
                   (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") +
                   (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
                   (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
                   (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
                   (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
                 "IsDeleted=" + IsDeleted + "&" +
                 "SysRowVersion=" + SysRowVersion + "&" +
                   (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                     "#";
                 }
        #endif

        #if REPEAT // built in ObjectMenu.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("#", ""); ;
        }
        #endif


        #region "Objects"

        private Objects _ObjectsObjectsFK;

        #if REPEAT // built in ObjectMenu.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ObjectsFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("ObjectMenuObjectsFKs")]
        public virtual Objects ObjectsObjectsFK {
            get
            {
                if (ObjectsFK < 1) return null;
                return _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("and IsDeleted = 0 and EntryID = " + ObjectsFK).FirstOrDefault());
            }
        }
        #endif

        #endregion


        #region "DashboardProcedures : from Conn.DashboardProcedures"

        public virtual async System.Threading.Tasks.Task<ICollection<DashboardProcedures>> DashboardProceduresObjectMenuFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            ICollection<DashboardProcedures> _DashboardProceduresObjectMenuFKs =
                await DTO.DashboardProcedures("SELECT * FROM tbDashboardProcedures WHERE IsDeleted=0 and " +
                                                                "ObjectMenuFK" + "='" + EntryID + "'" + sqlFilter +
                                                                " Order By SortOrder");
            return _DashboardProceduresObjectMenuFKs;
        }

        #endregion


        #region "MenuAssign : from Sec.MenuAssign"

        public virtual async System.Threading.Tasks.Task<ICollection<MenuAssign>> MenuAssignObjectMenuFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            ICollection<MenuAssign> _MenuAssignObjectMenuFKs =
                await DTO.MenuAssign("SELECT * FROM tbMenuAssign WHERE IsDeleted=0 and " +
                                                                "ObjectMenuFK" + "='" + EntryID + "'" + sqlFilter +
                                                                "");
            return _MenuAssignObjectMenuFKs;
        }

        #endregion


        #region "Mru : from Sec.Mru"

        public virtual async System.Threading.Tasks.Task<ICollection<Mru>> MruObjectMenuFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            ICollection<Mru> _MruObjectMenuFKs =
                await DTO.Mru("SELECT * FROM tbMru WHERE IsDeleted=0 and " +
                                                                "ObjectMenuFK" + "='" + EntryID + "'" + sqlFilter +
                                                                "");
            return _MruObjectMenuFKs;
        }

        #endregion


        #region "XSysClientMenu : from Sys.XSysClientMenu"

        public virtual async System.Threading.Tasks.Task<ICollection<XSysClientMenu>> XSysClientMenuObjectMenuFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            ICollection<XSysClientMenu> _XSysClientMenuObjectMenuFKs =
                await DTO.XSysClientMenu("SELECT * FROM XSysClientMenu WHERE IsDeleted=0 and " +
                                                                "ObjectMenuFK" + "='" + EntryID + "'" + sqlFilter +
                                                                "");
            return _XSysClientMenuObjectMenuFKs;
        }

        #endregion



        #region "Category"

        private Category _CategoryCategoryFK;

        #if REPEAT // built in ObjectMenu.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CategoryFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("ObjectMenuCategoryFKs")]
        public virtual Category CategoryCategoryFK {
            get
            {
                if (CategoryFK < 1) return null;
                return _CategoryCategoryFK ?? (_CategoryCategoryFK = DTO.Category_X("and IsDeleted = 0 and EntryID = " + CategoryFK).FirstOrDefault());
            }
        }
        #endif

        #endregion



        public static string SysDataSP { private get; set; } = "Pub.spObjectMenu";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} 'SDR',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)}," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} 'first',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)}," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} 'last',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)}," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} 'prev',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)}," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} 'next',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)}," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


    }

}
