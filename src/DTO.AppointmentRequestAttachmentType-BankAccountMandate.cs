/*
 * Supplies static async lookups on the partial DTO class, one per entity type, each wrapped in its
 * own region and following the same two steps. Each method awaits Utils.V with the caller's string
 * q to obtain a SqlDataReader. It then hands that reader to the same-named singular method, whose
 * typed list becomes the task's result. No method inspects q or the reader itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region AppointmentRequestAttachmentTypes 
        /// <summary>
        /// The await must finish before mapping, because the AppointmentRequestAttachmentType
        /// overload takes a SqlDataReader, not a task; q is forwarded unchanged, so an empty or
        /// null q reaches Utils.V as is.
        /// </summary>
        public static async Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentTypes(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            // The list is returned exactly as the overload builds it, with no filtering, sorting
            // or null check added here.
            return AppointmentRequestAttachmentType(reader);
        }
        #endregion

        #region AppointmentTypes 
        public static async Task<List<AppointmentType>> AppointmentTypes(string q)
        {
            // Any exception from Utils.V or from the mapping call propagates to the awaiting
            // caller, since nothing in these methods catches it.
            SqlDataReader reader = await Utils.V(q);
            return AppointmentType(reader);
        }
        #endregion

        #region Appraisals 
        public static async Task<List<Appraisal>> Appraisals(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return Appraisal(reader);
        }
        #endregion

        #region AppraisalCriterias 
        public static async Task<List<AppraisalCriteria>> AppraisalCriterias(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return AppraisalCriteria(reader);
        }
        #endregion

        #region AppraisalDetailsList 
        public static async Task<List<AppraisalDetails>> AppraisalDetailsList(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return AppraisalDetails(reader);
        }
        #endregion

        #region AppraisalNotesList 
        public static async Task<List<AppraisalNotes>> AppraisalNotesList(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return AppraisalNotes(reader);
        }
        #endregion

        #region AppraisalPeriods 
        public static async Task<List<AppraisalPeriod>> AppraisalPeriods(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return AppraisalPeriod(reader);
        }
        #endregion

        #region ApprovalTypes 
        /// <summary>
        /// No row count is checked here; when the reader has no rows, the caller gets whatever the
        /// ApprovalType overload returns for that case.
        /// </summary>
        public static async Task<List<ApprovalType>> ApprovalTypes(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return ApprovalType(reader);
        }
        #endregion

        #region Approvalss 
        public static async Task<List<Approvals>> Approvalss(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return Approvals(reader);
        }
        #endregion

        #region AssetTypes 
        public static async Task<List<AssetType>> AssetTypes(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return AssetType(reader);
        }
        #endregion

        #region AuditTypes 
        public static async Task<List<AuditType>> AuditTypes(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return AuditType(reader);
        }
        #endregion

        #region BalanceChecks 
        /// <summary>
        /// These methods are static and touch no fields, so concurrent calls share no state through
        /// them.
        /// </summary>
        public static async Task<List<BalanceCheck>> BalanceChecks(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return BalanceCheck(reader);
        }
        #endregion

        #region Banks 
        public static async Task<List<Bank>> Banks(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return Bank(reader);
        }
        #endregion

        #region BankAccounts 
        public static async Task<List<BankAccount>> BankAccounts(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return BankAccount(reader);
        }
        #endregion

        #region BankAccountBalances 
        public static async Task<List<BankAccountBalance>> BankAccountBalances(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return BankAccountBalance(reader);
        }
        #endregion
        #region BankAccountMandates 
        /// <summary>
        /// Same two steps as the methods above: the reader from Utils.V feeds
        /// BankAccountMandate(reader), and that list completes the task.
        /// </summary>
        public static async Task<List<BankAccountMandate>> BankAccountMandates(string q)
        {
            SqlDataReader reader = await Utils.V(q);
            return BankAccountMandate(reader);
        }
        #endregion
    }
}
