using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class SqlChangeDeleteDetails_Search 
    {
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "SqlChangeDeleteFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SqlChangeDeleteFK_1 { get; set; }
        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectsFK_1 { get; set; }
        [Display(Name = "Eid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Eid_1 { get; set; }
        [Display(Name = "FromCentral")]
        public bool? FromCentral_1 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        [Display(Name = "ExecutedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExecutedBy_1 { get; set; }
        [Display(Name = "ExecutionResult")]
        [MaxLength(4000)]
        public string ExecutionResult_1 { get; set; }
        [Display(Name = "ArchiveSql")]
        public string ArchiveSql_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "SqlChangeDeleteFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SqlChangeDeleteFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? SqlChangeDeleteFK_2 { get; set; }
        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ObjectsFK_2 { get; set; }
        [Display(Name = "Eid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Eid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Eid_2 { get; set; }
        [Display(Name = "FromCentral")]
        public bool? FromCentral_2 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }
        [Display(Name = "ExecutedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExecutedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExecutedBy_2 { get; set; }
        [Display(Name = "ExecutionResult")]
        [MaxLength(4000)]
        public string ExecutionResult_2 { get; set; }
        [Display(Name = "ArchiveSql")]
        public string ArchiveSql_2 { get; set; }

        #if REPEAT // built in SqlChangeDeleteDetails.cs
        string _SysDataSP = "business_Settings_Sql.Change_SqlChangeDeleteDetails_Select";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        private static string QuoteProcedureName(string name)
        {
            var parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.Length > 1 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2);
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        #if REPEAT // built in SqlChangeDeleteDetails.cs
        public string Search()
        {
            return @" exec  "+ QuoteProcedureName(SysDataSP)
                + "   @ActorEID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString()))
                + (EntryID_2 == null ? "" : ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString()))
                + (SqlChangeDeleteFK_1 == null ? "" : ", @SqlChangeDeleteFK_1 =" + Utils.valNull(SqlChangeDeleteFK_1.ToString()))
                + (SqlChangeDeleteFK_2 == null ? "" : ", @SqlChangeDeleteFK_2 =" + Utils.valNull(SqlChangeDeleteFK_2.ToString()))
                + (ObjectsFK_1 == null ? "" : ", @ObjectsFK_1 =" + Utils.valNull(ObjectsFK_1.ToString()))
                + (ObjectsFK_2 == null ? "" : ", @ObjectsFK_2 =" + Utils.valNull(ObjectsFK_2.ToString()))
                + (Eid_1 == null ? "" : ", @Eid_1 =" + Utils.valNull(Eid_1.ToString()))
                + (Eid_2 == null ? "" : ", @Eid_2 =" + Utils.valNull(Eid_2.ToString()))
                + (FromCentral_1 == null ? "" : ", @FromCentral_1 =" + Utils.valNull(FromCentral_1.ToString()))
                + (ParentFK_1 == null ? "" : ", @ParentFK_1 =" + Utils.valNull(ParentFK_1.ToString()))
                + (ParentFK_2 == null ? "" : ", @ParentFK_2 =" + Utils.valNull(ParentFK_2.ToString()))
                + (ExecutedBy_1 == null ? "" : ", @ExecutedBy_1 =" + Utils.valNull(ExecutedBy_1.ToString()))
                + (ExecutedBy_2 == null ? "" : ", @ExecutedBy_2 =" + Utils.valNull(ExecutedBy_2.ToString()))
                ;
        }
        #endif
    }
}
