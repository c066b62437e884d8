/*
 * Groups MenuModel items under a name, as a list that is itself the group.
 */
namespace CynoTo.Models.Menu
{
    public class MenuGroup : List<MenuModel>
    {
        public string Name { get; private set; }

        /// <summary>
        /// base(menus) copies the items, so later changes to menus leave this group unchanged.
        /// </summary>
        public MenuGroup(string name, List<MenuModel> menus) : base(menus)
        {
            Name = name;
        }
    }

}
