using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each loader below has one shape: await Utils.V with the caller's z, then pass the result
        /// to the same-named DTO overload that builds the typed list. z defaults to an empty string
        /// and is passed on unchanged.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment(string z = "")
        {
            // This stays null only until the overload's result replaces it. The method returns
            // exactly what that overload returns, including null.
            var s = default(List<EmployeeVerificationAttachment>);
            // Because this is awaited, an exception from Utils.V faults this method's task, and
            // the overload is never reached.
            var w = await Utils.V(z);
            // The result is stored in a List variable, so this call must bind to a synchronous
            // overload taking w's type, not back to this async method, which returns a Task. If
            // w's type stops matching an overload's parameter, this line no longer compiles.
            s = DTO.EmployeeVerificationAttachment(w);
            return s;
        }

        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType(string z = "")
        {
            var s = default(List<EmployeeVerificationAttachmentType>);
            var w = await Utils.V(z);
            s = DTO.EmployeeVerificationAttachmentType(w);
            return s;
        }

        public static async Task<List<VerificationMode>> VerificationMode(string z = "")
        {
            var s = default(List<VerificationMode>);
            var w = await Utils.V(z);
            s = DTO.VerificationMode(w);
            return s;
        }

        public static async Task<List<PayRollProcessProcessing>> PayRollProcessProcessing(string z = "")
        {
            var s = default(List<PayRollProcessProcessing>);
            var w = await Utils.V(z);
            s = DTO.PayRollProcessProcessing(w);
            return s;
        }

        public static async Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string z = "")
        {
            var s = default(List<PayRollProcessProcessingAction>);
            var w = await Utils.V(z);
            s = DTO.PayRollProcessProcessingAction(w);
            return s;
        }

        public static async Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingException(string z = "")
        {
            var s = default(List<PayRollProcessProcessingException>);
            var w = await Utils.V(z);
            s = DTO.PayRollProcessProcessingException(w);
            return s;
        }

        public static async Task<List<BankAccountGroup>> BankAccountGroup(string z = "")
        {
            var s = default(List<BankAccountGroup>);
            var w = await Utils.V(z);
            s = DTO.BankAccountGroup(w);
            return s;
        }

        public static async Task<List<CustomerBankAccountGroup>> CustomerBankAccountGroup(string z = "")
        {
            var s = default(List<CustomerBankAccountGroup>);
            var w = await Utils.V(z);
            s = DTO.CustomerBankAccountGroup(w);
            return s;
        }

        public static async Task<List<AutoSweepSetup>> AutoSweepSetup(string z = "")
        {
            var s = default(List<AutoSweepSetup>);
            var w = await Utils.V(z);
            s = DTO.AutoSweepSetup(w);
            return s;
        }

        public static async Task<List<PaymentGatewayRedirect>> PaymentGatewayRedirect(string z = "")
        {
            var s = default(List<PaymentGatewayRedirect>);
            var w = await Utils.V(z);
            s = DTO.PaymentGatewayRedirect(w);
            return s;
        }

        public static async Task<List<OwnershipTitleType>> OwnershipTitleType(string z = "")
        {
            var s = default(List<OwnershipTitleType>);
            var w = await Utils.V(z);
            s = DTO.OwnershipTitleType(w);
            return s;
        }

        public static async Task<List<TitleDocValidationAppn>> TitleDocValidationAppn(string z = "")
        {
            var s = default(List<TitleDocValidationAppn>);
            var w = await Utils.V(z);
            s = DTO.TitleDocValidationAppn(w);
            return s;
        }

        public static async Task<List<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachment(string z = "")
        {
            var s = default(List<TitleDocValidationAppnAttachment>);
            var w = await Utils.V(z);
            s = DTO.TitleDocValidationAppnAttachment(w);
            return s;
        }

        public static async Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType(string z = "")
        {
            var s = default(List<TitleDocValidationAppnAttachmentType>);
            var w = await Utils.V(z);
            s = DTO.TitleDocValidationAppnAttachmentType(w);
            return s;
        }

        public static async Task<List<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessing(string z = "")
        {
            var s = default(List<TitleDocValidationAppnProcessing>);
            var w = await Utils.V(z);
            s = DTO.TitleDocValidationAppnProcessing(w);
            return s;
        }

        #if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
        public static async Task<List<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingAction(string z = "")
        {
            var s = default(List<TitleDocValidationAppnProcessingAction>);
            var w = await Utils.V(z);
            s = DTO.TitleDocValidationAppnProcessingAction(w);
            return s;
        }
        #endif
    }
}
