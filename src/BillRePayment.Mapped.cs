using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBillRePayment", Schema = "dbo")]
    public partial class BillRePayment
    {
        // ----- Attributes-----

        // In Model
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// The Bill Payment entry related to payment on previous payment
        /// </summary>
        [ForeignKey("BillPaymentBillPaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bill Payment")]
        [Required]
        public int BillPaymentFK { get; set; }
        /// <summary>
        /// The amount paid for the bill associated to this entry.
        /// </summary>
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount Paid")]
        [DataType(DataType.Currency)]
        public decimal AmountPaid { get; set; }
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Paid")]
        public DateTime DatePaid { get; set; }
        /// <summary>
        /// The Re-paid by (FK to ChatUser).
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Re Paid By")]
        [Required]
        public int RePaidBy { get; set; }
        /// <summary>
        /// Payment Count
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Pmt Count")]
        public int? PmtCount { get; set; }
        [Display(Name = "Pmt Ref")]
        [MaxLength(50)]
        public string PmtRef { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        // ----- Properties -----
        #if REPEAT // built in BillRePayment.cs
        public string _ModelName { get { return A.OTWB.B(1309148); } }
        public string _TableName { get { return A.OTWB.B(1309175); } }
        public string _SelectSQL { get { return A.OTWB.B(1309206); } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), A.OTWB.B(459052));
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419)
                + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))
                + (BillPaymentFK < 1 ? A.OTWB.B(13000) : withParents ? A.OTWB.B(1309312) + BillPaymentBillPaymentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(1309275) + BillPaymentFK.ToString() + A.OTWB.B(6461))
                + (AmountPaid < 1.0m ? A.OTWB.B(282837) : A.OTWB.B(282806) + AmountPaid.ToString()+ A.OTWB.B(6461))
                + A.OTWB.B(449505) + DatePaid.ToString() + A.OTWB.B(6461)
                + (RePaidBy < 1 ? A.OTWB.B(1309473) : withParents ? A.OTWB.B(1309376) + ChatUserRePaidBy.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(1309349) + RePaidBy.ToString() + A.OTWB.B(6461))
                + (!PmtCount.HasValue ? A.OTWB.B(1306524) : A.OTWB.B(1306497) + PmtCount.ToString() + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(PmtRef) ? A.OTWB.B(951991) : A.OTWB.B(951968) + PmtRef + A.OTWB.B(6461))
                + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))
                + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))
                + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))
                + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))
                + A.OTWB.B(16108) + IsDeleted.ToString()
                + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461)
                + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
                + A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), A.OTWB.B(459052)).Replace(A.OTWB.B(16224), A.OTWB.B(459052)).Replace(A.OTWB.B(6461), A.OTWB.B(459052));
        }

        // Parents
        private BillPayment BillPayment_FK_BillPaymentFK;
        private ChatUser ChatUser_FK_RePaidBy;

        // Parent
        #if REPEAT // built in BillRePayment.cs
        [ForeignKey("BillPaymentFK")]
        [InverseProperty("BillRePaymentBillPaymentFKs")]
        public virtual BillPayment BillPaymentBillPaymentFK { get { return BillPaymentFK < 1 ? null : (BillPayment_FK_BillPaymentFK == null ? BillPayment_FK_BillPaymentFK = DTO.BillPayment_X(A.OTWB.B(1309403) + BillPaymentFK.ToString()).FirstOrDefault() : BillPayment_FK_BillPaymentFK); } }
        #endif
        
        // Parent
        #if REPEAT // built in BillRePayment.cs
        [ForeignKey("RePaidBy")]
        [InverseProperty("BillRePaymentRePaidBys")]
        public virtual ChatUser ChatUserRePaidBy { get { return RePaidBy < 1 ? null : (ChatUser_FK_RePaidBy == null ? ChatUser_FK_RePaidBy = DTO.ChatUser_X(A.OTWB.B(191484) + RePaidBy.ToString()).FirstOrDefault() : ChatUser_FK_RePaidBy); } }
        #endif

        // ----- Static Executer Results -----
        private static string _SysDataSP = A.OTWB.B(1309504);
        public static string SysDataSP
        {
            private get { return _SysDataSP; } 
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BillRePayment.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search="") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search="") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search="") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search="") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

    }

}
