/*
 * String helpers for masked document numbers, masked e-mail addresses and splitting phone digits.
 */
namespace CynoTo.Helpers
{
    public class FormatHelper
    {
        /// <summary>
        /// Inserts each missing separator at its index in the already extended string:
        /// "12345678901" becomes "123.45678901", then "123.456.78901", then "123.456.789-01". Input
        /// already in that form is unchanged, and input shorter than four characters makes
        /// Substring throw.
        /// </summary>
        public static string FormatCpf(string cpf)
        {
            if (string.IsNullOrEmpty(cpf))
                return cpf;

            var chars = new Dictionary<int, char>
            {
                { 3, '.' },
                { 7, '.' },
                { 11, '-' },
            };

            foreach (var c in chars)
            {
                var character = c.Value.ToString();

                if (cpf.Substring(c.Key, 1) != character)
                {
                    cpf = cpf.Insert(c.Key, character);
                }
            }

            return cpf;
        }

        public static string GetNumbers(string value) => new string(value.Where(char.IsDigit).ToArray());

        public static string GetSensoredEmail(string email)
        {
            var stringToReturn = string.Empty;

            var showLetter = true;
            var counter = 0;

            foreach (var letter in email)
            {
                if (letter.Equals('@'))
                    showLetter = false;

                if (showLetter && counter < 2)
                    stringToReturn += letter;

                else if (showLetter)
                    stringToReturn += "*";

                else
                    stringToReturn += letter;

                counter++;
            }

            return stringToReturn;
        }

        public static int GetAreaCode(string phone) => int.Parse(GetNumbers(phone).Substring(0, 2));

        /// <summary>
        /// Returns the digits after the two-digit area code, so "(11) 98765-4321" gives 987654321;
        /// a remainder above the int range makes int.Parse throw OverflowException.
        /// </summary>
        public static int GetPhoneNumber(string phone) => int.Parse(GetNumbers(phone).Substring(2));
    }
}
