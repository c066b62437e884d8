/*
 * Lets the user pick camera, gallery or file, and closes the popup with the choice as an int: 1
 * for camera, 2 for gallery and 3 for file. Each command sets type before awaiting
 * view.CloseAsync, so view must be assigned before any command runs.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using CynoTo.View.Popups;

namespace CynoTo.ViewModels.Popups
{
    public partial class SelectMediaPopupViewModel : ObservableObject
    {
        [ObservableProperty]
        ImageSource iconCamera;

        [ObservableProperty]
        ImageSource galeryIcon;

        [ObservableProperty]
        ImageSource fileIcon;

        /// <summary>
        /// Stays 0 until a command runs, then holds the last code passed to CloseAsync.
        /// </summary>
        public int type = 0;

        public SelectMediaPopup view;

        public Command CameraCommand { get; set; }

        public Command GalleryCommand { get; set; }
        public Command FileCommand { get; set; }

		public SelectMediaPopupViewModel()
		{
			CameraCommand = new Command(async () =>
			{
				await SelectCameraType();
			});
            GalleryCommand = new Command(async () =>
            {
               await SelectGalleryType();
            });
            FileCommand = new Command(async () =>
            {
                await SelectAttachmentType();
            });
            // The icons are loaded once in the constructor, from files named after each option.
            GaleryIcon = ImageHelper.GetImageSourceFromFile ("gallery");
            IconCamera = ImageHelper.GetImageSourceFromFile("camera");
            FileIcon = ImageHelper.GetImageSourceFromFile("attachment");
		}

        private async Task SelectCameraType() 
        {
            type = 1;
            await view.CloseAsync(type);
        }

        private async Task SelectGalleryType() 
        {
            type = 2;
            await view.CloseAsync(type);
        }

         private async Task SelectAttachmentType() 
        {
            type = 3;
            await view.CloseAsync(type);
        }
    }
}
