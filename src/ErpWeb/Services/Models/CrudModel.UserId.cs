/*
 * Keeps the acting user's id, parsed from the session value Sessions.UserEntryID when constructed
 * (0 when it does not parse as an int) and replaceable through SetUserId.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public class CrudModel
    {
        private int _userId;

        public CrudModel()
        {
            int.TryParse(Utils.GetSessionValue(Sessions.UserEntryID), out _userId);
        }

        public int GetUserId()
        {
            return _userId;
        }

        public void SetUserId(int userId)
        {
            _userId = userId;
        }
    }
}
