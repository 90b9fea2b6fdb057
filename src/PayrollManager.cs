using System.Linq;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Models.ErpWeb.Services.cs
    [Table("tbPayrollManager", Schema = "dbo")]
    #endif
    public partial class PayrollManager
    {
        private UserData UserDataUserDataFK0;
        private Department DepartmentDepartmentFK0;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { set; get; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "User Data")]
        [ForeignKey("UserDataUserDataFK")]
        public int UserDataFK
        { set; get; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Department")]
        public int DepartmentFK
        { set; get; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Start Date")]
        [Required]
        public DateTime StartDate
        { set; get; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "End Date")]
        public DateTime? EndDate
        { set; get; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        { set; get; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        { set; get; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        { set; get; }
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        { set; get; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        { set; get; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        { set; get; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        { set; get; }
        public string _ModelName
        {
            get
            {
                return A.OTWB.B(1031806);
            }
        }
        public string _TableName
        {
            get
            {
                return A.OTWB.B(1031835);
            }
        }
        public string _SelectSQL
        {
            get
            {
                return A.OTWB.B(1031868);
            }
        }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #if REPEAT // built in Models.ErpWeb.Services.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419)
                      + (EntryID <= 0 ? "" : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))
                      + (UserDataFK <= 0 ? "" : (withParents ? A.OTWB.B(26346) + UserDataUserDataFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(26315) + UserDataFK.ToString() + A.OTWB.B(6461)))
                      + (DepartmentFK <= 0 ? "" : (withParents ? A.OTWB.B(267190) + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(267155) + DepartmentFK.ToString() + A.OTWB.B(6461)))
                      + A.OTWB.B(194863)
                      + StartDate.ToString() + A.OTWB.B(6461)
                      + (EndDate.HasValue ? A.OTWB.B(194892) + EndDate.ToString() + A.OTWB.B(6461) : "")
                      + (CreatedBy.HasValue ? A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461) : "")
                      + (CreatedOn.HasValue ? A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461) : "")
                      + (UpdatedBy.HasValue ? A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461) : "")
                      + (UpdatedOn.HasValue ? A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461) : "")
                      + (IsDeleted ? A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(6461) : "")
                      + (SysRowVersion == 0 ? "" : A.OTWB.B(557640) + SysRowVersion.ToString() + A.OTWB.B(6461))
                      + (string.IsNullOrEmpty(SysRef) ? "" : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
                      + A.OTWB.B(16224);
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        [ForeignKey("UserDataFK")]
        [InverseProperty("PayrollManagerUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                if (UserDataFK < 1)
                    return null;
                else
                {
                    if (UserDataUserDataFK0 == null)
                        UserDataUserDataFK0 = DTO.UserData_X(A.OTWB.B(26609) + UserDataFK.ToString()).FirstOrDefault();
                    return UserDataUserDataFK0;
                }
            }
        }
        [ForeignKey("DepartmentFK")]
        [InverseProperty("PayrollManagerDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                if (DepartmentFK < 1)
                    return null;
                else
                {
                    if (DepartmentDepartmentFK0 == null)
                        DepartmentDepartmentFK0 = DTO.Department_X(A.OTWB.B(258698) + DepartmentFK.ToString()).FirstOrDefault();
                    return DepartmentDepartmentFK0;
                }
            }
        }
        #if REPEAT // built in Models.ErpWeb.Services.cs
        public static string SysDataSP { set; private get; } = A.OTWB.B(1031939);
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722)
                 + SysDataSP
                 //1 - UserFK
                 + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                //2 - SessionID
                + A.OTWB.B(16392)
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                //3 - Search
                + A.OTWB.B(16427)
                 + ErpWeb.Services.MyCode.Utils.valNull(search)
                //4 - @PageNo
                + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                //5 - @PageSize
                + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722)
                 + SysDataSP
                 //1 - UserFK
                 + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                //2 - SessionID
                + A.OTWB.B(16392)
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                //3 - Search
                + A.OTWB.B(16427)
                 + ErpWeb.Services.MyCode.Utils.valNull(search)
                //4 - @FirstId
                + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722)
                 + SysDataSP
                 //1 - UserFK
                 + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                //2 - SessionID
                + A.OTWB.B(16392)
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                //3 - Search
                + A.OTWB.B(16427)
                 + ErpWeb.Services.MyCode.Utils.valNull(search)
                //4 - @LastId
                + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722)
                 + SysDataSP
                 //1 - UserFK
                 + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                //2 - SessionID
                + A.OTWB.B(16392)
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                //3 - Search
                + A.OTWB.B(16427)
                 + ErpWeb.Services.MyCode.Utils.valNull(search)
                //4 - @CurrentId
                + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722)
                 + SysDataSP
                 //1 - UserFK
                 + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                //2 - SessionID
                + A.OTWB.B(16392)
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                //3 - Search
                + A.OTWB.B(16427)
                 + ErpWeb.Services.MyCode.Utils.valNull(search)
                //4 - @CurrentId
                + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
    }
}
