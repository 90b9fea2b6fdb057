using System.Collections.Concurrent;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CacAffiliatesRemoved

        /// <summary>
        /// Overloads here are picked by the static type of cc at compile time, so each record type
        /// binds to its own pair of hooks by the model class alone. An argument typed as a base
        /// class or object would not reach them.
        /// </summary>
        public static async Task NotifyAfterPost(Models.CacAffiliatesRemoved cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            // Any CrudAction value other than Add, Edit or Delete, including a value cast from an
            // undefined number, matches no case and returns without effect.
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacAffiliatesRemoved

        #region CacBodMeeting

        /// <summary>
        /// No awaited call runs in this method, so it completes synchronously and hands back an
        /// already completed Task. Awaiting it adds no delay.
        /// </summary>
        public static async Task NotifyAfterPost(Models.CacBodMeeting cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// No case throws or sets an error, so whatever cc holds, including null, passes this check
        /// for every action. Nothing is read from cc, so null raises no exception here.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacBodMeeting cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacBodMeeting

        #region CacBodMeetingAttachment

        public static async Task NotifyAfterPost(Models.CacBodMeetingAttachment cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.CacBodMeetingAttachment cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacBodMeetingAttachment

        #region CacBodMeetingAttachmentType

        public static async Task NotifyAfterPost(Models.CacBodMeetingAttachmentType cc,
            MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.CacBodMeetingAttachmentType cc,
            MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacBodMeetingAttachmentType

        #region CacBodMeetingAttendance

        public static async Task NotifyAfterPost(Models.CacBodMeetingAttendance cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// Attendance rows pass through unchanged for every action. Any limit on attendees per
        /// meeting would have to be enforced before this call returns.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacBodMeetingAttendance cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacBodMeetingAttendance

        #region CacCapitalAllotmentPayment

        public static async Task NotifyAfterPost(Models.CacCapitalAllotmentPayment cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// Payments are accepted for every action with no check of amount or sign. Zero or negative
        /// values reach the save unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacCapitalAllotmentPayment cc,
            MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCapitalAllotmentPayment

        #region CacCapitalAllotment

        public static async Task NotifyAfterPost(Models.CacCapitalAllotment cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// No allotment check runs for Add, Edit or Delete, so duplicate allotments are not
        /// rejected at this point.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacCapitalAllotment cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCapitalAllotment

        #region CacCapitalChange

        public static async Task NotifyAfterPost(Models.CacCapitalChange cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// Capital changes of any size, zero included, pass this check unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacCapitalChange cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCapitalChange

        #region CacCompany

        public static async Task NotifyAfterPost(Models.CacCompany cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.CacCompany cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCompany

        #region CacCompanyLien

        #if REPEAT // built in BusinessLogic.CacCompanyLien.cs
        public static async Task NotifyAfterPost(Models.CacCompanyLien cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }
        #endif


        /// <summary>
        /// A lien is accepted on Delete even while holders or attachments may still point to it.
        /// Nothing here looks at related rows.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacCompanyLien cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCompanyLien

        #region CacCompanyLienAttachment

        #if REPEAT // built in BusinessLogic.CacCompanyLien.cs
        public static async Task NotifyAfterPost(Models.CacCompanyLienAttachment cc,
            MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }
        #endif


        public static async Task ValidateBeforePost(Models.CacCompanyLienAttachment cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCompanyLienAttachment

        #region CacCompanyLienAttachmentType

        #if REPEAT // built in BusinessLogic.CacCompanyLien.cs
        public static async Task NotifyAfterPost(Models.CacCompanyLienAttachmentType cc,
            MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }
        #endif


        public static async Task ValidateBeforePost(Models.CacCompanyLienAttachmentType cc,
            MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCompanyLienAttachmentType

        #region CacCompanyLienHolders

        public static async Task NotifyAfterPost(Models.CacCompanyLienHolders cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// Holder rows pass for every action, so the same holder added twice to one lien is not
        /// refused here.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacCompanyLienHolders cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacCompanyLienHolders

        #region CacMeetingType

        public static async Task NotifyAfterPost(Models.CacMeetingType cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.CacMeetingType cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacMeetingType

        #region CacShareholder

        public static async Task NotifyAfterPost(Models.CacShareholder cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.CacShareholder cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacShareholder

        #region CacShareholdersMeeting

        #if REPEAT // built in BusinessLogic.CacShareholdersMeeting.cs
        public static async Task NotifyAfterPost(Models.CacShareholdersMeeting cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }
        #endif


        public static async Task ValidateBeforePost(Models.CacShareholdersMeeting cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacShareholdersMeeting

        #region CacShareholdersMeetingAttachment

        #if REPEAT // built in BusinessLogic.CacShareholdersMeeting.cs
        public static async Task NotifyAfterPost(Models.CacShareholdersMeetingAttachment cc,
            MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }
        #endif


        public static async Task ValidateBeforePost(Models.CacShareholdersMeetingAttachment cc,
            MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacShareholdersMeetingAttachment

        #region CacShareholdersMeetingAttachmentType

        #if REPEAT // built in BusinessLogic.CacShareholdersMeeting.cs
        public static async Task NotifyAfterPost(Models.CacShareholdersMeetingAttachmentType cc,
            MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }
        #endif


        public static async Task ValidateBeforePost(Models.CacShareholdersMeetingAttachmentType cc,
            MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacShareholdersMeetingAttachmentType

        #region CacShareholdersMeetingAttendance

        public static async Task NotifyAfterPost(Models.CacShareholdersMeetingAttendance cc,
            MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.CacShareholdersMeetingAttendance cc,
            MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacShareholdersMeetingAttendance

        #region CacSharesTransfer

        /// <summary>
        /// newUrlPath and isPopup are accepted but not read on any branch, so their values change
        /// nothing after a share transfer is saved.
        /// </summary>
        public static async Task NotifyAfterPost(Models.CacSharesTransfer cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// Transfers are accepted for every action with no check of share counts, so a transfer
        /// larger than the holding is not refused at this point.
        /// </summary>
        public static async Task ValidateBeforePost(Models.CacSharesTransfer cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion CacSharesTransfer

        #region LienType

        public static async Task NotifyAfterPost(Models.LienType cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.LienType cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion LienType

        #region VerificationRole

        public static async Task NotifyAfterPost(Models.VerificationRole cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        public static async Task ValidateBeforePost(Models.VerificationRole cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion VerificationRole

        #region PhoneLogCall

        public static async Task NotifyAfterPost(Models.PhoneLogCall cc, MyCode.Utils.CrudAction action,
            string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }


        /// <summary>
        /// The call log passes for every action. cc is not read, so a null argument does not fail
        /// here.
        /// </summary>
        public static async Task ValidateBeforePost(Models.PhoneLogCall cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion PhoneLogCall

        #region PhoneLogSms

        /// <summary>
        /// This validation accepts every SMS log entry for all three actions and never throws, so
        /// the save that follows always goes ahead.
        /// </summary>
        public static async Task ValidateBeforePost(Models.PhoneLogSms cc, MyCode.Utils.CrudAction action)
        {
            switch (action)
            {
                case MyCode.Utils.CrudAction.Add:
                    break;
                case MyCode.Utils.CrudAction.Edit:
                    break;
                case MyCode.Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion PhoneLogSms
    }
}
