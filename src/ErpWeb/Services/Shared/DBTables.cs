namespace ErpWeb.Services.Models
{
    /// <summary>Names of the database tables (CRUD.403.cs, CRUD.1238.cs, CRUDResourceType.cs).</summary>
    public static class DBTables
    {
        public const string BilledVehicleClass = "BilledVehicleClass";
        public const string Config = "Config";
        public const string LinkUsrToBankAcct = "LinkUsrToBankAcct";
        public const string ResourceType = "tbResourceType";
        public const string USR_Access = "USR_Access";
        public const string WsBraberexPmtRequest = "WsBraberexPmtRequest";
    }
}
