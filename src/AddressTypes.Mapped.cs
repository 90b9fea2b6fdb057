using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;  
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressTypes", Schema = "dbo")]
    public partial class AddressTypes
    {
        public AddressTypes()
        {

        }
        
        #if REPEAT // built in AddressTypes-Affidavit.cs
        private int _EntryID;
        private string _AddressType;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        #endif
        private static string _SysDataSP = global::A.OTWB.B(250793);
        
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get => _EntryID; set => _EntryID = value; }
        [Display(Name = "Address Type")]
        [MaxLength(50)]
        [Required]
        public string AddressType { get => _AddressType; set => _AddressType = value; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }


       public string _ModelName { get {  return global::A.OTWB.B(250672); } }
       public string _TableName { get {  return global::A.OTWB.B(250697); } }
       public string _SelectSQL { get {  return global::A.OTWB.B(250726); } }
       


        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) +
                (EntryID >= 1 ? global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461) : global::A.OTWB.B(15109)) +
                (string.IsNullOrEmpty(this.AddressType) ? global::A.OTWB.B(205880) : global::A.OTWB.B(205847) + AddressType + global::A.OTWB.B(6461)) +
                (CreatedBy == null ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) +
                (CreatedOn == null ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) +
                (UpdatedBy == null ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) +
                (UpdatedOn == null ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) +
                global::A.OTWB.B(16108) + IsDeleted.ToString() +
                global::A.OTWB.B(16137) + SysRowVersion.ToString() +
                global::A.OTWB.B(24877);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }

        
        public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressTypesFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                sqlFilter = global::A.OTWB.B(1479106) + sqlFilter;
            }
            var resultList = await DTO.AddressBookCustomer(global::A.OTWB.B(3863040) + EntryID.ToString() + sqlFilter + global::A.OTWB.B(1490921));
            
            return resultList;
        }
        
        
        public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressTypesFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                sqlFilter = global::A.OTWB.B(1479106) + sqlFilter;
            }
            var resultList = await DTO.AddressBookEmployee(global::A.OTWB.B(3863196) + EntryID.ToString() + sqlFilter + global::A.OTWB.B(1490921));
            
            return resultList;
        }
        
        
        public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressTypesFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                sqlFilter = global::A.OTWB.B(1479106) + sqlFilter;
            }
            var resultList = await DTO.AddressBookUser(global::A.OTWB.B(3863330) + EntryID.ToString() + sqlFilter + global::A.OTWB.B(1490921));
            
            return resultList;
        }
        
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #if REPEAT // built in AddressTypes-Affidavit.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AddressTypes-Affidavit.cs
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AddressTypes-Affidavit.cs
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AddressTypes-Affidavit.cs
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AddressTypes-Affidavit.cs
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        
    }

   
}
