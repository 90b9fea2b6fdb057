using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static System.Net.WebRequestMethods;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
       
        /// <summary>
        /// =================COURSE ASSIGNMENT=================
        /// </summary>
        #if REPEAT // built in DTO.ClassAssignmentSubmittedAttachmentType-QuestionCategory.cs
        static async Task<List<CourseAssignmentDetails>> CourseAssignmentDetails(string TransType)
        {
            // Every loader in this class has the same two steps: await Utils.V with the
            // transaction type, then pass its result to the same-named overload. Keep that order
            // in new loaders.
            var Comm = await Utils.V(TransType);
            // The call yields a List, not a Task, so it binds to the synchronous same-named
            // overload that takes Comm's type, not back to this method. If Comm were a string, it
            // would bind to this method and fail to compile, because the result would be a Task.
            return CourseAssignmentDetails(Comm);
        }
        #endif

        /// <summary>
        /// These methods have no access modifier, so they are private and callable only from within
        /// the partial DTO class.
        /// </summary>
        #if REPEAT // built in DTO.ClassAssignmentSubmittedAttachmentType-QuestionCategory.cs
        static async Task<List<CourseAssignmentResult>> CourseAssignmentResult(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return CourseAssignmentResult(Comm);
        }
        static async Task<List<CourseAssignmentSubmitted>> CourseAssignmentSubmitted(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return CourseAssignmentSubmitted(Comm);
        }
        static async Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return CourseAssignmentSubmittedAttachment(Comm);
        }
        #endif

        #if REPEAT // built in DTO.ClassAssignmentSubmittedAttachmentType-QuestionCategory.cs
        static async Task<List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return CourseAssignmentSubmittedAttachmentType(Comm);
        }
        #endif
        /// <summary>
        /// =================QUESTION BANK=================
        /// </summary>
        #if REPEAT // built in DTO.ClassAssignmentSubmittedAttachmentType-QuestionCategory.cs
        static async Task<List<QuestionBank>> QuestionBank(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return QuestionBank(Comm);
        }
        static async Task<List<QuestionBankAttachment>> QuestionBankAttachment(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return QuestionBankAttachment(Comm);
        }
        #endif

        #if REPEAT // built in DTO.ClassAssignmentSubmittedAttachmentType-QuestionCategory.cs
        static async Task<List<QuestionBankAttachmentType>> QuestionBankAttachmentType(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return QuestionBankAttachmentType(Comm);
        }
        static async Task<List<QuestionCategory>> QuestionCategory(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return QuestionCategory(Comm);
        }
        #endif

        public static async Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return StudentAppraisalCriteria(Comm);
        }

        public static async Task<List<StudentAppraisalPeriod>> StudentAppraisalPeriod(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return StudentAppraisalPeriod(Comm);
        }

        public static async Task<List<StudentAssessment>> StudentAssessment(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return StudentAssessment(Comm);
        }

        /// <summary>
        /// The WsEco loaders follow the same pattern as the school loaders above.
        /// </summary>
        public static async Task<List<WsEcoApi>> WsEcoApi(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return WsEcoApi(Comm);
        }

        public static async Task<List<WsEcoGetBalance>> WsEcoGetBalance(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return WsEcoGetBalance(Comm);
        }

        public static async Task<List<WsEcoGetStatement>> WsEcoGetStatement(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return WsEcoGetStatement(Comm);
        }

        public static async Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans(string TransType)
        {
            var Comm = await Utils.V(TransType);
            return WsEcoGetStatementTrans(Comm);

        }

    }
}
