using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// These wrappers have no access modifier, so they are private and callable only from other
		/// parts of the partial DTO class. Each one runs the SQL text and hands the reader to a
		/// same-named overload for row mapping.
		/// </summary>
		public static async Task<List<AdmissionApplication>> AdmissionApplication(string SQL)
		{
			// The reader must be fully obtained before mapping starts, because the mapping
			// overload takes a reader rather than a task.
			SqlDataReader queryReader = await Utils.V(SQL);
			// This is not recursion. The argument is a SqlDataReader, which a string parameter
			// cannot accept, so the call binds to the reader overload. A new wrapper needs such an
			// overload or it will not compile.
			return AdmissionApplication(queryReader);
		}
		#if REPEAT // built in DTOs.cs
		static async Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachment(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return AdmissionApplicationAttachment(queryReader);
		}
		static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return AdmissionApplicationAttachmentType(queryReader);
		}
		#endif
		public static async Task<List<AdmissionApplicationProcessing>> AdmissionApplicationProcessing(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return AdmissionApplicationProcessing(queryReader);
		}
		public static async Task<List<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingAction(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return AdmissionApplicationProcessingAction(queryReader);
		}
		public static async Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return AdmissionApplicationProcessingException(queryReader);
		}
		public static async Task<List<AppearanceRole>> AppearanceRole(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return AppearanceRole(queryReader);
		}
		public static async Task<List<BailConditions>> BailConditions(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailConditions(queryReader);
		}
		public static async Task<List<BailRequest>> BailRequest(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailRequest(queryReader);
		}
		public static async Task<List<BailRequestAttachment>> BailRequestAttachment(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailRequestAttachment(queryReader);
		}
		#if REPEAT // built in DTOs.cs
		static async Task<List<BailRequestAttachmentType>> BailRequestAttachmentType(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailRequestAttachmentType(queryReader);
		}
		#endif
		public static async Task<List<BailRequestProcessing>> BailRequestProcessing(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailRequestProcessing(queryReader);
		}
		public static async Task<List<BailRequestProcessingAction>> BailRequestProcessingAction(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailRequestProcessingAction(queryReader);
		}
		public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailRequestProcessingException(queryReader);
		}
		public static async Task<List<BailSurety>> BailSurety(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return BailSurety(queryReader);
		}
		#if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
		static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(string SQL)
		{
			SqlDataReader queryReader = await Utils.V(SQL);
			return CaseHearingAttachment(queryReader);
		}
		#endif
	}
}
