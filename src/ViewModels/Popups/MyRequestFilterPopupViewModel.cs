/*
 * Collects filters for a request list and closes the popup with the result: one status option, a
 * month and year, or a protocol number. FilterRequestsCommand first runs
 * CheckIfDateIsFullyChecked, which stops on a half-filled date and otherwise calls Complete.
 * Complete turns the chosen status and date range into a formatted string and passes it to
 * view.Close. When only a protocol number is given, it closes with an int instead. The month and
 * year lists are built once in the constructor, and the view passed there is the only popup this
 * model closes.
 */
using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Views.Popups;
using CynoTo.Strings.Popups;
using CynoTo.Strings;
using Microsoft.Maui.Controls;
using System.Linq;
using System.Threading.Tasks;

namespace CynoTo.ViewModels.Popups
{
    public partial class MyRequestFilterPopupViewModel : ObservableObject
    {
        [ObservableProperty]
        public ObservableCollection<MonthListModel> monthList;

        [ObservableProperty]
        public ObservableCollection<string> yearList;

        private Microsoft.Maui.Controls.Image closeIcon;

        public Microsoft.Maui.Controls.Image CloseIcon
        {
            get { return closeIcon; }
            set { base.SetProperty(ref closeIcon, value); }
        }

        private ImageSource checkBoxIcon;

        public ImageSource CheckBoxIcon
        {
            get { return checkBoxIcon; }
            set  { base.SetProperty (ref checkBoxIcon, value); }
        }

        private string protocolToSearch;

        public string ProtocolToSearch
        {
            get { return protocolToSearch; }
            set { base.SetProperty(ref protocolToSearch, value); }
        }

        private ImageSource numIcon;

        public ImageSource NumIcon
        {
            get { return numIcon; }
            set { base.SetProperty(ref numIcon, value); }
        }

        private ImageSource calendarIcon;

        public ImageSource CalendarIcon
        {
            get { return calendarIcon; }
            set { base.SetProperty(ref calendarIcon, value); }
        }

        private ImageSource arrowDownIcon;

        public ImageSource ArrowDownIcon
        {
            get { return arrowDownIcon; }
            set { base.SetProperty(ref arrowDownIcon, value); }
        }

        public Command FilterRequestsCommand { get; set; }

        public Command CloseCommand { get; set; }

        public object statusSelected;

        public object StatusSelected 
        {
            get { return statusSelected; }
            set  { base.SetProperty (ref statusSelected, value); }
        }

        [ObservableProperty]
        public bool rdAberta;

        [ObservableProperty]
        public bool rdAndamento;

        [ObservableProperty]
        public bool rdCancelada;

        [ObservableProperty]
        public bool rdFinalizada;

        private MonthListModel selectedMonth;


        /// <summary>
        /// Setting SelectedMonth can also set SelectedYear, so the year's change notification is
        /// raised before the month's own.
        /// </summary>
        public MonthListModel SelectedMonth 
        {
            get { return selectedMonth; }
            set
            {
                // A month picked before any year sets the year to the first YearList entry
                // ("2010"), or "2024" if the list is empty; a year already chosen is kept.
                SelectedYear ??= YearList.FirstOrDefault() ?? "2024";
                base.SetProperty(ref selectedMonth, value);
            }
        }

        private string selectedYear;

        public string SelectedYear
        {
            get { return selectedYear; }
            set { base.SetProperty(ref selectedYear, value); }
        }

        /// <summary>
        /// The popup that Complete closes with the filter result; it is set once in the
        /// constructor.
        /// </summary>
        MyRequestFilterPopup view;

        public MyRequestFilterPopupViewModel (MyRequestFilterPopup view)
        {
            this.view = view;
            CloseIcon = ResourceHelper.GetImageFromResource("close", 20, 20);
            CheckBoxIcon = ResourceHelper.GetImageSource("checkbox");
            NumIcon = ResourceHelper.GetImageSource("numeric");
            CalendarIcon = ResourceHelper.GetImageSource("calendar");
            ArrowDownIcon = ResourceHelper.GetImageSource("arrowDown");
            // This path applies the month/year check. The CompleteCommand generated from
            // [RelayCommand] calls Complete directly and skips that check.
            FilterRequestsCommand = new Command(async () => 
            {
				await CheckIfDateIsFullyChecked();
            });
            CreateMonthList();
            CreateYearList();

            // All status options start unchecked, so Complete falls through to the date and
            // protocol checks until one of them is set.
            RdAberta = false;
            RdCancelada = false;
            RdAndamento = false;
            RdFinalizada = false;
        }

        void CreateYearList () 
        {
            YearList = new ObservableCollection<string>();
            // Years 2010 through the current year inclusive, stored as strings and parsed back
            // with int.Parse in Complete.
            for (int i = 2010; i <= DateTime.Now.Year; i++)
            {
                YearList.Add(i.ToString());
            }
        }

        void CreateMonthList ()
        {
            // Each key is the display name, and each value is the two-digit month number that
            // Complete passes to int.Parse.
            MonthList = new ObservableCollection<MonthListModel>()
            {
                new MonthListModel () { key = "Janeiro" , value = "01" },
                new MonthListModel () { key = "Fevereiro" , value = "02" },
                new MonthListModel () { key = "Março" , value = "03" },
                new MonthListModel () { key = "Abril" , value = "04" },
                new MonthListModel () { key = "Maio" , value = "05" },
                new MonthListModel () { key = "Junho" , value = "06" },
                new MonthListModel () { key = "Julho" , value = "07" },
                new MonthListModel () { key = "Agosto" , value = "08" },
                new MonthListModel () { key = "Setembro" , value = "09" },
                new MonthListModel () { key = "Outubro" , value = "10" },
                new MonthListModel () { key = "Novembro" , value = "11" },
                new MonthListModel () { key = "Dezembro" , value = "12" },
            };
        }

        public async Task CheckIfDateIsFullyChecked()
        {
			// && binds tighter than ||, so the alert shows only when exactly one of month and year
			// is set. With both or neither set, the filter is completed.
			if (SelectedMonth != null && string.IsNullOrEmpty(SelectedYear) ||
				SelectedMonth == null && !string.IsNullOrEmpty(SelectedYear))
			{
				await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ErrorStrings.DateRequired, AlertStrings.DisplayOkButton);
				return;
			}
			Complete();
		}

        [RelayCommand]
        void Complete ()
        {
            // Stays empty, with thereIsStatus false, when no status option is checked.
            string statusBackedToServer = string.Empty;
            bool thereIsStatus = false;

            // If several flags are true, the first in the order Aberta, Andamento, Cancelada,
            // Finalizada wins and the rest are ignored.
            if (RdAberta)
            {
                thereIsStatus = true;
                statusBackedToServer = "ABERTA";
            }
            else if (RdAndamento)
            {
                thereIsStatus = true;
                statusBackedToServer = "EM ANDAMENTO";
            }
            else if (RdCancelada)
            {
                thereIsStatus = true;
                statusBackedToServer = "CANCELADA";
            }
            else if (RdFinalizada)
            {
                thereIsStatus = true;
                statusBackedToServer = "FINALIZADA";
            }

            if (thereIsStatus)
            {
                // With a status set, a complete month and year narrows the filter further;
                // otherwise only the status is sent.
                if (SelectedMonth != null && !string.IsNullOrEmpty(SelectedYear))
                {
                    // Builds the first and last day of the chosen month. For example, year "2024"
                    // and month "02" give 01/02/2024, and adding one month then subtracting a day
                    // gives 29/02/2024.
                    var date = new DateTime(int.Parse(SelectedYear), int.Parse(SelectedMonth.value), 1);
                    var fimDoMes = date.AddMonths(1).AddDays(-1);

                    // Spaces in the status become underscores, so "EM ANDAMENTO" is sent as
                    // "EM_ANDAMENTO". The "/" in the date pattern is replaced by the current
                    // culture's date separator.
                    view.Close(string.Format(MyRequestFilterPopupStrings.FilterByDateAndStatus, statusBackedToServer.Replace(" ", "_"), date.ToString("dd/MM/yyyy"), fimDoMes.ToString("dd/MM/yyyy")));
                    return;
                }

                view.Close(string.Format(MyRequestFilterPopupStrings.FilterByStatus, statusBackedToServer.Replace(" ", "_")));
                return;
            }

            // With no status, a complete date alone produces a date-range filter, using the same
            // first-to-last-day calculation.
            if (SelectedMonth != null && !string.IsNullOrEmpty(SelectedYear))
            {
                var date = new DateTime(int.Parse(SelectedYear), int.Parse(SelectedMonth.value), 1);
                var fimDoMes = date.AddMonths(1).AddDays(-1);

                view.Close(string.Format(MyRequestFilterPopupStrings.FilterByDate, date.ToString("dd/MM/yyyy"), fimDoMes.ToString("dd/MM/yyyy")));
                return;
            }

			// The protocol is read only when no status and no complete date are given. Non-numeric
			// or out-of-range text leaves the popup open, as an empty field does.
			if (int.TryParse(ProtocolToSearch, out var request))
			{
				// This branch closes with an int, while every other branch closes with a string.
				view.Close(request);
                return;
			}
            
        }
    }

    /// <summary>
    /// A month entry for the picker: key is the display name, and value is the two-digit month
    /// number.
    /// </summary>
    public class MonthListModel
    {
        public string key { get; set; }
        public string value { get; set; }

    }
}
