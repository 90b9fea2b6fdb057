using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class VehicleInspection_Search 
	{
		private string _sysDataSP = "[dbo].[VehicleInspection_SYS_DATA]";

		public VehicleInspection_Search() {}


		#if REPEAT // built in VehicleInspection_Search.Criteria.cs
		public string Search()
		{
			return $"EXECUTE {SysDataSP} @UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) }, @SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) }" +
				$"{ ( EntryID_1 != null ? $", @EntryID={Utils.valNull(EntryID_1.ToString(), true)}" : "" ) }" +
				$"{ (EntryID_2 == null ? "" : $", @EntryID_2= {Utils.valNull(EntryID_2.ToString(), true)}") }" +
				$"{ (VehicleFK_1 == null ? "" : $", @VehicleFK={Utils.valNull(VehicleFK_1.ToString(), true)}") }" +
				$"{ (VehicleFK_2 == null ? "" : $", @VehicleFK_2= {Utils.valNull(VehicleFK_2.ToString(), true)}") }" +
				$"{ (VehicleInspectionTypeFK_1 == null ? "" : $", @VehicleInspectionTypeFK={Utils.valNull(VehicleInspectionTypeFK_1.ToString(), true)}") }" +
				$"{ (VehicleInspectionTypeFK_2 == null ? "" : $", @VehicleInspectionTypeFK_2= {Utils.valNull(VehicleInspectionTypeFK_2.ToString(), true)}") }" +
				$"{ (InspectionDate_1 == null ? "" : $", @InspectionDate={Utils.valNull(Utils.ToDateString(InspectionDate_1))}") }" +
				$"{ (InspectionDate_2 == null ? "" : $", @InspectionDate_2={Utils.valNull(Utils.ToDateString(InspectionDate_2))}") }" +
				$"{ (InspectionGarage_1 == null ? "" : $", @InspectionGarage={Utils.valNull(InspectionGarage_1.ToString(), true)}") }" +
				$"{ (InspectionGarage_2 == null ? "" : $", @InspectionGarage_2= {Utils.valNull(InspectionGarage_2.ToString(), true)}") }" +
				$"{ (BillDetailsFK_1 == null ? "" : $", @BillDetailsFK={Utils.valNull(BillDetailsFK_1.ToString(), true)}") }" +
				$"{ (BillDetailsFK_2 == null ? "" : $", @BillDetailsFK_2= {Utils.valNull(BillDetailsFK_2.ToString(), true)}") }" +
				"";

		}
		#endif

	}
}
