using System;
using System.Linq;
using System.Data.Entity;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using System.Data.Entity.Migrations;
using ErpWeb.Services.MyCode;
using System.Net.Mail;
using System.Linq.Expressions;
using System.Data.Entity.Validation;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        
		/// <summary>
		/// Nothing is checked here, so every record and every action reaches the save exactly as
		/// posted.
		/// </summary>
		public static async Task ValidateBeforePost(BackupContact cc, CrudAction action)
        {
        }

        /// <summary>
        /// After a save made from a popup, this reloads the record by its id and pushes selected
        /// columns to the user. Every NotifyAfterPost below follows the same steps, and each early
        /// return ends the hook quietly without raising an error.
        /// </summary>
        public static async Task NotifyAfterPost(BackupContact cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			// Only popup saves push values back. A save made from a full page returns here, before
			// any database read.
			if (!isPopup) { return; }
			// The record is looked up again rather than reading from cc, so the pushed values are
			// the ones the query returns after the save, not the ones that were posted. MySearch
			// with FirstOrDefault gives null when no row matches the id.
			var backup = BackupContact.GetBackupContacts().MySearch(cc.BackupContactId).FirstOrDefault();
			// With no matching row there is nothing to push, so the popup keeps whatever it
			// already shows.
			if (backup == null) { return; }
			// GetEntity can also come back null, and that case is treated the same as a missing
			// row.
			var item = backup.GetEntity(true);
			if (item == null) { return; }
			// The user comes from the posted record, not from the reloaded one, so the push goes
			// to whoever made this save.
			var AppUser = cc.ToAppUser();
			// Column names are plain strings. Renaming a property will not cause a compile error
			// here, so each name has to be updated by hand to keep it matching the property.
			await BackupContact.NotifyColumn("IsActive", item, null, null, AppUser);
        }
		
		/// <summary>
		/// As with the other ValidateBeforePost hooks, this accepts every CallType as posted.
		/// </summary>
		public static async Task ValidateBeforePost(CallType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CallType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The CallType is reloaded by CallTypeId, and only Name is pushed after the checks
			// below.
			var callType = CallType.GetCallTypes().MySearch(cc.CallTypeId).FirstOrDefault();
			if (callType == null) { return; }
			var item = callType.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await CallType.NotifyColumn("Name", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(Cadre cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Cadre cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The Cadre is reloaded by CadreId. Only FirstName is pushed, so any other change to a
			// Cadre does not reach the popup.
			var cadre = Cadre.GetCadres().MySearch(cc.CadreId).FirstOrDefault();
			if (cadre == null) { return; }
			var item = cadre.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await Cadre.NotifyColumn("FirstName", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(ClassAssignment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ClassAssignment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The ClassAssignment is reloaded by ClassAssignmentId before its four columns are
			// pushed.
			var classAssignment = ClassAssignment.GetClassAssignments().MySearch(cc.ClassAssignmentId).FirstOrDefault();
			if (classAssignment == null) { return; }
			var item = classAssignment.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			// Each NotifyColumn is awaited before the next one starts, so the columns go out in
			// the order listed. If one call throws, the columns after it are not sent and the
			// exception leaves this hook.
			await ClassAssignment.NotifyColumn("Title", item, null, null, AppUser);
			await ClassAssignment.NotifyColumn("UrlPath", item, null, null, AppUser);
			await ClassAssignment.NotifyColumn("IsSuspended", item, null, null, AppUser);
			await ClassAssignment.NotifyColumn("StatusId", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(ClassAssignmentDetails cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ClassAssignmentDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by ClassAssignmentDetailsId. SortOrder is pushed together
			// with the text fields so the popup can show the stored order.
			var classAssignmentDetails = ClassAssignmentDetails.GetClassAssignmentDetails().MySearch(cc.ClassAssignmentDetailsId).FirstOrDefault();
			if (classAssignmentDetails == null) { return; }
			var item = classAssignmentDetails.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await ClassAssignmentDetails.NotifyColumn("Title", item, null, null, AppUser);
			await ClassAssignmentDetails.NotifyColumn("Subheading", item, null, null, AppUser);
			await ClassAssignmentDetails.NotifyColumn("ContentText", item, null, null, AppUser);
			await ClassAssignmentDetails.NotifyColumn("SortOrder", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(ClassAssignmentResult cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ClassAssignmentResult cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by ClassAssignmentResultId. Score, StudentId and
			// OtherInformation are pushed in that order.
			var classAssignmentResult = ClassAssignmentResult.GetClassAssignmentResults().MySearch(cc.ClassAssignmentResultId).FirstOrDefault();
			if (classAssignmentResult == null) { return; }
			var item = classAssignmentResult.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await ClassAssignmentResult.NotifyColumn("Score", item, null, null, AppUser);
			await ClassAssignmentResult.NotifyColumn("StudentId", item, null, null, AppUser);
			await ClassAssignmentResult.NotifyColumn("OtherInformation", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(ClassAssignmentSubmitted cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.ClassAssignmentResult-ClassAssignmentSubmittedAttachmentType.cs
        public static async Task NotifyAfterPost(ClassAssignmentSubmitted cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by ClassAssignmentSubmittedId. This hook pushes seven
			// columns, more than any other hook here, and a failure partway leaves the rest
			// unsent.
			var classAssignmentSubmitted = ClassAssignmentSubmitted.GetClassAssignmentSubmitteds().MySearch(cc.ClassAssignmentSubmittedId).FirstOrDefault();
			if (classAssignmentSubmitted == null) { return; }
			var item = classAssignmentSubmitted.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			// This list decides which fields the popup receives for this record. A field left off
			// the list is not pushed after a popup save, even when the save changed it.
			await ClassAssignmentSubmitted.NotifyColumn("StudentAuthKey", item, null, null, AppUser);
			await ClassAssignmentSubmitted.NotifyColumn("StudentOldInstitutionAuthKey", item, null, null, AppUser);
			await ClassAssignmentSubmitted.NotifyColumn("TimeStart", item, null, null, AppUser);
			await ClassAssignmentSubmitted.NotifyColumn("TimeEnd", item, null, null, AppUser);
			await ClassAssignmentSubmitted.NotifyColumn("Comment", item, null, null, AppUser);
			await ClassAssignmentSubmitted.NotifyColumn("Score", item, null, null, AppUser);
			await ClassAssignmentSubmitted.NotifyColumn("ScoreText", item, null, null, AppUser);
        }
        #endif
		
		public static async Task ValidateBeforePost(ClassAssignmentSubmittedAttachment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ClassAssignmentSubmittedAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by ClassAssignmentSubmittedAttachmentId, and only Heading and
			// Description are pushed.
			var classAssignmentSubmittedAttachment = ClassAssignmentSubmittedAttachment.GetClassAssignmentSubmittedAttachments().MySearch(cc.ClassAssignmentSubmittedAttachmentId).FirstOrDefault();
			if (classAssignmentSubmittedAttachment == null) { return; }
			var item = classAssignmentSubmittedAttachment.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await ClassAssignmentSubmittedAttachment.NotifyColumn("Heading", item, null, null, AppUser);
			await ClassAssignmentSubmittedAttachment.NotifyColumn("Description", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(ClassAssignmentSubmittedAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ClassAssignmentSubmittedAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The attachment type is reloaded by its id. IsActive is pushed last, after Name,
			// Description, UrlPath and SortOrder.
			var classAssignmentSubmittedAttachmentType = ClassAssignmentSubmittedAttachmentType.GetClassAssignmentSubmittedAttachmentTypes().MySearch(cc.ClassAssignmentSubmittedAttachmentTypeId).FirstOrDefault();
			if (classAssignmentSubmittedAttachmentType == null) { return; }
			var item = classAssignmentSubmittedAttachmentType.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await ClassAssignmentSubmittedAttachmentType.NotifyColumn("Name", item, null, null, AppUser);
			await ClassAssignmentSubmittedAttachmentType.NotifyColumn("Description", item, null, null, AppUser);
			await ClassAssignmentSubmittedAttachmentType.NotifyColumn("UrlPath", item, null, null, AppUser);
			await ClassAssignmentSubmittedAttachmentType.NotifyColumn("SortOrder", item, null, null, AppUser);
			await ClassAssignmentSubmittedAttachmentType.NotifyColumn("IsActive", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(CourseAssignment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CourseAssignment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The CourseAssignment is reloaded by CourseAssignmentId. ReferenceNo is pushed here,
			// while the ClassAssignment hook pushes UrlPath instead.
			var courseAssignment = CourseAssignment.GetCourseAssignments().MySearch(cc.CourseAssignmentId).FirstOrDefault();
			if (courseAssignment == null) { return; }
			var item = courseAssignment.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await CourseAssignment.NotifyColumn("Title", item, null, null, AppUser);
			await CourseAssignment.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await CourseAssignment.NotifyColumn("IsSuspended", item, null, null, AppUser);
			await CourseAssignment.NotifyColumn("StatusId", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(CourseAssignmentDetails cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CourseAssignmentDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by CourseAssignmentDetailsId, and ReferenceNo is pushed
			// first.
			var courseAssignmentDetails = CourseAssignmentDetails.GetCourseAssignmentDetails().MySearch(cc.CourseAssignmentDetailsId).FirstOrDefault();
			if (courseAssignmentDetails == null) { return; }
			var item = courseAssignmentDetails.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await CourseAssignmentDetails.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await CourseAssignmentDetails.NotifyColumn("Title", item, null, null, AppUser);
			await CourseAssignmentDetails.NotifyColumn("Subheading", item, null, null, AppUser);
			await CourseAssignmentDetails.NotifyColumn("ContentText", item, null, null, AppUser);
			await CourseAssignmentDetails.NotifyColumn("SortOrder", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(CourseAssignmentResult cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CourseAssignmentResult cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by CourseAssignmentResultId. Only Score and StudentId are
			// pushed.
			var courseAssignmentResult = CourseAssignmentResult.GetCourseAssignmentResults().MySearch(cc.CourseAssignmentResultId).FirstOrDefault();
			if (courseAssignmentResult == null) { return; }
			var item = courseAssignmentResult.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await CourseAssignmentResult.NotifyColumn("Score", item, null, null, AppUser);
			await CourseAssignmentResult.NotifyColumn("StudentId", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(CourseAssignmentSubmitted cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.CourseAssignmentSubmitted.cs
        public static async Task NotifyAfterPost(CourseAssignmentSubmitted cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			var courseAssignmentSubmitted = CourseAssignmentSubmitted.GetCourseAssignmentSubmitteds().MySearch(cc.CourseAssignmentSubmittedId).FirstOrDefault();
			if (courseAssignmentSubmitted == null) { return; }
			var item = courseAssignmentSubmitted.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			// This list is kept separately from the ClassAssignmentSubmitted one and does not push
			// Comment. A change made to one list is not carried over to the other.
			await CourseAssignmentSubmitted.NotifyColumn("StudentAuthKey", item, null, null, AppUser);
			await CourseAssignmentSubmitted.NotifyColumn("StudentOldInstitutionAuthKey", item, null, null, AppUser);
			await CourseAssignmentSubmitted.NotifyColumn("TimeStart", item, null, null, AppUser);
			await CourseAssignmentSubmitted.NotifyColumn("TimeEnd", item, null, null, AppUser);
            await CourseAssignmentSubmitted.NotifyColumn("Score", item, null, null, AppUser);
            await CourseAssignmentSubmitted.NotifyColumn("ScoreText", item, null, null, AppUser);
        }
        #endif
		
		public static async Task ValidateBeforePost(CourseAssignmentSubmittedAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.CourseAssignmentSubmittedAttachment.cs
        public static async Task NotifyAfterPost(CourseAssignmentSubmittedAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by CourseAssignmentSubmittedAttachmentId, and ReferenceNo is
			// pushed ahead of Heading and Description.
			var courseAssignmentSubmittedAttachment = CourseAssignmentSubmittedAttachment.GetCourseAssignmentSubmittedAttachments().MySearch(cc.CourseAssignmentSubmittedAttachmentId).FirstOrDefault();
			if (courseAssignmentSubmittedAttachment == null) { return; }
			var item = courseAssignmentSubmittedAttachment.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await CourseAssignmentSubmittedAttachment.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await CourseAssignmentSubmittedAttachment.NotifyColumn("Heading", item, null, null, AppUser);
			await CourseAssignmentSubmittedAttachment.NotifyColumn("Description", item, null, null, AppUser);
        }
        #endif
		
		public static async Task ValidateBeforePost(CourseAssignmentSubmittedAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.CourseAssignmentSubmittedAttachmentType.cs
        public static async Task NotifyAfterPost(CourseAssignmentSubmittedAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The attachment type is reloaded by its id and pushes the same five columns, in the
			// same order, as the class and question bank attachment types.
			var courseAssignmentSubmittedAttachmentType = CourseAssignmentSubmittedAttachmentType.GetCourseAssignmentSubmittedAttachmentTypes().MySearch(cc.CourseAssignmentSubmittedAttachmentTypeId).FirstOrDefault();
			if (courseAssignmentSubmittedAttachmentType == null) { return; }
			var item = courseAssignmentSubmittedAttachmentType.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await CourseAssignmentSubmittedAttachmentType.NotifyColumn("Name", item, null, null, AppUser);
			await CourseAssignmentSubmittedAttachmentType.NotifyColumn("Description", item, null, null, AppUser);
			await CourseAssignmentSubmittedAttachmentType.NotifyColumn("UrlPath", item, null, null, AppUser);
			await CourseAssignmentSubmittedAttachmentType.NotifyColumn("SortOrder", item, null, null, AppUser);
			await CourseAssignmentSubmittedAttachmentType.NotifyColumn("IsActive", item, null, null, AppUser);
        }
        #endif
		
		public static async Task ValidateBeforePost(QuestionBank cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.QuestionBank-StudentAppraisalCriteria.cs
        public static async Task NotifyAfterPost(QuestionBank cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The QuestionBank is reloaded by QuestionBankId, and five columns are pushed, ending
			// with StatusId.
			var questionBank = QuestionBank.GetQuestionBanks().MySearch(cc.QuestionBankId).FirstOrDefault();
			if (questionBank == null) { return; }
			var item = questionBank.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await QuestionBank.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await QuestionBank.NotifyColumn("Title", item, null, null, AppUser);
			await QuestionBank.NotifyColumn("UrlPath", item, null, null, AppUser);
			await QuestionBank.NotifyColumn("IsSuspended", item, null, null, AppUser);
			await QuestionBank.NotifyColumn("StatusId", item, null, null, AppUser);
        }
        #endif
		
		public static async Task ValidateBeforePost(QuestionBankAttachment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(QuestionBankAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by QuestionBankAttachmentId. ReferenceNo, Heading and
			// Description are pushed.
			var questionBankAttachment = QuestionBankAttachment.GetQuestionBankAttachments().MySearch(cc.QuestionBankAttachmentId).FirstOrDefault();
			if (questionBankAttachment == null) { return; }
			var item = questionBankAttachment.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await QuestionBankAttachment.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await QuestionBankAttachment.NotifyColumn("Heading", item, null, null, AppUser);
			await QuestionBankAttachment.NotifyColumn("Description", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(QuestionBankAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(QuestionBankAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded by QuestionBankAttachmentTypeId, and five columns are pushed,
			// ending with IsActive.
			var questionBankAttachmentType = QuestionBankAttachmentType.GetQuestionBankAttachmentTypes().MySearch(cc.QuestionBankAttachmentTypeId).FirstOrDefault();
			if (questionBankAttachmentType == null) { return; }
			var item = questionBankAttachmentType.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await QuestionBankAttachmentType.NotifyColumn("Name", item, null, null, AppUser);
			await QuestionBankAttachmentType.NotifyColumn("Description", item, null, null, AppUser);
			await QuestionBankAttachmentType.NotifyColumn("UrlPath", item, null, null, AppUser);
			await QuestionBankAttachmentType.NotifyColumn("SortOrder", item, null, null, AppUser);
			await QuestionBankAttachmentType.NotifyColumn("IsActive", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(QuestionCategory cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(QuestionCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The category is reloaded through GetQuestionCategorys by QuestionCategoryId. Four
			// columns are pushed, ending with IsActive.
			var questionCategory = QuestionCategory.GetQuestionCategorys().MySearch(cc.QuestionCategoryId).FirstOrDefault();
			if (questionCategory == null) { return; }
			var item = questionCategory.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await QuestionCategory.NotifyColumn("Heading", item, null, null, AppUser);
			await QuestionCategory.NotifyColumn("Description", item, null, null, AppUser);
			await QuestionCategory.NotifyColumn("SortOrder", item, null, null, AppUser);
			await QuestionCategory.NotifyColumn("IsActive", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(StudentAppraisalCriteria cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(StudentAppraisalCriteria cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The record is reloaded through GetStudentAppraisalCriterias by
			// StudentAppraisalCriteriaId. Only ReferenceNo and Criteria are pushed.
			var studentAppraisalCriteria = StudentAppraisalCriteria.GetStudentAppraisalCriterias().MySearch(cc.StudentAppraisalCriteriaId).FirstOrDefault();
			if (studentAppraisalCriteria == null) { return; }
			var item = studentAppraisalCriteria.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await StudentAppraisalCriteria.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await StudentAppraisalCriteria.NotifyColumn("Criteria", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(StudentAppraisalPeriod cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(StudentAppraisalPeriod cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The period is reloaded by StudentAppraisalPeriodId. IsSuspended and StatusId are
			// pushed after the title fields.
			var studentAppraisalPeriod = StudentAppraisalPeriod.GetStudentAppraisalPeriods().MySearch(cc.StudentAppraisalPeriodId).FirstOrDefault();
			if (studentAppraisalPeriod == null) { return; }
			var item = studentAppraisalPeriod.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await StudentAppraisalPeriod.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await StudentAppraisalPeriod.NotifyColumn("Title", item, null, null, AppUser);
			await StudentAppraisalPeriod.NotifyColumn("IsSuspended", item, null, null, AppUser);
			await StudentAppraisalPeriod.NotifyColumn("StatusId", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(StudentAssessment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(StudentAssessment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			// The assessment is reloaded by StudentAssessmentId. AuthKey and OldInstitutionAuthKey
			// are pushed along with the time and comment fields.
			var studentAssessment = StudentAssessment.GetStudentAssessments().MySearch(cc.StudentAssessmentId).FirstOrDefault();
			if (studentAssessment == null) { return; }
			var item = studentAssessment.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
			await StudentAssessment.NotifyColumn("ReferenceNo", item, null, null, AppUser);
			await StudentAssessment.NotifyColumn("AuthKey", item, null, null, AppUser);
			await StudentAssessment.NotifyColumn("OldInstitutionAuthKey", item, null, null, AppUser);
			await StudentAssessment.NotifyColumn("TimeStart", item, null, null, AppUser);
			await StudentAssessment.NotifyColumn("TimeEnd", item, null, null, AppUser);
			await StudentAssessment.NotifyColumn("Comment", item, null, null, AppUser);
        }
		
		public static async Task ValidateBeforePost(WsBraberexApi cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsBraberexApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
			if (!isPopup) { return; }
			var wsBraberexApi = WsBraberexApi.GetWsBraberexApis().MySearch(cc.WsBraberexApiId).FirstOrDefault();
			if (wsBraberexApi == null) { return; }
			var item = wsBraberexApi.GetEntity(true);
			if (item == null) { return; }
			var AppUser = cc.ToAppUser();
		}
	}
}
