/*
 * Maps file extensions to MIME types and lists the media types a file picker accepts on the
 * running platform.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CynoTo.Helpers
{
    public class FileHelper
    {
        public FileHelper()
        {

        }

        /// <summary>
        /// The extension needs its leading dot and is lowercased, so ".JPG" gives "image/jpeg"; an
        /// unknown one such as "jpg" hits the default pair and returns null.
        /// </summary>
        public static string GetFileType(string extension)
        {
            var mimeTypes = new Dictionary<string, string>() {

                 {".mp4", "video/mp4"},
                 {".m4a", "audio/m4a"},
                 {".opus", "audio/opus"},
                 {".mp3", "audio/mp3"},
                 {".jpg","image/jpeg"},
                 {".png", "image/png"},
                 {".gif", "image/gif"},
                 {".jpeg", "image/jpeg"},
                 {".mov", "video/quicktime"},
                 {".doc","application/msword" },
                 {".pdf","application/pdf" },
            };

            return mimeTypes.Where(x => x.Key == extension.ToLower()).FirstOrDefault().Value;
        }

        public static string[] GetTypesByPlatform()
        {
            if(Microsoft.Maui.Controls.Device.RuntimePlatform.ToLower().Equals("android"))
                return new[] { "video/mp4",
                               "audio/opus",
                               "audio/mp3",
                               "audio/m4a",
                               "audio/mp4",
                               "audio/ogg",
                               "audio/*",
                               "application/msword",
                               "application/pdf" };
            else
                return new[] { "public.image",
                                    "public.audio",
                                    "public.movie",
                                    "public.video"
                             };
        }
    }
}
