/*
 * Plain data shapes for menus; MenuList nests its own type through SubMenu, so one object holds a
 * whole tree.
 */
using System.Collections.Generic;
using System.Web;

namespace ErpWeb.Services.Models
{
    public class MenuList
    {
        public string Menu { get; set; }
        public int Id { get; set; }
        public List<MenuList> SubMenu { get; set; }
    }

    public class Menu
    {
        public string id { get; set; }
        public string MenuName { get; set; }
    }
}
