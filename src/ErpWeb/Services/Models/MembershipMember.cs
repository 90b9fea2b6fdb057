/*
 * A plain settable data holder for one membership member record, with no logic of its own. Links
 * and amounts that may be absent are nullable, so a missing value stays null instead of becoming
 * zero.
 */
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>A member of a membership, as read by DTO.LoanPurpose-MedicalInfo2.cs from spa_GetMembershipMember.</summary>
    public class MembershipMember
    {
        public int MembershipMemberID { get; set; }
        public int? LoanPurposeID { get; set; }
        public int? SavingsTypeID { get; set; }
        public int? MonthsInMembershipPeriodTypeID { get; set; }
        public int? CreditStatusTypeID { get; set; }
        public int? PaymentMethodTypeID { get; set; }
        public int? LoanRepaymentScheduleID { get; set; }
        public string CurrencyID { get; set; }
        public decimal? LoanAmount { get; set; }
        public decimal? LoanAmountOutstanding { get; set; }
        /// <summary>
        /// CreatedByPersID and TenantID are not nullable, so an unset value reads as 0 rather than
        /// null.
        /// </summary>
        public int CreatedByPersID { get; set; }
        public int TenantID { get; set; }
        public string RowVersion { get; set; }
        /// <summary>
        /// CreatedOn is not nullable and reads as DateTime.MinValue when unset, whereas
        /// LastModifiedOn stays null.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public int? LastModifiedByPersID { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedFromIP { get; set; }
        public string CreatedFromIP { get; set; }
        public int? InsertOrder { get; set; }
        public bool? Active { get; set; }
    }
}
