using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class FormqWireTransfer_Search
    {
        private int? entryID_1;
        private int? formqFK_1;
        private System.DateTime? transferDate_1;
        private decimal? amount_1;
        private string transferRef_1;
        private int? entryID_2;
        private int? formqFK_2;
        private System.DateTime? transferDate_2;
        private decimal? amount_2;
        private string transferRef_2;
        private string sysDataSP = "tbFormqWireTransfer_SearchOne";
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return this.entryID_1;
            }
            set
            {
                this.entryID_1 = value;
            }
        }
        
        [Display(Name = "FormqFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FormqFK_1
        {
            get
            {
                return this.formqFK_1;
            }
            set
            {
                this.formqFK_1 = value;
            }
        }
        
        [Display(Name = "TransferDate")]        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? TransferDate_1
        {
            get
            {
                return this.transferDate_1;
            }
            set
            {
                this.transferDate_1 = value;
            }
        }
        
        [Display(Name = "Amount")]        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1
        {
            get
            {
                return this.amount_1;
            }
            set
            {
                this.amount_1 = value;
            }
        }
        
        [Display(Name = "TransferRef")]
        [MaxLength(20)]
        public string TransferRef_1
        {
            get
            {
                return this.transferRef_1;
            }
            set
            {
                this.transferRef_1 = value;
            }
        }
        
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get
            {
                return this.entryID_2;
            }
            set
            {
                this.entryID_2 = value;
            }
        }
        
        [Display(Name = "FormqFK")]
        [GenericCompare(CompareToPropertyName = "FormqFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FormqFK_2
        {
            get
            {
                return this.formqFK_2;
            }
            set
            {
                this.formqFK_2 = value;
            }
        }
        
        [Display(Name = "TransferDate")]        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransferDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? TransferDate_2
        {
            get
            {
                return this.transferDate_2;
            }
            set
            {
                this.transferDate_2 = value;
            }
        }
        
        [Display(Name = "Amount")]        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2
        {
            get
            {
                return this.amount_2;
            }
            set
            {
                this.amount_2 = value;
            }
        }
        
        [Display(Name = "TransferRef")]
        [MaxLength(20)]
        public string TransferRef_2
        {
            get
            {
                return this.transferRef_2;
            }
            set
            {
                this.transferRef_2 = value;
            }
        }
        
        #if REPEAT // built in FormqWireTransfer_Search.cs
        public string SysDataSP { private get { return this.sysDataSP; } set { this.sysDataSP = value; } }
        #endif
        
        #if REPEAT // built in FormqWireTransfer_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                    (!EntryID_1.HasValue ? "" : "," + EntryID_1.ToString().valNull(true)) +
                    (!EntryID_2.HasValue ? "" : ",NULL," + EntryID_2.ToString().valNull(true)) +
                    (!FormqFK_1.HasValue ? "" : "," + FormqFK_1.ToString().valNull(true)) +
                    (!FormqFK_2.HasValue ? "" : ",NULL," + FormqFK_2.ToString().valNull(true)) +
                    (!TransferDate_1.HasValue ? "" : "," + TransferDate_1.ToDateString().valNull()) +
                    (!TransferDate_2.HasValue ? "" : ",NULL," + TransferDate_2.ToDateString().valNull()) +
                    (!Amount_1.HasValue ? "" : "," + Amount_1.ToString().valNull(true)) +
                    (!Amount_2.HasValue ? "" : ",NULL," + Amount_2.ToString().valNull(true)) +
                    (TransferRef_1 == null ? "" : "," + TransferRef_1.valNull(false));
        }
        #endif
        
    }
}
