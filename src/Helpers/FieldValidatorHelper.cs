/*
 * Boolean checks for form fields, most of them judged only by string length; the instance
 * properties hold an id, a validity flag and a message for one field.
 */
using System.Text.RegularExpressions;

namespace CynoTo.Helpers
{
    public class FieldValidatorHelper
    {
        public int Id { get; set; }
        public bool IsValid { get; set; }
        public string ErrorMenssage { get; set; }

        /// <summary>
        /// Accepts exactly 13 or 14 characters without looking at them, so any text of that length
        /// passes.
        /// </summary>
        public static bool PhoneValidatorWithMask(string phoneNumber)
        {
            if (phoneNumber.Length == 14) return true;
            else if (phoneNumber.Length == 13) return true;
            else return false;
        }

        public static bool EmailValidator(string email)
        {
            Regex regex = new Regex(@"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
            return regex.IsMatch(email);
        }

        public static bool CepValidatorWithMask(string cep)
        {
            if (cep.Length == 9) return true;
            else return false;
        }

        /// <summary>
        /// Needs at least two non-empty words split on spaces: "ab  cd" splits into "ab", "" and
        /// "cd", which is two words and true, while "ab " gives one word and false.
        /// </summary>
        public static bool NameValidator(string name)
        {
            if (name.Split(' ').ToList().Where(x => x != "").ToList().Count > 1) return true;
            else return false;
        }

        public static bool CpfValidatorWithMask(string cpf)
        {
            if (cpf.Length == 14) return true;
            else return false;
        }

        public static bool PasswordValidator(string password)
        {
            if (password.Length >= 6) return true;
            else return false;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison; a null self throws, and a null other gives false.
        /// </summary>
        public static bool ConfirmationValidator(string self, string other)
        {
            if (self.Equals(other))
                return true;
            else
                return false;
        }
    }
}
