// A hidden-string table of the program: the recipient address of the notices of BusinessLogic.VehicleLicenseFeePayments-VehicleOvernightParkingFee.cs (XSecrets.g3()).
// It is declared only so that its callers compile; the string is not decoded or written here, so it throws when read
// (as A.OTWB does).
internal static class @XSecrets
{
	internal static string @g3() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
}
