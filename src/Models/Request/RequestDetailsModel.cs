/*
 * Holds one request's details and derives display values from its status and address. The status
 * setter keeps the raw text and the getter rewrites it, so steps and ColorByStatus compare the
 * rewritten form with four lower-case labels; the stored status must hold at least one character
 * before any of them is read.
 */
using System;

namespace CynoTo.Models.Request
{
    public class RequestDetailsModel
    {
        public int idRequest { get; set; }
        public string name { get; set; }
        string stat;
        public string status
        {
            // Lowers the text, capitalizes the first character and turns underscores into spaces,
            // so "CANCELADA" reads back as "Cancelada" and a two-word code ends up with a space,
            // as in the "em andamento" label checked below. A null value throws at ToLower and an
            // empty one at aux[0].
            get
            {
                var aux = stat.ToLower().ToCharArray();
                aux[0] = char.ToUpper(aux[0]);
                return new string(aux).Replace("_", " ");
            }
            set { stat = value; }
        }

        public DateTime startDate { get; set; }
        public DateTime deadlineDate { get; set; }
        public string description { get; set; }
        public string pesquisaSatisfacao { get; set; }
        public string historic { get; set; }
        public string endereco { get; set; }
        public bool isCancel { get; set; }
        public string stringHtml { get; set; }
        public int steps
        {
            get
            {
                // "aberta" and "em andamento" give 3, "finalizada" and "cancelada" give 4, and any
                // other status gives 2.
                if (status.ToLower().Equals("aberta"))
                {
                    return 3;
                }
                else if (status.ToLower().Equals("finalizada"))
                {
                    return 4;
                }
                else if (status.ToLower().Equals("cancelada"))
                {
                    return 4;
                }
                else if (status.ToLower().Equals("em andamento"))
                {
                    return 3;
                }
                else
                {
                    return 2;
                }
            }
        }

        public bool HasAddress
        {
            get
            {
                // Text made only of the separator ",  - " (comma, two spaces, dash, space) reduces
                // to empty and yields false, as do null and empty; any other character left over
                // yields true.
                if (string.IsNullOrEmpty(endereco))
                {
                    return false;
                }
                else
                {
                    if (string.IsNullOrEmpty(endereco.Replace(",  - ", "")))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        public Microsoft.Maui.Graphics.Color ColorByStatus
        {
            get
            {
                // An unrecognized status falls back to green, the same colour as "aberta".
                if (status.ToLower().Equals("aberta"))
                {
                    return Microsoft.Maui.Graphics.Colors.Green;
                }
                else if (status.ToLower().Equals("finalizada"))
                {
                    return Microsoft.Maui.Graphics.Colors.Black;
                }
                else if (status.ToLower().Equals("cancelada"))
                {
                    return Microsoft.Maui.Graphics.Colors.Red;
                }
                else if (status.ToLower().Equals("em andamento"))
                {
                    return Microsoft.Maui.Graphics.Colors.Gold;
                }
                else
                    return Microsoft.Maui.Graphics.Colors.Green;
            }
        }

        public bool IsAnnon { get; set; } = false;
    }
}
