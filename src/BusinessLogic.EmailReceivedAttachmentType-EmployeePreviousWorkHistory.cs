using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmailReceivedAttachmentType cc,  ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        #if REPEAT // built in BusinessLogic.EmailReceived-CourierTeam.cs
        public static async Task NotifyAfterPost(EmailReceivedAttachmentType cc,  ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(CourierTeam cc,  ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (action == CrudAction.Delete)
            {
                var teamMemberCount = await new CourierTeamMembers()
                {
                    CourierTeamFK = cc.EntryID
                }.AllTotalRecords();

                if (teamMemberCount > 0)
                    throw new ErpException(ErpWeb.Services.Resources.MessagesResource.IntegretyExist);
            }
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        #if REPEAT // built in BusinessLogic.EmailReceived-CourierTeam.cs
        public static async Task NotifyAfterPost(CourierTeam cc,  ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(CourierTeamMembers cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        public static async Task NotifyAfterPost(CourierTeamMembers cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup && action == ErpWeb.Services.MyCode.Utils.CrudAction.Insert)
            {
                BulkId bulkId = new BulkId()
                {
                    Id = cc.EntryID
                };
                await bulkId.FromReferer();
            }
        }

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmailSendingTemplate cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        public static async Task NotifyAfterPost(EmailSendingTemplate cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmailSent cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        public static async Task NotifyAfterPost(EmailSent cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmailSentAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(EmailSentAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmailSentAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(EmailSentAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmailTemplate cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        public static async Task NotifyAfterPost(EmailTemplate cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmergencyReport cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        public static async Task NotifyAfterPost(EmergencyReport cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmergencyReportAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(EmergencyReportAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmergencyReportAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(EmergencyReportAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(Employee cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        public static async Task NotifyAfterPost(Employee cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmployeeAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.EmployeeAttachment-EmployeeCv.cs
        public static async Task NotifyAfterPost(EmployeeAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(EmployeeAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.EmployeeAttachment-EmployeeCv.cs
        public static async Task NotifyAfterPost(EmployeeAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmployeeBankAccount cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        #if REPEAT // built in BusinessLogic.EmployeeAttachment-EmployeeCv.cs
        public static async Task NotifyAfterPost(EmployeeBankAccount cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmployeeCv cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        #if REPEAT // built in BusinessLogic.EmployeeCv-EmployeeGuarantor.cs
        public static async Task NotifyAfterPost(EmployeeCv cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(EmployeeCvAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.EmployeeCv-EmployeeGuarantor.cs
        public static async Task NotifyAfterPost(EmployeeCvAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(EmployeeCvAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.EmployeeCv-EmployeeGuarantor.cs
        public static async Task NotifyAfterPost(EmployeeCvAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmployeeGuarantor cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        #if REPEAT // built in BusinessLogic.EmployeeGuarantor-EmployeePencom.cs
        public static async Task NotifyAfterPost(EmployeeGuarantor cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(EmployeeGuarantorAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.EmployeeGuarantor-EmployeePencom.cs
        public static async Task NotifyAfterPost(EmployeeGuarantorAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(EmployeeGuarantorAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.EmployeeGuarantor-EmployeePencom.cs
        public static async Task NotifyAfterPost(EmployeeGuarantorAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmployeePencom cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This event is called when action Add, Update or Delete are generated and transaction is commited. Applies for any Save or Delete
        /// operation. 
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is bussiness logic which applies to the isntance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        /// <param name="newUrlPath">Indicates path for the new url to which application should be redirected. That url is usually calculated by name
        /// to avoid hardcoding url path. only used in Insert operation to redirect user to this path instead of displaying newly created
        /// record in the current Edit form</param>
        /// <param name="isPopup">If Insert operation was called in popup form, isPopup will be true to indicate to redirect client back to
        /// popup form</param>
        #if REPEAT // built in BusinessLogic.EmployeeGuarantor-EmployeePencom.cs
        public static async Task NotifyAfterPost(EmployeePencom cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This event is called during Add, Update, Delete operations, before transaction is created. If function throws an exception
        /// transaction won't be initiated at all. Use it to make validation and throw an exception if validation fails. Exception message 
        /// is translated and displayed in message console, when jsCrudApi function is used.
        /// </summary>
        /// <param name="cc">Instance of the table Add, Update or Delete function with populated member with data.
        /// Because this is business logic which applies to the instance of the table created in this partial class, 
        /// multiple calls to its member, won't fetch new data. If you need new data, create new instance and set appropriate criteria.
        /// </param>
        /// <param name="action">Indicates on which action, this function is called</param>
        public static async Task ValidateBeforePost(EmployeePreviousWorkHistory cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
    }
}
