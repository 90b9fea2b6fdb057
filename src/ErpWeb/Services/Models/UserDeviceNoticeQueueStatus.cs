/*
 * Three queue states numbered 0, 1 and 2 in declared order; an unset value reads as
 * ProcessingIsSuccessful.
 */
namespace ErpWeb.Services.Models
{
	public enum UserDeviceNoticeQueueStatus
	{
		ProcessingIsSuccessful,
		Pending,
		ProcessingIsDelayed
	}
}
