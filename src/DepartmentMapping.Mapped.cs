using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    [Table("tbDepartmentMapping", Schema = "dbo")]
    public partial class DepartmentMapping
    {
        public DepartmentMapping()
        {
        }

        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }


        [Required]
        [Display(Name = "Department Standard Name")]
        [ForeignKey("DepartmentStandardNameDepartmentStandardNameFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int DepartmentStandardNameFK { get; set; }


        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Department")]
        public int DepartmentFK { get; set; }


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


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }




        #if REPEAT // built in DepartmentMapping.cs
        public string _ModelName { get { return "DepartmentMapping"; } }
        #endif



        #if REPEAT // built in DepartmentMapping.cs
        public string _TableName { get { return "tbDepartmentMapping"; } }
        #endif


        #if REPEAT // built in DepartmentMapping.cs
        public string _SelectSQL { get { return "SELECT * FROM View_" + _TableName; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("DEPARTMENTSTANDARDNAMEFK=", "ITEMNAME=").Replace("DEPARTMENTSTANDARDNAMEDEPARTMENTSTANDARDNAMEFK", "ITEMNAME").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("DEPARTMENTSTANDARDNAMEFK=", "ITEMNAME=").Replace("DEPARTMENTSTANDARDNAMEDEPARTMENTSTANDARDNAMEFK", "ITEMNAME").Replace("'", "\\'").Replace("AND", ", ").Replace("&", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +

                "ENTRYID=" + (EntryID < 1 ? "0" : EntryID.ToString() + "") +
                (DepartmentStandardNameFK < 1 ? "" : (withParents) ? "&DepartmentStandardNameFK=" + DepartmentStandardNameDepartmentStandardNameFK.ToStringUrlParameters(withParents) + "" : "&DepartmentStandardNameFK=" + DepartmentStandardNameFK.ToString() + "") +
                (DepartmentFK < 1 ? "" : (withParents) ? "&DepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "" : "&DepartmentFK=" + DepartmentFK.ToString() + "") +
                (CreatedBy == null ? "&CreatedBy=NULL" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (CreatedOn == null ? "&CreatedOn=NULL" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (UpdatedBy == null ? "&UpdatedBy=NULL" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (UpdatedOn == null ? "&UpdatedOn=NULL" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + SysRowVersion + "" +
                (string.IsNullOrEmpty(SysRef) ? "&SysRef=NULL" : "&SysRef=" + SysRef + "") +
                "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("ITEMNAME=", "");
        }

        #if REPEAT // built in DepartmentMapping.cs
        [InverseProperty("DepartmentMappingDepartmentStandardNameFKs")]
        [ForeignKey("DepartmentStandardNameFK")]
        public virtual DepartmentStandardName DepartmentStandardNameDepartmentStandardNameFK { get { return (DepartmentStandardNameFK < 1) ? null : _DepartmentStandardNameFK ?? (_DepartmentStandardNameFK = DTO.DepartmentStandardName_X("SELECT * FROM tbDepartmentStandardName WHERE EntryID = " + DepartmentStandardNameFK.ToString()).FirstOrDefault()); } } private DepartmentStandardName _DepartmentStandardNameFK;
        #endif


        #if REPEAT // built in DepartmentMapping.cs
        [InverseProperty("DepartmentMappingDepartmentFKs")]
        [ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK { get { return (DepartmentFK < 1) ? null : _DepartmentFK ?? (_DepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault()); } } private Department _DepartmentFK;
        #endif






        private static string _SysDataSP = "tbDepartmentMapping";

        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        #if REPEAT // built in DepartmentMapping.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM View_" + SysDataSP + "  WHERE IsDeleted=0 AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                " AND (" + Utils.valNull(search) + ") ORDER BY EntryID DESC OFFSET " + ((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY";
        }
        #endif

        #if REPEAT // built in DepartmentMapping.cs
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM View_" + SysDataSP + "  WHERE IsDeleted=0 AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                " AND (" + Utils.valNull(search) + ") AND ID<=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DepartmentMapping.cs
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM View_" + SysDataSP + "  WHERE IsDeleted=0 AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                " AND (" + Utils.valNull(search) + ") AND ID>=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DepartmentMapping.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM View_" + SysDataSP + "  WHERE IsDeleted=0 AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                " AND (" + Utils.valNull(search) + ") AND ID>=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DepartmentMapping.cs
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM View_" + SysDataSP + "  WHERE IsDeleted=0 AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                " AND (" + Utils.valNull(search) + ") AND ID<=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

}
