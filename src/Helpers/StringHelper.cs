/*
 * Converts masked text to plain values: strips CPF separators, reorders a slash date and
 * Base64-encodes UTF-8 text.
 */
namespace CynoTo.Helpers
{
    public class StringHelper
    {
        public static string GetCpf(string formatedCpf)
        {
            return formatedCpf.Replace(".", "").Replace("-", "");
        }

        public static string GetDate(string formatedDate)
        {
            var dataArray = formatedDate.Split("/");
            // Turns dd/MM/yyyy into yyyy-MM-dd; input with fewer than two slashes throws
            // IndexOutOfRangeException.
            return dataArray[2] + "-" + dataArray[1] + "-" + dataArray[0];
        }

        public static string ToBase64(string item)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(item));
        }
    }
}
