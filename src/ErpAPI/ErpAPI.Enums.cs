namespace ErpAPI
{
    /// <summary>Values of the configuration rows (CRUD.HospitalDiagnosis-EquipmentAttachmentType.cs).</summary>
    public static class Enums
    {
        /// <summary>The role of a configuration row; its name is stored in the Name column.</summary>
        public enum config_role
        {
            owner_only
        }
    }
}
