using Microsoft.Extensions.Configuration;

namespace CynoTo.Models.Configuration
{
	public class BaseService
	{
        public string BaseAddress { get; set; }

        public BaseService()
		{
		}
	}
}
