using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ObjectMenu.Mapped.cs
	[Table("tbObjectMenu", Schema = "dbo")]
	#endif
	public partial class ObjectMenu
	{

      
        #if REPEAT // built in ObjectMenu.Mapped.cs
        public string _ModelName => "ObjectMenu"; 
        public string _TableName => "tbObjectMenu"; 
        public string _SelectSQL => "Select ObjectMenu.* FROM tbObjectMenu as ObjectMenu" +
            " left outer join tbObjects as ObjectMenu_ObjectsFK on ObjectMenu_ObjectsFK.EntryID = ObjectMenu.ObjectsFK ";
        #endif



        #if REPEAT // built in ObjectMenu.Mapped.cs
        public override string ToString() // JSON format
        {
            return ToStringUrlParameters().Replace("\":\"", "\":").Replace("\",\"", ",\"").Replace("\"}", "}");
        }
        #endif

        #if REPEAT // built in ObjectMenu.Mapped.cs
        public string ToStringJson(bool withParents = true)  
        {
            return 
                ToStringUrlParameters(withParents).Replace("\":\"", "\":").Replace("\",\"", ",\"")
                .Replace(@"'", @"\'").Replace(@"/'", @"'").Replace(@"\r\n", @" ");
        }
        #endif


        public string ToStringUrlParameters(bool withParents = false) // JSON format
        {
            return
                "{\"EntryID" + "\":" + (EntryID < 1 ? "null" : ("\"" + EntryID.ToString() + "\"")) + "," +
                (ObjectsFK < 1 ? "" :
                    (!withParents ? "\"ObjectsFK\":\"" + ObjectsFK.ToString() + "\"," :
                      "\"tbObjects_ObjectsFK\":" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + ",")) +
                "\"MenuName" + "\":" + (string.IsNullOrEmpty(MenuName) ? "null" : ("\"" + JsonEsc(MenuName) + "\"")) + "," +
                "\"SortOrder" + "\":" + (string.IsNullOrEmpty(SortOrder) ? "null" : ("\"" + JsonEsc(SortOrder) + "\"")) + "," +
                "\"SecLevel" + "\":" + (SecLevel == null ? "null" : ("\"" + SecLevel.ToString() + "\"")) + "," +
            "\"IsInAdminMenu" + "\":" + ("\"" + IsInAdminMenu.ToString() + "\"") + "," +
            "\"IsInUserMenu" + "\":" + ("\"" + IsInUserMenu.ToString() + "\"") + "," +
            "\"IsInCorporateMenu" + "\":" + ("\"" + IsInCorporateMenu.ToString() + "\"") + "," +
            "\"IsInPublicMenu" + "\":" + ("\"" + IsInPublicMenu.ToString() + "\"") + "," +
            "\"IsInCustomerMenu" + "\":" + ("\"" + IsInCustomerMenu.ToString() + "\"") + "," +
                "\"UserFilter" + "\":" + (string.IsNullOrEmpty(UserFilter) ? "null" : ("\"" + JsonEsc(UserFilter) + "\"")) + "," +
                "\"AdminFilter" + "\":" + (string.IsNullOrEmpty(AdminFilter) ? "null" : ("\"" + JsonEsc(AdminFilter) + "\"")) + "," +
                "\"CorporateFilter" + "\":" + (string.IsNullOrEmpty(CorporateFilter) ? "null" : ("\"" + JsonEsc(CorporateFilter) + "\"")) + "," +
                "\"PublicFilter" + "\":" + (string.IsNullOrEmpty(PublicFilter) ? "null" : ("\"" + JsonEsc(PublicFilter) + "\"")) + "," +
                "\"CustomerFilter" + "\":" + (string.IsNullOrEmpty(CustomerFilter) ? "null" : ("\"" + JsonEsc(CustomerFilter) + "\"")) + "," +
                "\"DisplayFields" + "\":" + (string.IsNullOrEmpty(DisplayFields) ? "null" : ("\"" + JsonEsc(DisplayFields) + "\"")) + "," +
                "\"sqlAction" + "\":" + (string.IsNullOrEmpty(sqlAction) ? "null" : ("\"" + JsonEsc(sqlAction) + "\"")) + "," +
                (CategoryFK < 1 ? "" :
                    (!withParents ? "\"CategoryFK\":\"" + CategoryFK.ToString() + "\"," :
                      "\"tbCategories_CategoryFK\":" + CategoryCategoryFK.ToStringUrlParameters(withParents) + ",")) +
            "\"IsReportMenu" + "\":" + ("\"" + IsReportMenu.ToString() + "\"") + "," +
                "\"SysDataSProc" + "\":" + (string.IsNullOrEmpty(SysDataSProc) ? "null" : ("\"" + JsonEsc(SysDataSProc) + "\"")) + "," +
                "\"Controller" + "\":" + (string.IsNullOrEmpty(Controller) ? "null" : ("\"" + JsonEsc(Controller) + "\"")) + "," +
                "\"ViewObject" + "\":" + (string.IsNullOrEmpty(ViewObject) ? "null" : ("\"" + JsonEsc(ViewObject) + "\"")) + "," +
                "\"Url" + "\":" + (string.IsNullOrEmpty(Url) ? "null" : ("\"" + JsonEsc(Url) + "\"")) + "," +
                "\"IconPath" + "\":" + (string.IsNullOrEmpty(IconPath) ? "null" : ("\"" + JsonEsc(IconPath) + "\"")) + "," +
                "\"IconPath2" + "\":" + (string.IsNullOrEmpty(IconPath2) ? "null" : ("\"" + JsonEsc(IconPath2) + "\"")) + "," +
                "\"CodingStarted" + "\":" + (CodingStarted == null ? "null" : ("\"" + CodingStarted.ToString() + "\"")) + "," +
                "\"CodingCompleted" + "\":" + (CodingCompleted == null ? "null" : ("\"" + CodingCompleted.ToString() + "\"")) + "," +
                "\"SmsDelayMinutes" + "\":" + (SmsDelayMinutes == null ? "null" : ("\"" + SmsDelayMinutes.ToString() + "\"")) + "," +
                "\"EmailDelayMinutes" + "\":" + (EmailDelayMinutes == null ? "null" : ("\"" + EmailDelayMinutes.ToString() + "\"")) + "," +
                "\"DashboardDelayMinutes" + "\":" + (DashboardDelayMinutes == null ? "null" : ("\"" + DashboardDelayMinutes.ToString() + "\"")) + "," +
                "\"Notes" + "\":" + (string.IsNullOrEmpty(Notes) ? "null" : ("\"" + JsonEsc(Notes) + "\"")) + "," +
                "\"CreatedBy" + "\":" + (CreatedBy == null ? "null" : ("\"" + CreatedBy.ToString() + "\"")) + "," +
                "\"CreatedOn" + "\":" + (CreatedOn == null ? "null" : ("\"" + CreatedOn.ToString() + "\"")) + "," +
                "\"UpdatedBy" + "\":" + (UpdatedBy == null ? "null" : ("\"" + UpdatedBy.ToString() + "\"")) + "," +
                "\"UpdatedOn" + "\":" + (UpdatedOn == null ? "null" : ("\"" + UpdatedOn.ToString() + "\"")) + "," +
            "\"IsDeleted" + "\":" + ("\"" + IsDeleted.ToString() + "\"") + "," +
                "\"SysRowVersion" + "\":" + ("\"" + SysRowVersion.ToString() + "\"") + "," +
                "\"SysRef" + "\":" + (string.IsNullOrEmpty(SysRef) ? "null" : ("\"" + JsonEsc(SysRef) + "\"")) +
            "}";
        }



        private static string JsonEsc(string s) => s.Replace("\\", "\\\\").Replace("\"", "\\\"");

        public string ToStringUrl()
        {
            return 
                    ToStringUrlParameters().Replace("{", "")
                        .Replace("\":\"", "\",\"").Replace("}", "");
        }





        #region For EF, the One of many models -> List of dependent child models
        #if REPEAT // built in ObjectMenu.Mapped.cs
        public virtual async Task<ICollection<DashboardProcedures>> DashboardProceduresObjectMenuFKs(string sqlFilter = "")
        {
             List<DashboardProcedures> _DashboardProceduresObjectMenuFKs = DTO.DashboardProcedures_X("SELECT DashboardProcedures.* FROM tbDashboardProcedures as DashboardProcedures WHERE ObjectMenuFK = \"" + EntryID + "\"" + sqlFilter);
            return _DashboardProceduresObjectMenuFKs;
        }
        public virtual async Task<ICollection<MenuAssign>> MenuAssignObjectMenuFKs(string sqlFilter = "")
        {
             List<MenuAssign> _MenuAssignObjectMenuFKs = DTO.MenuAssign_X("SELECT MenuAssign.* FROM tbMenuAssign as MenuAssign WHERE ObjectMenuFK = \"" + EntryID + "\"" + sqlFilter);
            return _MenuAssignObjectMenuFKs;
        }
        public virtual async Task<ICollection<Mru>> MruObjectMenuFKs(string sqlFilter = "")
        {
             List<Mru> _MruObjectMenuFKs = DTO.Mru_X("SELECT Mru.* FROM tbMru as Mru WHERE ObjectFK = \"" + EntryID + "\"" + sqlFilter);
            return _MruObjectMenuFKs;
        }
        public virtual async Task<ICollection<XSysClientMenu>> XSysClientMenuObjectMenuFKs(string sqlFilter = "")
        {
             List<XSysClientMenu> _XSysClientMenuObjectMenuFKs = DTO.XSysClientMenu_X("SELECT XSysClientMenu.* FROM tbXSysClientMenu as XSysClientMenu WHERE ObjectMenuFK = \"" + EntryID + "\"" + sqlFilter);
            return _XSysClientMenuObjectMenuFKs;
        }
        #endif

        #endregion For EF, the One of many models -> List of dependent child models

 


        #region For EF, the One parent models

        #if REPEAT // built in ObjectMenu.Mapped.cs
        public int EntryID { get; set; } // Primary key
        public int ObjectsFK { get; set; }
        public string MenuName { get; set; }
        public string SortOrder { get; set; }
        public int? SecLevel { get; set; }
        public bool IsInAdminMenu { get; set; }
        public bool IsInUserMenu { get; set; }
        public bool IsInCorporateMenu { get; set; }
        public bool IsInPublicMenu { get; set; }
        public bool IsInCustomerMenu { get; set; }
        public string UserFilter { get; set; }
        public string AdminFilter { get; set; }
        public string CorporateFilter { get; set; }
        public string PublicFilter { get; set; }
        public string CustomerFilter { get; set; }
        public string DisplayFields { get; set; }
        public string sqlAction { get; set; }
        public int CategoryFK { get; set; }
        public bool IsReportMenu { get; set; }
        public string SysDataSProc { get; set; }
        public string Controller { get; set; }
        public string ViewObject { get; set; }
        public string Url { get; set; }
        public string IconPath { get; set; }
        public string IconPath2 { get; set; }
        public DateTime? CodingStarted { get; set; }
        public DateTime? CodingCompleted { get; set; }
        public int? SmsDelayMinutes { get; set; }
        public int? EmailDelayMinutes { get; set; }
        public int? DashboardDelayMinutes { get; set; }
        public string Notes { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        #endif

        [InverseProperty("ObjectMenuObjectsFKs")]
        [ForeignKey("ObjectsFK")]
        public virtual Objects ObjectsObjectsFK
        {
            get
            {
                if (ObjectsFK >= 1)
                {
                    if (_ObjectsObjectsFK == null)
                    {
                        return _ObjectsObjectsFK = DTO.Objects_X("SELECT Objects.* FROM tbObjects as Objects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault();
                    }
                    else
                    {
                        return _ObjectsObjectsFK;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
        #if REPEAT // built in ObjectMenu.Mapped.cs
        private Objects _ObjectsObjectsFK;
        #endif

        [InverseProperty("ObjectMenuCategoryFKs")]
        [ForeignKey("CategoryFK")]
        public virtual Category CategoryCategoryFK
        {
            get
            {
                if (CategoryFK >= 1)
                {
                    if (_CategoryCategoryFK == null)
                    {
                        return _CategoryCategoryFK = DTO.Category_X("SELECT Category.* FROM tbCategories as Category WHERE EntryID=" + CategoryFK.ToString()).FirstOrDefault();
                    }
                    else
                    {
                        return _CategoryCategoryFK;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
        #if REPEAT // built in ObjectMenu.Mapped.cs
        private Category _CategoryCategoryFK;
        #endif


        #endregion For EF, the One parent models


        #region SSP METHODS _ static calls  

        #if REPEAT // built in ObjectMenu.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)                        => "Select " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +                           " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "")                                              => "Select " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "")                                               => "Select " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "")                                           => "Select " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +   " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "")                                               => "Select " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +    " " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

  
        #endregion SSP METHODS _ STATIC CALLS  

        #if REPEAT // built in ObjectMenu.Mapped.cs
        private static string SysDataSP = "SP_ObjectMenu";
        #endif

    }
}
