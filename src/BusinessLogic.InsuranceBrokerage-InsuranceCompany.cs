using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task NotifyInsuranceBrokerage(InsuranceBrokerage s1, ErpWeb.Services.MyCode.Utils.CrudAction a1)
        {
            string xClient = ErpWeb.Services.MyCode.Utils.GetClientName(), xWebAddr = "", xSMSAddr = "";
            (xWebAddr, xSMSAddr) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(s1._TableName, s1.EntryID, xWebAddr, xSMSAddr);

            if (xWebAddr != "")
            {
                string xToMail = xWebAddr, xBcc, xCc;
#if (DEBUG)
                xBcc = await CommonBusinessLogic.GetUserEmail();
                xToMail = xBcc;
                xBcc = "";
#endif
                string body = "";
                body = $@"{"table"}";
                body = body + $@"{"tr1"}" + s1.EntryID.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body = body + $@"{"tr3"}" + s1.CreatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body = body + $@"{"tr4"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body = body + $@"{"tr5"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";

                body = body + $@"{"tr6"}" + s1.InsuranceBrokerFK.ToString() + $@"{"tr2"}";
                body = body + $@"{"tr7"}" + s1.InsurancePlanPremiumFK.ToString() + $@"{"tr2"}";
                body = body + $@"{"tr8"}" + s1.BrokerageRate.ToString() + $@"{"tr2"}";
                if (s1.SysRef != null)
                    body = body + $@"{"tr9"}" + s1.SysRef + $@"{"tr2"}";
                var xFromMail = xToMail;
                var sendMailFrom = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(xFromMail, sendMailFrom, "", "", body, $@"{"ea"}" + xClient.ToUpper() + $@"{"eb"}");
                xFromMail = null;
                sendMailFrom = null;
                body = null;
            }
            if (xSMSAddr != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(xSMSAddr, $@"{"ec"}" + xClient + $@"{"ed"}", "", $@"{"ee"}", "", "");
            }
        }

        public async Task HandleInsuranceBrokerManager(InsuranceBrokerManager s1, ErpWeb.Services.MyCode.Utils.CrudAction a1)
        {
        }

        public async Task NotifyInsuranceBrokerManager(InsuranceBrokerManager s1, ErpWeb.Services.MyCode.Utils.CrudAction a1, string s2, bool b1)
        {
            string xClient = ErpWeb.Services.MyCode.Utils.GetClientName(), xWebAddr = "", xSMSAddr = "";
            (xWebAddr, xSMSAddr) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(s1._TableName, s1.EntryID, xWebAddr, xSMSAddr);
            if (xWebAddr != "")
            {
                string xToMail = xWebAddr, xBcc, xCc;
#if (DEBUG)
                xBcc = await CommonBusinessLogic.GetUserEmail();
                xToMail = xBcc;
                xBcc = "";
#endif
                string body = "", xHTML = "";
                body = $@"{"sa"}";
                body = body + $@"{"tr1"}" + s1.EntryID.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body = body + $@"{"tr3"}" + s1.CreatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body = body + $@"{"tr4"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body = body + $@"{"tr5"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                body = body + $@"{"tr6"}" + s1.InsuranceBrokerFK.ToString() + $@"{"tr2"}";
                body = body + $@"{"sc"}" + s1.NoncorporateFK.ToString() + $@"{"tr2"}";
                if (s1.SysRef != null)
                    body = body + $@"{"tr9"}" + s1.SysRef + $@"{"tr2"}";

                var xFromMail = xToMail;
                var sendMailFrom = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(xFromMail, sendMailFrom, "", "", body, $@"{"ea"}" + xClient.ToUpper() + $@"{"sd"}");
                xFromMail = null;
                sendMailFrom = null;
                body = null;
            }
            if (xSMSAddr != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(xSMSAddr, $@"{"se"}" + xClient + $@"{"ed"}", "", $@"{"ee"}", "", "");
            }
        }

        public async Task HandleInsuranceBenefits(InsuranceBenefits s1, ErpWeb.Services.MyCode.Utils.CrudAction a1)
        {
        }

        public async Task NotifyInsuranceBenefits(InsuranceBenefits s1, ErpWeb.Services.MyCode.Utils.CrudAction a1, string s2, bool b1)
        {
            string xClient = ErpWeb.Services.MyCode.Utils.GetClientName(), xWebAddr = "", xSMSAddr = "";
            (xWebAddr, xSMSAddr) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(s1._TableName, s1.EntryID, xWebAddr, xSMSAddr);

            if (xWebAddr != "")
            {
                string xToMail = xWebAddr, xBcc, xCc;
#if (DEBUG)
                xBcc = await CommonBusinessLogic.GetUserEmail();
                xToMail = xBcc;
                xBcc = "";
#endif
                string body = "";
                body = $@"{"sf"}";
                body = body + $@"{"tr1"}" + s1.EntryID.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body = body + $@"{"tr3"}" + s1.CreatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body = body + $@"{"tr4"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body = body + $@"{"tr5"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                body = body + $@"{"sg"}" + s1.BenefitName + $@"{"tr2"}";
                if (s1.BenefitFrequencyFK.HasValue)
                    body = body + $@"{"sh"}" + s1.BenefitFrequencyFK.Value.ToString("n2") + $@"{"tr2"}";
                if (s1.MaxAmount.HasValue)
                    body = body + $@"{"th"}" + s1.MaxAmount.Value.ToString("n2") + $@"{"tr2"}";
                body = body + $@"{"si"}" + s1.IsCashable.ToString() + $@"{"tr2"}";
                if (s1.SysRef != null)
                    body = body + $@"{"tr9"}" + s1.SysRef + $@"{"tr2"}";
                var xFromMail = xToMail;
                var sendMailFrom = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(xFromMail, sendMailFrom, "", "", body, $@"{"ea"}" + xClient.ToUpper() + $@"{"sj"}");
                xFromMail = null;
                sendMailFrom = null;
                body = null;
            }
            if (xSMSAddr != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(xSMSAddr, $@"{"sk"}" + xClient + $@"{"ed"}", "", $@"{"ee"}", "", "");
            }
        }

        public async Task NotifyInsuranceCompany(InsuranceCompany s1, ErpWeb.Services.MyCode.Utils.CrudAction a1, string s2, bool b1)
        {
            string xClient = ErpWeb.Services.MyCode.Utils.GetClientName(), xWebAddr = "", xSMSAddr = "";
            (xWebAddr, xSMSAddr) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(s1._TableName, s1.EntryID, xWebAddr, xSMSAddr);

            if (xWebAddr != "")
            {
                string xToMail = xWebAddr, xBcc, xCc;
#if (DEBUG)
                xBcc = await CommonBusinessLogic.GetUserEmail();
                xToMail = xBcc;
                xBcc = "";
#endif
                string xHTML = "", xMgrDetails = "", xCntryRegionDetails = "";
                string body = "";
                body = $@"{"sl"}";
                body = body + $@"{"sm"}" + s1.EntryID.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body = body + $@"{"tr3"}" + s1.CreatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body = body + $@"{"tr4"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body = body + $@"{"tr5"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                body = body + $@"{"sn"}" + s1.InsuranceGroupFK.ToString() + $@"{"tr2"}";
                body = body + $@"{"so"}" + s1.InsuranceClassFK.ToString() + $@"{"tr2"}";
                body = body + $@"{"sp"}" + s1.CompanyName + $@"{"tr2"}";
                body = body + $@"{"sq"}" + s1.GroupName + $@"{"tr2"}";
                if (s1.MobileContactCountryRegionFK.HasValue)
                    body = body + $@"{"sr"}" + s1.MobileContactCountryRegionFK.Value.ToString("n2") + $@"{"tr2"}";
                if (s1.MobileContactNo != null)
                    body = body + $@"{"ss"}" + s1.MobileContactNo + $@"{"tr2"}";
                if (s1.Email != null)
                    body = body + $@"{"st"}" + s1.Email + $@"{"tr2"}";
                if (s1.PhoneNo != null)
                    body = body + $@"{"su"}" + s1.PhoneNo + $@"{"tr2"}";
                string xAddress = ErpWeb.Services.MyCode.Utils.GetJSONCache("Address").Where(x => x.Key.ToString() == s1.AddressFK.ToString()).Select(x => x.ToList).FirstOrDefault()?.List.FirstOrDefault().Value.ToString() ?? "";
                if (xAddress != "")
                    body = body + $@"{"sv"}" + xAddress + $@"{"tr2"}";
                body = body + $@"{"sw"}" + s1.Remarks + $@"{"tr2"}";
                if (s1.SysRef != null)
                    body = body + $@"{"tr9"}" + s1.SysRef + $@"{"tr2"}";

                if (s1.insuranceCompanyAttachments.Count > 0)
                {
                    ICollection<InsuranceCompanyAttachment> p = await InsuranceCompanyAttachmentRepository.GetInsuranceCompanyAttachments(s1.EntryID, 0, 0);
                    if (p.Count > 0)
                    {
                        body = body + $@"{"tr14"}";
                        foreach (InsuranceCompanyAttachment x in p)
                        {
                            xMgrDetails = "";
                            xMgrDetails = xMgrDetails + $@"{"tf"}" + x.EntryID + $@"{"tr2"}";
                            if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                                xMgrDetails = xMgrDetails + $@"{"tr3"}" + s1.CreatedBy.ToString() + $@"{"tr2"}";
                            if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                                xMgrDetails = xMgrDetails + $@"{"tr4"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                            if (a1 == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                                xMgrDetails = xMgrDetails + $@"{"tr5"}" + s1.UpdatedBy.ToString() + $@"{"tr2"}";
                            xMgrDetails = xMgrDetails + $@"{"tg"}" + x.Description + $@"{"tr2"}";
                            xMgrDetails = xMgrDetails + $@"{"th"}" + x.Filename + $@"{"tr2"}";
                            xMgrDetails = xMgrDetails + $@"{"ti"}" + x.AttachmentData + $@"{"tr2"}";
                            if (x.SysRef != null)
                                xMgrDetails = xMgrDetails + $@"{"tr9"}" + x.SysRef + $@"{"tr2"}";
                            body = body + xMgrDetails.Replace(@"\t", "    ").Replace(@"\r\n", "\r\n");
                        }
                        xMgrDetails = null;
                        body = body + $@"{"tr15"}";
                    }
                }
                var xFromMail = xToMail;
                var sendMailFrom = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(xFromMail, sendMailFrom, "", "", body, $@"{"ea"}" + xClient.ToUpper() + $@"{"tj"}");
                xFromMail = null;
                sendMailFrom = null;
                body = null;
            }
            if (xSMSAddr != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(xSMSAddr, $@"{"tk"}" + xClient + $@"{"ed"}", "", $@"{"ee"}", "", "");
            }
        }

        public async Task HandleInsuranceCompany(InsuranceCompany s1, ErpWeb.Services.MyCode.Utils.CrudAction a1)
        {
        }
    }
}
