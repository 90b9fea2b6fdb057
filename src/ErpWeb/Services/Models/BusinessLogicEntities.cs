namespace ErpWeb.Services.Models
{
    /// <summary>An entity type (table EntityType) as BusinessLogic.WsZbCibUploadService-CacAffiliates.cs names an affiliate's type: by its Description.</summary>
    public class EntityType
    {
        public string Description { get; set; }
    }

    /// <summary>A company as BusinessLogic.WsZbCibUploadService-CacAffiliates.cs names an affiliate's company: by its CompanyName.</summary>
    public class Companies
    {
        public string CompanyName { get; set; }
    }

    /// <summary>An outlet counter's cash flows, which BusinessLogic.PayrollServicePaymentInstruction-AddressLocationAmenity.cs takes and sends no notice for.</summary>
    public class OutletCounterCashFlows
    {
    }

    /// <summary>
    /// A health insurance policy holder's intimation, as BusinessLogic.PayrollServicePaymentInstruction-AddressLocationAmenity.cs sends its notice: by its id and table. The
    /// table's name is a hidden string of the program, declared only so that its callers compile; it throws when read
    /// (as A.OTWB does).
    /// </summary>
    public class HealthInsurancePolicyHolderIntimation
    {
        public int EntryID { get; set; }
        public string _TableName { get { throw global::A.OTWB.Hidden(); } }
    }

    /// <summary>A form type as BusinessLogic.EmployeeAttendance-Formq.cs names a form's type: by its FormqTypeName.</summary>
    public class FormqType
    {
        public string FormqTypeName { get; set; }
    }
}
