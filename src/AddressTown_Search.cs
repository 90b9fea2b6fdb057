using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class AddressTown_Search
    {
        private int? _EntryID_1 = null;
                private int? _AddressStateFK_1 = null;
                private string _LGA_1 = null;
                private string _TownName_1 = null;
                private int? _EntryID_2 = null;
                private int? _AddressStateFK_2 = null;
                private string _LGA_2 = null;
                private string _TownName_2 = null;
        
        private string _SysDataSP = global::A.OTWB.B(250581);

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressStateFK")]
        public int? AddressStateFK_1 { get => _AddressStateFK_1; set => _AddressStateFK_1 = value; }
        [MaxLength(50)]
        [Display(Name = "LGA")]
        public string LGA_1 { get => _LGA_1; set => _LGA_1 = value; }
        [Display(Name = "TownName")]
        [MaxLength(250)]
        public string TownName_1 { get => _TownName_1; set => _TownName_1 = value; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        [GenericCompare(CompareToPropertyName = "AddressStateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressStateFK")]
        public int? AddressStateFK_2 { get => _AddressStateFK_2; set => _AddressStateFK_2 = value; }
        [MaxLength(50)]
        [Display(Name = "LGA")]
        public string LGA_2 { get => _LGA_2; set => _LGA_2 = value; }
        [MaxLength(250)]
        [Display(Name = "TownName")]
        public string TownName_2 { get => _TownName_2; set => _TownName_2 = value; }
        #if REPEAT // built in AddressTown.Mapped.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) +
                Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + 
                (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
                (AddressStateFK_1 == null ? "" : global::A.OTWB.B(238657) + Utils.valNull(AddressStateFK_1.ToString(), true)) +
                (AddressStateFK_2 == null ? "" : global::A.OTWB.B(238702) + Utils.valNull(AddressStateFK_2.ToString(), true)) +
                (LGA_1 == null ? "" : global::A.OTWB.B(250616) + Utils.valNull(LGA_1, false)) +
                (TownName_1 == null ? "" : global::A.OTWB.B(250639) + Utils.valNull(TownName_1, false));
        }
        }
}
