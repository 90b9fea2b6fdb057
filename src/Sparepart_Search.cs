using System.Web;
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// It is used 
    /// when calling DTO.Sparepart_Search(search_model , pageNo) with search parameters
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Sparepart_Search
    {
        private string _sysDataSP = "App_sp_and_functions.sp1_Sparepart";

        /// <summary>
        /// set name of data stored procedure 
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in Sparepart_Search.Criteria.cs
        public string Search()
        {
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + $"{(EntryID_1.HasValue ? $", @EntryID_1={Utils.valNull(EntryID_1.ToString(),true)}" : "")}"
                + $"{(EntryID_2.HasValue ? $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "")}"
                + $"{(SparepartName_1 != null ? $", @SparepartName_1={Utils.valNull(SparepartName_1,false)}" : "")}"
                + $"{(ColorFK_1.HasValue ? $", @ColorFK_1={Utils.valNull(ColorFK_1.ToString(),true)}" : "")}"
                + $"{(ColorFK_2.HasValue ? $", @ColorFK_2={Utils.valNull(ColorFK_2.ToString(), true)}" : "")}"
                + $"{(ItemSizeFK_1.HasValue ? $", @ItemSizeFK_1={Utils.valNull(ItemSizeFK_1.ToString(),true)}" : "")}"
                + $"{(ItemSizeFK_2.HasValue ? $", @ItemSizeFK_2={Utils.valNull(ItemSizeFK_2.ToString(), true)}" : "")}"
                + $"{(Weight_1.HasValue ? $", @Weight_1={Utils.valNull(Weight_1.ToString(),true)}" : "")}"
                + $"{(Weight_2.HasValue ? $", @Weight_2={Utils.valNull(Weight_2.ToString(), true)}" : "")}"
                + $"{(YearOfManufacture_1.HasValue ? $", @YearOfManufacture_1={Utils.valNull(YearOfManufacture_1.ToString(),true)}" : "")}"
                + $"{(YearOfManufacture_2.HasValue ? $", @YearOfManufacture_2={Utils.valNull(YearOfManufacture_2.ToString(), true)}" : "")}"
                + $"{(Reference_1 != null ? $", @Reference_1={Utils.valNull(Reference_1,false)}" : "")}"
                + $"{(Notes_1 != null ? $", @Notes_1={Utils.valNull(Notes_1,false)}" : "")}"
                + $"{(ParentFK_1.HasValue ? $", @ParentFK_1={Utils.valNull(ParentFK_1.ToString(),true)}" : "")}"
                + $"{(ParentFK_2.HasValue ? $", @ParentFK_2={Utils.valNull(ParentFK_2.ToString(), true)}" : "")}"
                + $"{(VehicleModelFK_1.HasValue ? $", @VehicleModelFK_1={Utils.valNull(VehicleModelFK_1.ToString(),true)}" : "")}"
                + $"{(VehicleModelFK_2.HasValue ? $", @VehicleModelFK_2={Utils.valNull(VehicleModelFK_2.ToString(), true)}" : "")}";
        }
        #endif

    }
}
