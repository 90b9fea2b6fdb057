namespace ErpWeb.Services.Models
{
    /// <summary>Names of the database tables (CRUD.403.cs, CRUD.1238.cs, CRUDResourceType.cs, CRUD.1106.cs, CRUD.1592.cs, CRUD.481.cs, CRUD.388.cs).</summary>
    public static class DBTables
    {
        public const string BilledVehicleClass = "BilledVehicleClass";
        public const string Config = "Config";
        public const string CorporateGroup = "CorporateGroup";
        public const string LinkUsrToBankAcct = "LinkUsrToBankAcct";
        public const string PlateLicenseType = "PlateLicenseType";
        public const string ResourceType = "tbResourceType";
        public const string V_S999Customer = "V_S999Customer";
        public const string USR_Access = "USR_Access";
        public const string VehicleColor = "VehicleColor";
        public const string WsBraberexPmtRequest = "WsBraberexPmtRequest";
    }
}
