/*
 * A pair of settable address strings; the empty constructor leaves both null.
 */
using Microsoft.Extensions.Configuration;

namespace CynoTo.Models.Configuration
{
	public class BaseService
	{
        public string BaseAddress { get; set; }
        public string BaseExternal { get; set; }

        public BaseService()
		{
		}
	}
}
