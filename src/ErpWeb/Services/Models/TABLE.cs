namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names of the ERP's database objects: the schema and the data procedures of the tables.
    /// </summary>
    public static class TABLE
    {
        public static class ERP_SYS
        {
            /// <summary>The schema of the ERP's tables and procedures.</summary>
            public const string Name = "dbo";

            /// <summary>The data procedures, named after their tables.</summary>
            public static class SP
            {
                public const string ALL_tbEquipmentAttachmentType = "ALL_tbEquipmentAttachmentType";
                public const string ALL_tbHospitalDiagnosis = "ALL_tbHospitalDiagnosis";
            }
        }
    }
}
