using System;

namespace ErpWeb.Services.Models
{
    /// <summary>The number of membership members, as read by DTO.LoanPurpose-MedicalInfo2.cs from spa_GetMembershipMemberCount.</summary>
    public class MembershipMemberCount
    {
        public int MembershipMemberCount2 { get; set; }
    }
}
