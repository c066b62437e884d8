/*
 * Returns the path of a camera photo, a picked photo or a picked PDF or Word file, after asking
 * PermissionHelper for the permissions it needs. Storage permission is requested only on Android
 * with a major version below 13 and is counted as granted everywhere else. On iOS each method
 * waits 100 ms before opening the picker. A refused permission, an unsupported camera or an empty
 * result becomes an Exception with an ErrorStrings message. TakePhoto copies the capture into the
 * cache directory and returns that copy's path, while the pickers return the picked file's own
 * path.
 */
using System;
using Microsoft.Maui.Graphics.Platform;

namespace CynoTo.Helpers;

public class CameraHelper
{
    public static async Task<string> TakePhoto()
    {
      
        PermissionStatus CameraPermission = await PermissionHelper.CheckAndRequestCameraPermission();
        var StoragePermission = DeviceInfo.Platform == DevicePlatform.Android && DeviceInfo.Version.Major < 13
            ? await PermissionHelper.CheckAndRequestStoragePermission() : PermissionStatus.Granted;

        if (CameraPermission.Equals(PermissionStatus.Granted) && StoragePermission.Equals(PermissionStatus.Granted))
        {
            if (MediaPicker.IsCaptureSupported)
            {
                if(DeviceInfo.Platform.Equals(DevicePlatform.iOS))
                    await Task.Delay(100);

                var result = await MediaPicker.CapturePhotoAsync();
                // A null result, where the capture returned no photo, is reported as
                // ImageNotSelected.
                if (result == null) throw new Exception(CynoTo.Strings.ErrorStrings.ImageNotSelected);

                // Copying into the cache keeps the file readable after the picker result is gone;
                // an existing file with the same name is replaced.
                var localFilePath = Path.Combine(FileSystem.CacheDirectory, result.FileName);

                using (var sourceStream = await result.OpenReadAsync())
                {
                    using (var localFileStream = File.Create(localFilePath))
                    {
                        await sourceStream.CopyToAsync(localFileStream);                      
                        // Returning inside both using blocks still disposes both streams before
                        // the caller resumes, so the cached copy is fully written and closed.
                        return localFilePath;
                    }
                }
            }
            else
                throw new Exception(CynoTo.Strings.ErrorStrings.CameraNotAvailable);
        }
        else
            throw new Exception(CynoTo.Strings.ErrorStrings.PermissionsNotGranted);
    }

    public static async Task<string> PickPhoto()
    {
       
        var StoragePermission = DeviceInfo.Platform == DevicePlatform.Android && DeviceInfo.Version.Major < 13
            ? await PermissionHelper.CheckAndRequestStoragePermission() : PermissionStatus.Granted;

        if (StoragePermission.Equals(PermissionStatus.Granted))
        {
            if (DeviceInfo.Platform.Equals(DevicePlatform.iOS))
                await Task.Delay(100);

            var photo = await MediaPicker.PickPhotoAsync();

            if (photo == null) throw new Exception(CynoTo.Strings.ErrorStrings.ImageNotSelected);

            return photo.FullPath;
        }
        else
            throw new Exception(CynoTo.Strings.ErrorStrings.PermissionsNotGranted);
    }

    public static async Task<string> PickFile()
    {
      
        var StoragePermission = DeviceInfo.Platform == DevicePlatform.Android && DeviceInfo.Version.Major < 13
            ? await PermissionHelper.CheckAndRequestStoragePermission() : PermissionStatus.Granted;

        if (StoragePermission.Equals(PermissionStatus.Granted))
        {
           if (DeviceInfo.Platform.Equals(DevicePlatform.iOS))
               await Task.Delay(100);

           // Only Android and iOS have entries: MIME types on Android and Apple type identifiers
           // on iOS, both covering PDF and Word documents.
           var result  =  await FilePicker.PickAsync(new PickOptions 
            {
                FileTypes = new FilePickerFileType(new Dictionary<DevicePlatform, IEnumerable<string>> {
                { DevicePlatform.Android, new string[] { "application/msword", "application/pdf" } },
                { DevicePlatform.iOS, new string[] { "com.adobe.pdf", "org.openxmlformats.wordprocessingml.document" } }
                })
            });


            if (result == null) throw new Exception(CynoTo.Strings.ErrorStrings.FileNotSelected);

            return result.FullPath;
        }
        else
            throw new Exception(CynoTo.Strings.ErrorStrings.PermissionsNotGranted);
    }

    /// <summary>
    /// Instance method, unlike the others; returns the image bytes, or null when a large stream
    /// cannot be decoded.
    /// </summary>
    public async Task<byte[]> ResizePhotoStream(FileResult photo)
    {
        byte[] bytes = null;
        using (Stream stream = await photo.OpenReadAsync())
        {
            // Only streams over 5,000,000 bytes are decoded, shrunk so the longer side is at most
            // 720 and re-encoded; a 6 MB photo is resized, while a 4 MB one is returned byte for
            // byte.
            if (stream.Length > 5000000)
            {
                var image = PlatformImage.FromStream(stream);
                if (image == null) return null;
                var imageDownSized = image.Downsize(720, true);
                bytes = imageDownSized.AsBytes();
            }
            else
            {
                using (BinaryReader br = new BinaryReader(stream))
                {
                    // The int cast cannot overflow here, because this branch only sees lengths up
                    // to 5,000,000.
                    bytes = br.ReadBytes(((int)stream.Length));
                }
            }
        }
        return bytes;
    }
}
