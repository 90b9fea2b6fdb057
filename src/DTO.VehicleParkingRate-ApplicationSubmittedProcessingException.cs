using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// الحصول على تعرفة وقوف المركبات
        /// </summary>
        /// <param name="query">استعلام الحصول على التعرفة - اما نوع الموقع او التعلمية</param>
        public async static Task<List<VehicleParkingRate>> VehicleParkingRate(string query)
        {
            // The query string goes through unchanged. Any exception from V or from the await
            // reaches the caller through the returned Task, because nothing here catches it.
            var pR = await MyCode.Utils.V(query);
            // pR's type is not string, so this call binds to the synchronous overload of the same
            // name, not back to this async method. It returns the List directly, and the async
            // wrapper turns it into the Task result.
            return VehicleParkingRate(pR);
        }
        
         /// <summary>
        /// خدمة الحصول على بيانات مياة الصرف الصحي
        /// </summary>
        public async static Task<List<WasteWater>> WasteWater(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return WasteWater(pR);
        }

        /// <summary>
        /// خدمة الحصول على بيانات مياة الصرف الصحي - بيانات مياه الصرف الصحي المسجلة بالأشتراط البلدية   
        /// </summary>
        public async static Task<List<WasteWaterCriteria>> WasteWaterCriteria(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return WasteWaterCriteria(pR);
        }

        /// <summary>
        /// خدمة الحصول على بيانات مياة الصرف الصحي - تفاصيل مياة الصرف الصحي
        /// </summary>
        public async static Task<List<WasteWaterDetails>> WasteWaterDetails(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return WasteWaterDetails(pR);
        }

       /// <summary>
        /// خدمة لجلب بيانات تسويات الفواتير في النظام التراسلي - ضريبة القيمة المضافة
        /// </summary>
      public async static Task<List<InvoiceSettlementVat>> InvoiceSettlementVat(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return InvoiceSettlementVat(pR);
        }

        /// <summary>
        /// خدمة لجلب بيانات تسويات الفواتير في النظام التراسلي - خصم المنبع
        /// </summary>
        public async static Task<List<InvoiceSettlementWht>> InvoiceSettlementWht(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return InvoiceSettlementWht(pR);
        }

        /// <summary>
        /// ادراج او تحديث مواقع الاشخاص
        /// </summary>
        /// <param name="query">استعلام الحصول على مواقع الاشخاص</param>
        public async static Task<List<AddressLocationUsage>> AddressLocationUsage(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return AddressLocationUsage(pR);
        }
        
         /// <summary>
        /// ايام الاسبوع
        /// </summary>
        /// <param name="query">استعلام الحصول على بيانات ايام الاسبوع</param>
        public async static Task<List<DaysOfWeek>> DaysOfWeek(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return DaysOfWeek(pR);
        }

        /// <summary>
        /// خدمة بيانات المستفيدين من حساب الضمان البنكي
        /// </summary>
        /// <param name="query">استعلام الحصول على سجلات المستفيدين من حساب الضمان البنكي</param>
        public async static Task<List<BankDepositBeneficiaries>> BankDepositBeneficiaries(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return BankDepositBeneficiaries(pR);
        }

         /// <summary>
        /// خدمة لإدراج او تحديث قنوات الدفع
        /// </summary>
        public async static Task<List<PaymentChannel>> PaymentChannel(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return PaymentChannel(pR);
        }
        
          /// <summary>
        /// خدمة لإدراج او تحديث طلبات التظلم في النظام التراسلي
        /// </summary>
        public async static Task<List<ReversalRequest>> ReversalRequest(string query)
        {
            var pR = await MyCode.Utils.V(query);
            // Same two steps as the methods above: await V, then map. The summary speaks of
            // inserting or updating, but this method only passes the query through. The method
            // itself adds no write step.
            return ReversalRequest(pR);
        }
      
        /// <summary>
        /// خدمة الحصول على بيانات مرفقات طلبات التظلم - في النظام التراسلي
        /// </summary>
        public async static Task<List<ReversalRequestAttachment>> ReversalRequestAttachment(string query)
        {
            var pR = await MyCode.Utils.V(query);
            return ReversalRequestAttachment(pR);
        }
      
          /// <summary>
        /// خدمة الحصول على بيانات لتصنيف مرفقات طلبات التظلم ، في النظام التراسلي
        /// </summary>
         public async static Task<List<ReversalRequestAttachmentType>> ReversalRequestAttachmentType(string query)
        {
            var pR = await MyCode.Utils.V(query);
             return ReversalRequestAttachmentType(pR);
        }

        /// <summary>
        /// خدمة الحصول على بيانات تعاقب طلبات التظلم ، او التعديل عليها
        /// </summary>
        public async static Task<List<ReversalRequestProcessing>> ReversalRequestProcessing(string query)
        {
            var pR = await MyCode.Utils.V(query);
             return ReversalRequestProcessing(pR);
        }

        /// <summary>
        /// خدمة الحصول على بيانات تعاقب طلبات التظلم ، او التعديل عليها
        /// </summary>
        public async static Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(string query)
        {
            var pR = await MyCode.Utils.V(query);
             return ReversalRequestProcessingAction(pR);
        }

         /// <summary>
        /// إدراااج البيانات في جدول حالات تعاقب فواتير طلبات التظلم مع الاستثناءات ، و يعيد البيانات المسجلة في تلك الجدول
        /// </summary>
         public async static Task<List<ApplicationSubmittedProcessingException>> ApplicationSubmittedProcessingException(string query)
         {
            // The using block disposes the awaited result only after the mapping overload has
            // returned, so that overload must finish reading pR before it returns. A List is fully
            // built by then, so nothing reads pR after disposal. This method alone disposes its
            // result; the other methods hand pR to the mapper and leave it undisposed.
            using (var pR = await MyCode.Utils.V(query))
             return ApplicationSubmittedProcessingException(pR);
         }
    }
}
