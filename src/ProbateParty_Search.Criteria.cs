using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateParty_Search
    {
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ProbateFK")]
        public int? ProbateFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PartyFK")]
        public int? PartyFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ProbateRoleFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateRoleFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "RelationshipToDeceased")]
        public int? RelationshipToDeceased_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "BondAmount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? BondAmount_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ProbateFK")]
        public int? ProbateFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "PartyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PartyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PartyFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ProbateRoleFK")]
        [GenericCompare(CompareToPropertyName = "ProbateRoleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateRoleFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "RelationshipToDeceased_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "RelationshipToDeceased")]
        public int? RelationshipToDeceased_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BondAmount")]
        [GenericCompare(CompareToPropertyName = "BondAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? BondAmount_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }

        public string SysDataSP { private get; set; } = "spGetProbateParty";

        #if REPEAT // built in ProbateParty_Search.cs
        public string Search()
        {
            return "select * " +
                "from dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "') where 1=1" +
                    (EntryID_1.HasValue ? " and EntryID>=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2.HasValue ? " and EntryID<=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (ProbateFK_1.HasValue ? " and ProbateFK>=" + Utils.valNull(ProbateFK_1.ToString(), true) : "") +
                    (ProbateFK_2.HasValue ? " and ProbateFK<=" + Utils.valNull(ProbateFK_2.ToString(), true) : "") +
                    (PartyFK_1.HasValue ? " and PartyFK>=" + Utils.valNull(PartyFK_1.ToString(), true) : "") +
                    (PartyFK_2.HasValue ? " and PartyFK<=" + Utils.valNull(PartyFK_2.ToString(), true) : "") +
                    (ProbateRoleFK_1.HasValue ? " and ProbateRoleFK>=" + Utils.valNull(ProbateRoleFK_1.ToString(), true) : "") +
                    (ProbateRoleFK_2.HasValue ? " and ProbateRoleFK<=" + Utils.valNull(ProbateRoleFK_2.ToString(), true) : "") +
                    (RelationshipToDeceased_1.HasValue ? " and RelationshipToDeceased>=" + Utils.valNull(RelationshipToDeceased_1.ToString(), true) : "") +
                    (RelationshipToDeceased_2.HasValue ? " and RelationshipToDeceased<=" + Utils.valNull(RelationshipToDeceased_2.ToString(), true) : "") +
                    (BondAmount_1.HasValue ? " and BondAmount>=" + Utils.valNull(BondAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                    (BondAmount_2.HasValue ? " and BondAmount<=" + Utils.valNull(BondAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                    (BillDetailsFK_1.HasValue ? " and BillDetailsFK>=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
                    (BillDetailsFK_2.HasValue ? " and BillDetailsFK<=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
        }
        #endif
    }
}
