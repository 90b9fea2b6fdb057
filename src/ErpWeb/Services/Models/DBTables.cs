/*
 * Maps each table to the literal name that queries use, so a table name is typed once and callers
 * refer to it by constant.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Names of the database tables (CRUD.BilledVehicleAttachmentType-BilledVehicleClass.cs, CRUD.WsBraberexPmtRequest.cs, CRUDResourceType.cs, CRUD.DonationRequestAttachmentType-PlateLicenseType.cs, CRUD.BilledPropertyCustomer.cs, CRUD.CorporateGroup-BroadcastMessages.cs, CRUD.VehicleColor.cs).</summary>
    public static class DBTables
    {
        public const string BilledVehicleClass = "BilledVehicleClass";
        public const string Config = "Config";
        public const string CorporateGroup = "CorporateGroup";
        public const string LinkUsrToBankAcct = "LinkUsrToBankAcct";
        public const string PlateLicenseType = "PlateLicenseType";
        /// <summary>
        /// Unlike the other entries, the value is not the field name but carries the tb prefix, so
        /// callers must use the constant's value and not its identifier text.
        /// </summary>
        public const string ResourceType = "tbResourceType";
        public const string V_S999Customer = "V_S999Customer";
        public const string USR_Access = "USR_Access";
        public const string VehicleColor = "VehicleColor";
        public const string WsBraberexPmtRequest = "WsBraberexPmtRequest";
    }
}
