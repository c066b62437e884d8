/*
 * Holds an address for a popup and makes only its missing fields editable, so the user fills in
 * just the gaps. The constructor stores the popup and the address, then sets each enable flag once
 * from the address's current values. Continue closes the popup with the address as its result,
 * while Cancel closes it with null.
 */
using AlohaKit;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Models;
using CynoTo.Models.Address;
using CynoTo.View.Popups;
using Microsoft.Maui.Storage;

namespace CynoTo.ViewModels.Popups
{
    public partial class AddressDataCompleteViewModel : ObservableObject
    {
        [ObservableProperty]
        private AddressDataComplete view;

        [ObservableProperty]
        private AddressModel address;

        [ObservableProperty]
        private bool cepIsEnabled;

        [ObservableProperty]
        private bool addressIsEnabled;

        [ObservableProperty]
        private bool cityIsEnabled;

        [ObservableProperty]
        private bool stateIsEnabled;

        [ObservableProperty]
        private bool numberIsEnabled;

        [ObservableProperty]
        private bool neighborhoodIsEnabled;

        public AddressDataCompleteViewModel(AddressDataComplete addressDataComplete, AddressModel model)
        {
            View = addressDataComplete;
            Address = model;

            // A field is editable only when it is null or empty; for example, ZipCode "" gives
            // CepIsEnabled true, while a filled ZipCode stays locked.
            this.CepIsEnabled = Address.ZipCode == null || Address.ZipCode.Equals("");
            this.AddressIsEnabled = Address.Address == null || Address.Address.Equals("");
            this.CityIsEnabled = Address.City == null || Address.City.Equals("");
            this.StateIsEnabled = Address.State == null || Address.State.Equals("");
            // Number also counts "0" as missing, so an address with number "0" keeps that field
            // editable.
            this.NumberIsEnabled = Address.Number == null || Address.Number.Equals("") || Address.Number.Equals("0");
            this.NeighborhoodIsEnabled = Address.Neighborhood == null || Address.Neighborhood.Equals("");
        }

        [RelayCommand]
		private void Continue() 
		{ 
            View.Close(Address);
        }

        [RelayCommand]
        private void Cancel()
        {
            // A null result sets cancelling apart from Continue, which returns the address object.
            View.Close(null);
        }
    }
}
