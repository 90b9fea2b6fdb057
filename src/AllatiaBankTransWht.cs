using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AllatiaBankTransVat_Edm.cs
    [Table("tbAllatiaBankTransWht", Schema="dbo")]
    #endif
    public partial class AllatiaBankTransWht
    {
        public AllatiaBankTransWht()
        {
        }

        [Key]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        [Required]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Id")]
        public int Id { get; set; }
        
        [Required]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Allatia Bank Trans Id")]
        public int AllatiaBankTransId { get; set; }
        
        /// <summary>
        /// AllatiaBankTrans
        /// </summary>
        [Required]
        [ForeignKey("AllatiaBankTransAllatiaBankTransFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Allatia Bank Trans")]
        public int AllatiaBankTransFK { get; set; }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
        [Display(Name = "Wht Amount")]
        public decimal? WhtAmount { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [Display(Name = "Date Remitted")]
        public DateTime? DateRemitted { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "AllatiaBankTransWht";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbAllatiaBankTransWht";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbAllatiaBankTransWht WHERE 1=1 ";
            }
        }

        #if REPEAT // built in AllatiaBankTransVat_Edm.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&=&=", "&").Replace("&=", "").Replace("=DBNull.Value", "");
        }
        #endif

        #if REPEAT // built in AllatiaBankTransVat_Edm.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&=&=", "&").Replace("&=", "").Replace("=DBNull.Value", "").Replace("=&", "=@").Replace("NullDateTime", "");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + 
                    "&=" +
                    (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                    (Id < 1 ? "" : "Id=" + Id.ToString() + "&") +
                    (AllatiaBankTransId < 1 ? "" : "AllatiaBankTransId=" + AllatiaBankTransId.ToString() + "&") +
                    (AllatiaBankTransFK < 1 ? "" : withParents ? "AllatiaBankTransAllatiaBankTransFK=" + AllatiaBankTransAllatiaBankTransFK.ToStringUrlParameters(withParents) + "&" : "AllatiaBankTransFK=" + AllatiaBankTransFK.ToString() + "&") +
                    (WhtAmount == null ? "" : "WhtAmount=" + WhtAmount.ToString() + "&") +
                    (DateRemitted == null ? "" : "DateRemitted=" + DateRemitted.ToString() + "&") +
                    (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                    (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                    (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                    (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                    "IsDeleted=" + IsDeleted.ToString() + "&" +
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                    "";
        }

        #if REPEAT // built in AllatiaBankTransVat_Edm.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&=", "").Replace("=DBNull.Value", "");
        }
        #endif

        [ForeignKey("AllatiaBankTransFK")]
        [InverseProperty("AllatiaBankTransWhtAllatiaBankTransFKs")]
        public virtual AllatiaBankTrans AllatiaBankTransAllatiaBankTransFK
        {
            get
            {
                if (AllatiaBankTransFK >= 1)
                    return _AllatiaBankTransAllatiaBankTransFK ??
                           (_AllatiaBankTransAllatiaBankTransFK = DTO.AllatiaBankTrans_X("SELECT * FROM tbAllatiaBankTrans WHERE EntryID=" + AllatiaBankTransFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        private AllatiaBankTrans _AllatiaBankTransAllatiaBankTransFK;

        #if REPEAT // built in AllatiaBankTransVat_Edm.cs
        public static string SysDataSP { private get; set; } = new object().SysDataSP();
        #endif

        /// <summary>
        /// Builds the command that gets a page of rows.
        /// </summary>
        /// <param name="search">The string to search.</param>
        /// <param name="pageNo">The Page Number.</param>
        /// <param name="pageSize">The Page Size.</param>
        /// <returns>The command text.</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '404',0, " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
                "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Builds the command that gets the first row.
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <param name="search">The search string.</param>
        /// <returns>The command text.</returns>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '403',0, " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Builds the command that gets the last row.
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <param name="search">The search string.</param>
        /// <returns>The command text.</returns>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '406',0, " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Builds the command that gets the previous row.
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <param name="search">The search string.</param>
        /// <returns>The command text.</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '407',0, " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Builds the command that gets the next row.
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <param name="search">The search string.</param>
        /// <returns>The command text.</returns>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '405',0, " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                "," + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AllatiaBankTransWht_Search
    {
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? Id_1 { get; set; }
        
        [Display(Name = "AllatiaBankTransId")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? AllatiaBankTransId_1 { get; set; }
        
        /// <summary>
        /// AllatiaBankTrans
        /// </summary>
        [Display(Name = "AllatiaBankTransFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? AllatiaBankTransFK_1 { get; set; }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
        [Display(Name = "WhtAmount")]
        public decimal? WhtAmount_1 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [Display(Name = "DateRemitted")]
        public DateTime? DateRemitted_1 { get; set; }
        
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Id_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Id_2 { get; set; }
        
        [Display(Name = "AllatiaBankTransId")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AllatiaBankTransId_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AllatiaBankTransId_2 { get; set; }
        
        /// <summary>
        /// AllatiaBankTrans
        /// </summary>
        [Display(Name = "AllatiaBankTransFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AllatiaBankTransFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AllatiaBankTransFK_2 { get; set; }
        
        [Display(Name = "WhtAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
		[GenericCompare(CompareToPropertyName = "WhtAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? WhtAmount_2 { get; set; }
        
        [Display(Name = "DateRemitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[GenericCompare(CompareToPropertyName = "DateRemitted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRemitted_2 { get; set; }

        public string SysDataSP { private get; set; } = MyCode.Consts.SysDataSP;

        /// <summary>
        /// Builds the search command.
        /// </summary>
        /// <returns>The command text.</returns>
        public string Search()
        {
            return "EXEC " + SysDataSP + " '408',0, " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (Id_1 == null ? "" : ",@Id_1=" + ErpWeb.Services.MyCode.Utils.valNull(Id_1.ToString(), true)) +
                (Id_2 == null ? "" : ",@Id_2=" + ErpWeb.Services.MyCode.Utils.valNull(Id_2.ToString(), true)) +
                (AllatiaBankTransId_1 == null ? "" : ",@AllatiaBankTransId_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankTransId_1.ToString(), true)) +
                (AllatiaBankTransId_2 == null ? "" : ",@AllatiaBankTransId_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankTransId_2.ToString(), true)) +
                (AllatiaBankTransFK_1 == null ? "" : ",@AllatiaBankTransFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankTransFK_1.ToString(), true)) +
                (AllatiaBankTransFK_2 == null ? "" : ",@AllatiaBankTransFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankTransFK_2.ToString(), true)) +
                (WhtAmount_1 == null ? "" : ",@WhtAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(WhtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (WhtAmount_2 == null ? "" : ",@WhtAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(WhtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (DateRemitted_1 == null ? "" : ",@DateRemitted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRemitted_1))) +
                (DateRemitted_2 == null ? "" : ",@DateRemitted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRemitted_2))) +
                "";
        }
    }
}
