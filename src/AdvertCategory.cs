using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Data = ErpWeb.Services;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbAdvertCategory", Schema="dbo")]
    public partial class AdvertCategory
    {
        #if REPEAT // built in bin_moddel_tbAdvertCategory.cs
        public AdvertCategory() { }
        #endif


        private static string _SysDataSP = "SysDataAddOnShared_Read";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name ="Advert Category Name")]
        [Required]
        [MaxLength(150)]
        public String AdvertCategoryName{ get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name ="Deleted?")]
        [Required]
        public Boolean IsDeleted{ get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


        public string _ModelName      { get { return "AdvertCategory"; } }
        public string _TableName      { get { return "tbAdvertCategory"; } }
        public string _SelectSQL     {
            get {
                return "SELECT tbAdvertCategory.EntryID "+
", tbAdvertCategory.AdvertCategoryName "+
", tbAdvertCategory.CreatedBy "+
", tbAdvertCategory.CreatedOn "+
", tbAdvertCategory.UpdatedBy "+
", tbAdvertCategory.UpdatedOn "+
", tbAdvertCategory.IsDeleted "+
", tbAdvertCategory.SysRowVersion "+
" FROM tbAdvertCategory ";
            }
        }


        #if REPEAT // built in bin_moddel_tbAdvertCategory.cs
        public override string ToString() => ToStringUrlParameters(false).Replace("?","").Replace("&",", ").Replace("\"","");
        #endif

        #if REPEAT // built in bin_moddel_tbAdvertCategory.cs
        public string ToStringJson(Boolean withParents = true) => ToStringUrlParameters(withParents).Replace("?","").Replace("&",", ").Replace("=",": ").Replace(": \"\\/Date",":\"\\/Date").Replace("}","}}");
        #endif

        public string ToStringUrlParameters(Boolean withParents=false){
         return "?"+
(EntryID >= 1 ? "EntryID=\""+EntryID.ToString()+"\"" : "EntryID=null")+
(String.IsNullOrEmpty(AdvertCategoryName) ? "&AdvertCategoryName=null" : "&AdvertCategoryName=\""+AdvertCategoryName+"\"")+
(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=\""+CreatedBy.ToString()+"\"")+
(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=\""+CreatedOn.ToString()+"\"")+
(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=\""+UpdatedBy.ToString()+"\"")+
(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=\""+UpdatedOn.ToString()+"\"")+
"&IsDeleted="+IsDeleted+
"&SysRowVersion="+SysRowVersion+
"";
        }

        #if REPEAT // built in bin_moddel_tbAdvertCategory.cs
        public string ToStringUrl() => ToStringUrlParameters(false).Replace("?","").Replace("&amp;","&").Replace("\"","");
        #endif

        public virtual async Task<ICollection<JobAdvert>> JobAdvertAdvertCategoryFKs(string sqlFilter = "")
        {
          if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND (" + sqlFilter + ")"; }
          var listJobAdvert = await DTO.JobAdvert("exec "+SysDataSP+" @UserEntryID=" + GetSessionValue<int?>(Sessions.UserEntryID, null) + ", @SessionID=\"" + GetSessionValue<Guid?>(Sessions.SessionID, null) + "\" ,@AdvertCategoryFK_1="+EntryID + sqlFilter + "");
            return listJobAdvert;
        }

        //------- Stored Procedure Scripts -------

    #if REPEAT // built in bin_moddel_tbAdvertCategory.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "Exec " + SysDataSP + " @UserEntryID=" + GetSessionValue<int?>(Sessions.UserEntryID, null) + ", @SessionID=" + GetSessionValue<Guid?>(Sessions.SessionID, null) + " ,@Search=" + valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    public static string RowFirst(int id, string search="") => "exec "+SysDataSP+" @UserEntryID="+GetSessionValue<int?>(Sessions.UserEntryID, null)+", @SessionID="+GetSessionValue<Guid?>(Sessions.SessionID, null)+",@Search="+valNull(search)+",@GotoFirstID="+id.ToString(CultureInfo.InvariantCulture)+"";
    public static string RowLast(int id, string search="") => "exec "+SysDataSP+" @UserEntryID="+GetSessionValue<int?>(Sessions.UserEntryID, null)+", @SessionID="+GetSessionValue<Guid?>(Sessions.SessionID, null)+",@Search="+valNull(search)+",@GotoLastID="+id.ToString(CultureInfo.InvariantCulture)+"";
    public static string RowPrevious(int id, string search="") => "exec "+SysDataSP+" @UserEntryID="+GetSessionValue<int?>(Sessions.UserEntryID, null)+", @SessionID="+GetSessionValue<Guid?>(Sessions.SessionID, null)+",@Search="+valNull(search)+",@GotoPreviousID="+id.ToString(CultureInfo.InvariantCulture)+"";
    public static string RowNext(int id, string search="") => "exec "+SysDataSP+" @UserEntryID="+GetSessionValue<int?>(Sessions.UserEntryID, null)+", @SessionID="+GetSessionValue<Guid?>(Sessions.SessionID, null)+",@Search="+valNull(search)+",@GotoNextID="+id.ToString(CultureInfo.InvariantCulture)+"";
    #endif


    } //EoF


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AdvertCategory_Search

    {
        public AdvertCategory_Search() { }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name ="AdvertCategoryName")]
        [MaxLength(150)]
        public String AdvertCategoryName_1{ get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

      [MaxLength(150)]
        [Display(Name ="AdvertCategoryName")]
        public String AdvertCategoryName_2{ get; set; }

        private string _SysDataSP = "SysDataAddOnShared_Read";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
          return "Exec " + SysDataSP + " " +
          " @UserEntryID=" + GetSessionValue<int?>(Sessions.UserEntryID, null) +
          " ,@SessionID=" + GetSessionValue<Guid?>(Sessions.SessionID, null) +
(EntryID_1.HasValue ? ", @EntryID_1=" + valNull(EntryID_1.ToString(),true) : "" ) +
(EntryID_2.HasValue ? ", @EntryID_2=" + valNull(EntryID_2.ToString(),true) : "" ) +
((object) AdvertCategoryName_1 != null ? ", @AdvertCategoryName_1=" + valNull(AdvertCategoryName_1) : "" ) +
"";
        }
    } //EoF Search class





}//eof AdvertCategory
