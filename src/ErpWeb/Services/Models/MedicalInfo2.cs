using System;

namespace ErpWeb.Services.Models
{
    /// <summary>The marital columns of a person's medical information, as read by DTO.LoanPurpose-MedicalInfo2.cs from spa_GetMedicalInfoCookies.</summary>
    public class MedicalInfo2
    {
        public int MaritalProfileID { get; set; }
        public int? PersonTitleTypeID { get; set; }
        public int? GenderTypeId { get; set; }
        public int? MaritalStatusTypeID { get; set; }
    }
}
