/*
 * Static checks take a form string and return a bool, and most with-mask checks test only total
 * length, not which characters are present. Id, IsValid and ErrorMenssage can carry a validation
 * result, but no method here sets them. A null argument throws in every check except through the
 * other parameter of ConfirmationValidator.
 */
using System;
using System.Collections.Generic;

namespace CynoTo.Validators
{
    public class FieldValidator
    {
        public int Id { get; set; }
        public bool IsValid { get; set; }
        public string? ErrorMenssage { get; set; }

        public static bool PhoneValidatorWithMask(string phoneNumber)
        {
            // Accepts any 13 or 14 characters, so a 12-character string returns false.
            if (phoneNumber.Length == 14)
                return true;
            else if (phoneNumber.Length == 13)
                return true;
            else
                return false;
        }

        public static bool EmailValidator(string email)
        {
            // Matching ignores case, and \A and \Z anchor the pattern, so extra text before the
            // address fails.
            var emailValidator = new System.Text.RegularExpressions.Regex(@"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return emailValidator.IsMatch(email);
        }
        public static bool CepValidatorWithMask(string cep)
        {
            if (cep.Length == 9)
                return true;
            else
                return false;
        }

        public static bool NameValidator(string name)
        {
            // Repeated spaces produce empty entries, and dropping them means "Ana  Lima" counts as
            // two words while "Ana" alone fails.
            List<string> splitedName = name.Split(' ').ToList().Where(x => x != "").ToList();
            if (splitedName.Count > 1)
                return true;
        
            return false;

        }

        public static bool CpfValidatorWithMask(string cpf)
        {
            if (cpf.Length == 14)
                return true;
            else
                return false;
        }

        public static bool PasswordValidator(string password)
        {
            // Counts characters only, so six or more passes whatever they are.
            if (password.Length >= 6)
                return true;
            else
                return false;
        }

        public static bool ConfirmationValidator(string self, string other)
        {
            // Ordinal, case-sensitive comparison, so a null other simply returns false.
            if (self.Equals(other))
                return true;
            else
                return false;
        }

    }
}
