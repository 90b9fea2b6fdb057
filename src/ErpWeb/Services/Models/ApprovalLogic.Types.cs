/*
 * Declares one concrete class per record type, each deriving from ApprovalLogic<T> with T set to
 * that record type and adding nothing but two constructors. The parameterless constructor
 * implicitly calls the base's parameterless constructor. The two-argument one hands the posted
 * record and its Utils.CrudAction straight to base(posted, action), so every behavior, field and
 * call order lives in ApprovalLogic<T>. No class is sealed, so any of them can itself be derived
 * from.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // The approval logic of each record type BusinessLogic.ContractAwardee-PhaseType.cs approves (see ApprovalLogic).
    public class BankChargesTypeLogic : ApprovalLogic<BankChargesType>
    {
        /// <summary>
        /// This compiles only while ApprovalLogic&lt;BankChargesType&gt; has an accessible
        /// parameterless constructor, since C# inserts a call to base() here. Removing that base
        /// constructor breaks every parameterless constructor in this file.
        /// </summary>
        public BankChargesTypeLogic() { }
        /// <summary>
        /// The arguments are passed through unchanged and in the same order. No null check or copy
        /// happens in this class, so whatever the base does with a null posted record applies here
        /// too.
        /// </summary>
        public BankChargesTypeLogic(BankChargesType posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class ContractAwardMilestoneLogic : ApprovalLogic<ContractAwardMilestone>
    {
        public ContractAwardMilestoneLogic() { }
        public ContractAwardMilestoneLogic(ContractAwardMilestone posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class ContractAwardRoleLogic : ApprovalLogic<ContractAwardRole>
    {
        public ContractAwardRoleLogic() { }
        public ContractAwardRoleLogic(ContractAwardRole posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class ContractAwardTypeLogic : ApprovalLogic<ContractAwardType>
    {
        public ContractAwardTypeLogic() { }
        public ContractAwardTypeLogic(ContractAwardType posted, Utils.CrudAction action) : base(posted, action) { }
    }
    /// <summary>
    /// ContractAwardeeApprovalLogic and ContractAwardeeLogic below both derive from
    /// ApprovalLogic&lt;ContractAwardee&gt; with identical constructors, so they behave the same
    /// but are different types. A check such as x is ContractAwardeeLogic is false for a
    /// ContractAwardeeApprovalLogic.
    /// </summary>
    public class ContractAwardeeApprovalLogic : ApprovalLogic<ContractAwardee>
    {
        public ContractAwardeeApprovalLogic() { }
        public ContractAwardeeApprovalLogic(ContractAwardee posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class ContractAwardeeLogic : ApprovalLogic<ContractAwardee>
    {
        public ContractAwardeeLogic() { }
        public ContractAwardeeLogic(ContractAwardee posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class EmployeeEquipmentLogic : ApprovalLogic<EmployeeEquipment>
    {
        public EmployeeEquipmentLogic() { }
        public EmployeeEquipmentLogic(EmployeeEquipment posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class JobAdvancePaymentLogic : ApprovalLogic<JobAdvancePayment>
    {
        public JobAdvancePaymentLogic() { }
        public JobAdvancePaymentLogic(JobAdvancePayment posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class JobBankChargesLogic : ApprovalLogic<JobBankCharges>
    {
        public JobBankChargesLogic() { }
        public JobBankChargesLogic(JobBankCharges posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class JobContractPaymentLogic : ApprovalLogic<JobContractPayment>
    {
        public JobContractPaymentLogic() { }
        public JobContractPaymentLogic(JobContractPayment posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class JobTaxLogic : ApprovalLogic<JobTax>
    {
        public JobTaxLogic() { }
        public JobTaxLogic(JobTax posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class MeetingParticipantLogic : ApprovalLogic<MeetingParticipant>
    {
        public MeetingParticipantLogic() { }
        public MeetingParticipantLogic(MeetingParticipant posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class MeetingResourceLogic : ApprovalLogic<MeetingResource>
    {
        public MeetingResourceLogic() { }
        public MeetingResourceLogic(MeetingResource posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class MeetingVehiclePassLogic : ApprovalLogic<MeetingVehiclePass>
    {
        public MeetingVehiclePassLogic() { }
        public MeetingVehiclePassLogic(MeetingVehiclePass posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class ProcessingChargeLogic : ApprovalLogic<ProcessingCharge>
    {
        public ProcessingChargeLogic() { }
        public ProcessingChargeLogic(ProcessingCharge posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class ResourceTypeLogic : ApprovalLogic<ResourceType>
    {
        public ResourceTypeLogic() { }
        public ResourceTypeLogic(ResourceType posted, Utils.CrudAction action) : base(posted, action) { }
    }
    /// <summary>
    /// The four WsFidelity classes and WsSynenexBalanceLogic follow the same pattern. Each type
    /// argument is its own record type, so any static members of ApprovalLogic&lt;T&gt; are
    /// separate per class.
    /// </summary>
    public class WsFidelityApiLogic : ApprovalLogic<WsFidelityApi>
    {
        public WsFidelityApiLogic() { }
        public WsFidelityApiLogic(WsFidelityApi posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class WsFidelityGetBalanceLogic : ApprovalLogic<WsFidelityGetBalance>
    {
        public WsFidelityGetBalanceLogic() { }
        public WsFidelityGetBalanceLogic(WsFidelityGetBalance posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class WsFidelityGetStatementLogic : ApprovalLogic<WsFidelityGetStatement>
    {
        public WsFidelityGetStatementLogic() { }
        public WsFidelityGetStatementLogic(WsFidelityGetStatement posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class WsFidelityGetStatementTransLogic : ApprovalLogic<WsFidelityGetStatementTrans>
    {
        public WsFidelityGetStatementTransLogic() { }
        public WsFidelityGetStatementTransLogic(WsFidelityGetStatementTrans posted, Utils.CrudAction action) : base(posted, action) { }
    }
    public class WsSynenexBalanceLogic : ApprovalLogic<WsSynenexBalance>
    {
        public WsSynenexBalanceLogic() { }
        /// <summary>
        /// Each class repeats the same two constructors because C# does not inherit constructors.
        /// Without the two-argument one here, new WsSynenexBalanceLogic(posted, action) would not
        /// compile.
        /// </summary>
        public WsSynenexBalanceLogic(WsSynenexBalance posted, Utils.CrudAction action) : base(posted, action) { }
    }
}
