using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class AddressBookEmployee_Search
    {
        public AddressBookEmployee_Search() { }

        string _SysDataSP = "veltezaSysDataSmart";
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        public string Search()
        {
            return 
             " EXEC [dbo].[" + SysDataSP + "] @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' " +
             " ,@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' " +
            "" + (!EntryID_1.HasValue ? "" : " ,@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + "" +
             "" + (!EntryID_2.HasValue ? "" : " ,@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + "" +
             "" + (!EmployeeFK_1.HasValue ? "" : " ,@EmployeeFK_1 = " + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) + "" +
             "" + (!EmployeeFK_2.HasValue ? "" : " ,@EmployeeFK_2 = " + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) + "" +
             "" + (!AddressCountryFK_1.HasValue ? "" : " ,@AddressCountryFK_1 = " + MyCode.Utils.valNull(AddressCountryFK_1.ToString(), true)) + "" +
             "" + (!AddressCountryFK_2.HasValue ? "" : " ,@AddressCountryFK_2 = " + MyCode.Utils.valNull(AddressCountryFK_2.ToString(), true)) + "" +
             "" + (!AddressStateFK_1.HasValue ? "" : " ,@AddressStateFK_1 = " + MyCode.Utils.valNull(AddressStateFK_1.ToString(), true)) + "" +
             "" + (!AddressStateFK_2.HasValue ? "" : " ,@AddressStateFK_2 = " + MyCode.Utils.valNull(AddressStateFK_2.ToString(), true)) + "" +
             "" + (!AddressTownFK_1.HasValue ? "" : " ,@AddressTownFK_1 = " + MyCode.Utils.valNull(AddressTownFK_1.ToString(), true)) + "" +
             "" + (!AddressTownFK_2.HasValue ? "" : " ,@AddressTownFK_2 = " + MyCode.Utils.valNull(AddressTownFK_2.ToString(), true)) + "" +
             "" + (!AddressStreetFK_1.HasValue ? "" : " ,@AddressStreetFK_1 = " + MyCode.Utils.valNull(AddressStreetFK_1.ToString(), true)) + "" +
             "" + (!AddressStreetFK_2.HasValue ? "" : " ,@AddressStreetFK_2 = " + MyCode.Utils.valNull(AddressStreetFK_2.ToString(), true)) + "" +
             "" + (!AddressBuildingFK_1.HasValue ? "" : " ,@AddressBuildingFK_1 = " + MyCode.Utils.valNull(AddressBuildingFK_1.ToString(), true)) + "" +
             "" + (!AddressBuildingFK_2.HasValue ? "" : " ,@AddressBuildingFK_2 = " + MyCode.Utils.valNull(AddressBuildingFK_2.ToString(), true)) + "" +
             "" + (AddressLine1_1 == null ? "" : " ,@AddressLine1_1 = " + MyCode.Utils.valNull(AddressLine1_1, false)) + "" +
             "" + (AddressLine2_1 == null ? "" : " ,@AddressLine2_1 = " + MyCode.Utils.valNull(AddressLine2_1, false)) + "" +
             "" + (!AddressTypesFK_1.HasValue ? "" : " ,@AddressTypesFK_1 = " + MyCode.Utils.valNull(AddressTypesFK_1.ToString(), true)) + "" +
             "" + (!AddressTypesFK_2.HasValue ? "" : " ,@AddressTypesFK_2 = " + MyCode.Utils.valNull(AddressTypesFK_2.ToString(), true)) + "" +
             "" + (!IsActive_1.HasValue ? "" : " ,@IsActive_1 = " + MyCode.Utils.valNull(IsActive_1.ToString(), true)) + "" +
             "" + (!IsPrimary_1.HasValue ? "" : " ,@IsPrimary_1 = " + MyCode.Utils.valNull(IsPrimary_1.ToString(), true)) + "" +
             "" + (!IsBilling_1.HasValue ? "" : " ,@IsBilling_1 = " + MyCode.Utils.valNull(IsBilling_1.ToString(), true)) + "" +
             "" + (!IsShipping_1.HasValue ? "" : " ,@IsShipping_1 = " + MyCode.Utils.valNull(IsShipping_1.ToString(), true)) + "" +
             "" + (Notes_1 == null ? "" : " ,@Notes_1 = " + MyCode.Utils.valNull(Notes_1, false)) + "" +
             "";
        }

        int? _EntryID_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif
        int? _EntryID_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif
        int? _EmployeeFK_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? EmployeeFK_1 { get { return _EmployeeFK_1; } set { _EmployeeFK_1 = value; } }
        #endif
        int? _EmployeeFK_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? EmployeeFK_2 { get { return _EmployeeFK_2; } set { _EmployeeFK_2 = value; } }
        #endif
        int? _AddressCountryFK_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressCountryFK_1 { get { return _AddressCountryFK_1; } set { _AddressCountryFK_1 = value; } }
        #endif
        int? _AddressCountryFK_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressCountryFK_2 { get { return _AddressCountryFK_2; } set { _AddressCountryFK_2 = value; } }
        #endif
        int? _AddressStateFK_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressStateFK_1 { get { return _AddressStateFK_1; } set { _AddressStateFK_1 = value; } }
        #endif
        int? _AddressStateFK_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressStateFK_2 { get { return _AddressStateFK_2; } set { _AddressStateFK_2 = value; } }
        #endif
        int? _AddressTownFK_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressTownFK_1 { get { return _AddressTownFK_1; } set { _AddressTownFK_1 = value; } }
        #endif
        int? _AddressTownFK_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressTownFK_2 { get { return _AddressTownFK_2; } set { _AddressTownFK_2 = value; } }
        #endif
        int? _AddressStreetFK_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressStreetFK_1 { get { return _AddressStreetFK_1; } set { _AddressStreetFK_1 = value; } }
        #endif
        int? _AddressStreetFK_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressStreetFK_2 { get { return _AddressStreetFK_2; } set { _AddressStreetFK_2 = value; } }
        #endif
        int? _AddressBuildingFK_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressBuildingFK_1 { get { return _AddressBuildingFK_1; } set { _AddressBuildingFK_1 = value; } }
        #endif
        int? _AddressBuildingFK_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressBuildingFK_2 { get { return _AddressBuildingFK_2; } set { _AddressBuildingFK_2 = value; } }
        #endif
        string _AddressLine1_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public string AddressLine1_1 { get { return _AddressLine1_1; } set { _AddressLine1_1 = value; } }
        #endif
        string _AddressLine1_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public string AddressLine1_2 { get { return _AddressLine1_2; } set { _AddressLine1_2 = value; } }
        #endif
        string _AddressLine2_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public string AddressLine2_1 { get { return _AddressLine2_1; } set { _AddressLine2_1 = value; } }
        #endif
        string _AddressLine2_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public string AddressLine2_2 { get { return _AddressLine2_2; } set { _AddressLine2_2 = value; } }
        #endif
        int? _AddressTypesFK_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressTypesFK_1 { get { return _AddressTypesFK_1; } set { _AddressTypesFK_1 = value; } }
        #endif
        int? _AddressTypesFK_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public int? AddressTypesFK_2 { get { return _AddressTypesFK_2; } set { _AddressTypesFK_2 = value; } }
        #endif
        bool? _IsActive_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsActive_1 { get { return _IsActive_1; } set { _IsActive_1 = value; } }
        #endif
        bool? _IsActive_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsActive_2 { get { return _IsActive_2; } set { _IsActive_2 = value; } }
        #endif
        bool? _IsPrimary_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsPrimary_1 { get { return _IsPrimary_1; } set { _IsPrimary_1 = value; } }
        #endif
        bool? _IsPrimary_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsPrimary_2 { get { return _IsPrimary_2; } set { _IsPrimary_2 = value; } }
        #endif
        bool? _IsBilling_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsBilling_1 { get { return _IsBilling_1; } set { _IsBilling_1 = value; } }
        #endif
        bool? _IsBilling_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsBilling_2 { get { return _IsBilling_2; } set { _IsBilling_2 = value; } }
        #endif
        bool? _IsShipping_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsShipping_1 { get { return _IsShipping_1; } set { _IsShipping_1 = value; } }
        #endif
        bool? _IsShipping_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public bool? IsShipping_2 { get { return _IsShipping_2; } set { _IsShipping_2 = value; } }
        #endif
        string _Notes_1;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        #endif
        string _Notes_2;
        #if REPEAT // built in AddressBookEmployee_Search.Criteria.cs
        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
        #endif

    }
}
