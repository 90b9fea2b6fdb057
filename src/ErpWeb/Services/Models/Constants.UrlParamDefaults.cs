namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>The model id that the SysData procedure takes first: none (NULL) for the models that give none.</summary>
        public const string ModelID = "NULL";

        /// <summary>The URL parameter value of an empty SysRef.</summary>
        public const string DefaultSysRef = "";

        /// <summary>The URL parameter value of an empty AmenityName.</summary>
        public const string DefaultAmenityName = "";
    }
}
