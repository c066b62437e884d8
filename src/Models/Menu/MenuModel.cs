/*
 * Describes one menu entry by its name, page name, path and an integer type.
 */
using System;
namespace CynoTo.Models.Menu
{
	public class MenuModel
	{
        public string Name { get; set; }
        public string PageName { get; set; }
        public string Path { get; set; }
        public int Type { get; set; }

        public MenuModel()
		{
		}
	}
}
