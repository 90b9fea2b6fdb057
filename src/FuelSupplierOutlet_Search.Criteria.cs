/*
 * Holds fuel supplier outlet search criteria as start/end pairs and formats them into a parameter
 * string led by SysDataSP. The MVC Bind attribute excludes SysDataSP, so request data never sets
 * the procedure text; only code can. The annotations check that numeric fields are digits only and
 * that each _2 end value is at least its _1 start. Search() then appends a named parameter for
 * every criterion that was supplied. It uses the property name, including the _1/_2 suffix, as the
 * parameter name.
 */
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = nameof(FuelSupplierOutlet_Search.SysDataSP))]
    public partial class FuelSupplierOutlet_Search
    {
        /// <summary>
        /// Public parameterless constructor, which the MVC default model binder needs to create the
        /// object before filling it from the request.
        /// </summary>
        public FuelSupplierOutlet_Search()
        {
        }

        private int? _EntryID_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID_1;
            }
            set
            {
                _EntryID_1 = value;
            }
        }

        private int? _FuelSupplierFK_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "FuelSupplierFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FuelSupplierFK_1
        {
            get
            {
                return _FuelSupplierFK_1;
            }
            set
            {
                _FuelSupplierFK_1 = value;
            }
        }

        private int? _Outlet_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "Outlet")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Outlet_1
        {
            get
            {
                return _Outlet_1;
            }
            set
            {
                _Outlet_1 = value;
            }
        }

        private string _OutletName_1;
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "OutletName")]
        public string OutletName_1
        {
            get
            {
                return _OutletName_1;
            }
            set
            {
                _OutletName_1 = value;
            }
        }

        /// <summary>
        /// End bound for EntryID. Its GenericCompare uses nameof(EntryID_1), so renaming the start
        /// property updates the comparison at compile time.
        /// </summary>
        private int? _EntryID_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",
          OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1))]
        public int? EntryID_2
        {
            get
            {
                return _EntryID_2;
            }
            set
            {
                _EntryID_2 = value;
            }
        }

        private int? _FuelSupplierFK_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "FuelSupplierFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",
           OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(FuelSupplierFK_1))]
        public int? FuelSupplierFK_2
        {
            get
            {
                return _FuelSupplierFK_2;
            }
            set
            {
                _FuelSupplierFK_2 = value;
            }
        }

        private int? _Outlet_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "Outlet")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(Outlet_1))]
        public int? Outlet_2
        {
            get
            {
                return _Outlet_2;
            }
            set
            {
                _Outlet_2 = value;
            }
        }

        private string _OutletName_2;
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "OutletName")]
        public string OutletName_2
        {
            get
            {
                return _OutletName_2;
            }
            set
            {
                _OutletName_2 = value;
            }
        }

        /// <summary>
        /// Default leading text of the Search() result. Search() prepends nothing to it, so this
        /// text begins the returned string exactly as stored.
        /// </summary>
        private string _SysDataSP = "Name = N'A.Services.FuelSupplierOutlets_Search'";
        public string SysDataSP
        {
            // Private getter: only Search(), inside this class, reads the value.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }


        public string Search()
        {
            // Int criteria are tested with HasValue and strings with != null, so 0 and empty text
            // are both sent as real filter values.
            return SysDataSP +
                " , @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                " , @WrapType=N'RS'" +
               " , @SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
               (EntryID_1.HasValue ? " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
               (EntryID_2.HasValue ? " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
               (FuelSupplierFK_1.HasValue ? " , @FuelSupplierFK_1=" + Utils.valNull(FuelSupplierFK_1.ToString(), true) : "") +
               (FuelSupplierFK_2.HasValue ? " , @FuelSupplierFK_2=" + Utils.valNull(FuelSupplierFK_2.ToString(), true) : "") +
               (Outlet_1.HasValue ? " , @Outlet_1=" + Utils.valNull(Outlet_1.ToString(), true) : "") +
               (Outlet_2.HasValue ? " , @Outlet_2=" + Utils.valNull(Outlet_2.ToString(), true) : "") +
               (OutletName_1 != null ? " , @OutletName_1=" + Utils.valNull(OutletName_1, false) : "") +
               (OutletName_2 != null ? " , @OutletName_2=" + Utils.valNull(OutletName_2, false) : "");
        }
    }
}
