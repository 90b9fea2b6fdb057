namespace ErpWeb.Services.Models
{
    /// <summary>Messages of the CRUD checks, by what they tell (CRUD.VehicleParkingPayments-VehicleTag.cs).</summary>
    public static class Tip
    {
        public const string RecordNotFound = "Record not found.";
        public const string RecordModifiedBySomeoneElse = "The record was modified by someone else, please refresh.";
        public const string HasSubUser = "The user has sub users.";
    }
}
