namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>The config row of a user, followed by the user's id (ErpWeb.Services.Models_CRUD.cs; the same lookup is written out in CRUD.GLTrans.cs).</summary>
        public const string Config_byUserFK = "SELECT * FROM [CONFIG] WHERE [CONFIGID] = ";
    }
}
