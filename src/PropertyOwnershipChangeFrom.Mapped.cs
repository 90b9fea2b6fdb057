using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPropertyOwnershipChangeFrom", Schema = "dbo")]
    public partial class PropertyOwnershipChangeFrom
    {
        public PropertyOwnershipChangeFrom()
        {
        }

        #if REPEAT // built in PropertyOwnershipChangeFrom.cs
        public static string SysDataSP { private get; set; } = "PropertyOwnershipChangeFrom_Select";
        #endif

        [Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Property Ownership Change")]
        public int PropertyOwnershipChange { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Owner")]
        [ForeignKey("CustomerOwnerFK")]
        public int OwnerFK { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Ownership Interest Percent")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? OwnershipInterestPercent { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "PropertyOwnershipChangeFrom"; }
        }

        public string _TableName
        {
            get { return "tbPropertyOwnershipChangeFrom"; }
        }

        public string _SelectSQL
        {
            get
            {
                return "select [EntryID]" +
                            ",[PropertyOwnershipChange]" +
                            ",[OwnerFK]" +
                            ",[OwnershipInterestPercent]" +
                            ",[CreatedBy]" +
                            ",[CreatedOn]" +
                            ",[UpdatedBy]" +
                            ",[UpdatedOn]" +
                            ",[IsDeleted]" +
                            ",[SysRef]" +
                            " from tbPropertyOwnershipChangeFrom ";
            }
        }

        public override String ToString()
        {
            return ToStringUrlParameters().Replace("=null", "=").Replace("=undefined", "=").Replace("&Parent=null", "");
        }

        public String ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=null", "=").Replace("=undefined", "=").Replace("Parent", "")
                .Replace("&true", "=true").Replace("&false", "=false");
        }

        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "" +
                (EntryID < 1 ? "" : "&EntryID=" + EntryID + "") +
                (PropertyOwnershipChange < 1 ? "" : "&PropertyOwnershipChange=" + this.PropertyOwnershipChange + "") +
                (OwnerFK < 1 ? "" : (withParents ? "&CustomerOwnerFK" + this.CustomerOwnerFK.ToStringUrlParameters(withParents) : "&OwnerFK=" + OwnerFK + "")) +
                ((!OwnershipInterestPercent.HasValue) ? "&Parent.OwnershipInterestPercent=null" : "&OwnershipInterestPercent=" + OwnershipInterestPercent + "") +
                ((CreatedBy == null) ? "&Parent.CreatedBy=null" : "&CreatedBy=" + CreatedBy + "") +
                ((CreatedOn == null) ? "&Parent.CreatedOn=null" : "&CreatedOn=" + CreatedOn + "") +
                ((UpdatedBy == null) ? "&Parent.UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy + "") +
                ((UpdatedOn == null) ? "&Parent.UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn + "") +
                "&IsDeleted=" + IsDeleted + "" +
                "&SysRowVersion=" + SysRowVersion + "" +
                (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("Parent", "").Replace("=null", "");
        }

        [ForeignKey("OwnerFK")]
        [InverseProperty("PropertyOwnershipChangeFromOwnerFKs")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                if (OwnerFK < 1) return null;
                else if (_CustomerOwnerFK == null)
                {
                    _CustomerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + OwnerFK).FirstOrDefault();
                }
                return _CustomerOwnerFK;
            }
        }

        private Customer _CustomerOwnerFK;

        #if REPEAT // built in PropertyOwnershipChangeFrom.cs
        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "select * " +
                "from dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.cs
        public static String RowFirst(int id, string search = "")
        {
            return "select * " +
                "from dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) +
                ",1,1000) where rownum=1 and EntryID<>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.cs
        public static String RowLast(int id, string search = "")
        {
            return "select * " +
                "from dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) +
                ",1,1000) where EntryID<>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.cs
        public static String RowPrevious(int id, string search = "")
        {
            return "select * " +
                "from dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) +
                ",1,1000) where EntryID<" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.cs
        public static String RowNext(int id, string search = "")
        {
            return "select * " +
                "from dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) +
                ",1,1000) where EntryID>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
