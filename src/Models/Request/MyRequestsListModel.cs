using System;

namespace CynoTo.Models.Request
{
    public class MyRequestsListModel
    {
        public string UrlImage { get; set; }
        public string Name { get; set; }
        string status;
        /// <summary>
        /// Returns the status in lower case with the first letter capitalized and underscores
        /// turned into spaces, like the details model, for example "EM_ANDAMENTO" becomes "Em
        /// andamento"; a null or empty status throws.
        /// </summary>
        public string Status
        {
            get
            {
                var aux = status.ToLower().ToCharArray();
                aux[0] = char.ToUpper(aux[0]);
                return new string(aux).Replace("_", " ");
            }
            set { status = value; }
        }
        public string StatusString { get; set; }
        public string Protocolo { get; set; }
        public int IdRequest { get; set; }

        /// <summary>
        /// Maps a status to its color by comparing the lowered text. Any status not listed gets
        /// green, the same as "aberta".
        /// </summary>
        public Microsoft.Maui.Graphics.Color ColorByStatus
        {
            get
            {
                if (Status.ToLower().Equals("aberta"))
                {
                    return Microsoft.Maui.Graphics.Colors.Green;
                }
                else if (Status.ToLower().Equals("finalizada"))
                {
                    return Microsoft.Maui.Graphics.Colors.Black;
                }
                else if (Status.ToLower().Equals("cancelada"))
                {
                    return Microsoft.Maui.Graphics.Colors.Red;
                }
                else if (Status.ToLower().Equals("em andamento"))
                {
                    return Microsoft.Maui.Graphics.Colors.Gold;
                }
                else
                    return Microsoft.Maui.Graphics.Colors.Green;
            }
        }
    }
}
