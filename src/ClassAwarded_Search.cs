using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// ClassAwarded_Search Structure
    /// </summary>
    public partial class ClassAwarded_Search
    {
        /// <summary>
        /// EntryID_1
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public int? EntryID_1 { get; set; }
        #endif

        /// <summary>
        /// ClassAwardedName_1
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string ClassAwardedName_1 { get; set; }
        #endif

        /// <summary>
        /// AlternativeName_1
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string AlternativeName_1 { get; set; }
        #endif

        /// <summary>
        /// EntryID_2
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public int? EntryID_2 { get; set; }
        #endif

        /// <summary>
        /// ClassAwardedName_2
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string ClassAwardedName_2 { get; set; }
        #endif

        /// <summary>
        /// AlternativeName_2
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string AlternativeName_2 { get; set; }
        #endif

        /// <summary>
        /// Name of the data service
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        private string SysDataSP = "SysDataSet";
        #endif

        /// <summary>
        /// Search
        /// </summary>
        #if REPEAT // built in ClassAwarded.Mapped.cs
        public string Search()
        {
            // A null criterion adds no parameter, so a search object with nothing set sends only
            // User and SessionID. Numeric values go through valNull with true and text values with
            // false, and each parameter must keep its flag. An empty but non-null string is still
            // sent.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
        + (ClassAwardedName_1 == null ? "" : "&ClassAwardedName_1=" + System.Uri.EscapeDataString(Utils.valNull(ClassAwardedName_1, false)))
        + (AlternativeName_1 == null ? "" : "&AlternativeName_1=" + System.Uri.EscapeDataString(Utils.valNull(AlternativeName_1, false)))
        + (ClassAwardedName_2 == null ? "" : "&ClassAwardedName_2=" + System.Uri.EscapeDataString(Utils.valNull(ClassAwardedName_2, false)))
        + (AlternativeName_2 == null ? "" : "&AlternativeName_2=" + System.Uri.EscapeDataString(Utils.valNull(AlternativeName_2, false)))
                ;
        }
        #endif

    }
}
