using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Checks on key values that may be GUIDs.
    /// </summary>
    public static class ShortGuid
    {
        /// <summary>
        /// Whether the text is a GUID.
        /// </summary>
        public static bool isGuid(string value)
        {
            return Guid.TryParse(value, out _);
        }
    }
}
