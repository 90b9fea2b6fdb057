using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbStockSharesRegistrar", Schema = "dbo" )]
    public partial class StockSharesRegistrar
    {
        public StockSharesRegistrar()
        {
        }

        public static string SysDataSP { private get; set; } = A.OTWB.B(610716);

        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key, Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("StockSharesStockSharesFK")]
        [Display(Name = "Stock Shares")]
        public int StockSharesFK { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Registrar")]
        public Nullable<int> RegistrarFK { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), Required, DataType(DataType.Date)]
        [Display(Name = "Date Appointed")]
        public DateTime DateAppointed { get; set; }
        [Display(Name = "Date Terminated"), DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> DateTerminated { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public String Notes { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }
        public String _ModelName
        {
            get
            {
                return A.OTWB.B(610481);
            }
        }
        public String _TableName
        {
            get
            {
                return A.OTWB.B(610522);
            }
        }

        public String _SelectSQL
        {
            get
            {
                return A.OTWB.B(610567);
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), String.Empty);
        }

        public String ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #if REPEAT // built in StockSharesRegistrar.cs
        public String ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (EntryID >= 1 ? (A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15109))
                                + (StockSharesFK >= 1 ? (withParents ? A.OTWB.B(606731) + StockSharesStockSharesFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(606694) + StockSharesFK.ToString() + A.OTWB.B(6461)) : String.Empty)
                                + (RegistrarFK != null ? (withParents ? A.OTWB.B(610683) + CorporateRegistrarFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(610650) + RegistrarFK.ToString() + A.OTWB.B(6461)) : String.Empty)
                                + A.OTWB.B(348795) + DateAppointed.ToString() + A.OTWB.B(6461)
                                + (DateTerminated != null ? A.OTWB.B(348832) + DateTerminated.ToString() + A.OTWB.B(6461) : A.OTWB.B(348871))
                                + (String.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461))
                                + (CreatedBy != null ? A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461) : A.OTWB.B(15897))
                                + (CreatedOn != null ? A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461) : A.OTWB.B(15957))
                                + (UpdatedBy != null ? A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461) : A.OTWB.B(16017))
                                + (UpdatedOn != null ? A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461) : A.OTWB.B(16077))
                                + A.OTWB.B(16108) + IsDeleted.ToString()
                                + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461)
                                + (String.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
                                + A.OTWB.B(16224);
        }
        #endif
        public String ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), String.Empty).Replace(A.OTWB.B(16224), String.Empty).Replace(A.OTWB.B(6461), String.Empty);
        }

        private StockShares _StockSharesStockSharesFK = null;
        [InverseProperty("StockSharesRegistrarStockSharesFKs")]
        [ForeignKey("StockSharesFK")]
        public virtual StockShares StockSharesStockSharesFK
        {
            get
            {
                if (StockSharesFK < 1)
                {
                    return null;
                }

                return _StockSharesStockSharesFK ?? (_StockSharesStockSharesFK = DTO.StockShares_X(A.OTWB.B(606865) + StockSharesFK.ToString()).FirstOrDefault());
            }
        }
        private Corporate _CorporateRegistrarFK = null;
        [InverseProperty("StockSharesRegistrarRegistrarFKs")]
        [ForeignKey("RegistrarFK")]
        public virtual Corporate CorporateRegistrarFK
        {
            get
            {
                if (RegistrarFK == null)
                {
                    return null;
                }

                return _CorporateRegistrarFK ?? (_CorporateRegistrarFK = DTO.Corporate_X(A.OTWB.B(319293) + RegistrarFK.ToString()).FirstOrDefault());
            }
        }
        #if REPEAT // built in StockSharesRegistrar-ALL.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #if REPEAT // built in StockSharesRegistrar-RowFirst.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #if REPEAT // built in StockSharesRegistrar-RowLast.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #if REPEAT // built in StockSharesRegistrar-RowPrevious.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #if REPEAT // built in StockSharesRegistrar-RowNext.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
