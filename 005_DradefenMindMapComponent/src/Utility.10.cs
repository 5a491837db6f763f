using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Useful functions.
    /// </summary>
    public partial class Utility
    {
        /// <summary>
        /// convert the theme name to theme file name.
        /// </summary>
        /// <param name="themeName">The theme name.</param>
        /// <returns>The theme file name.</returns>
        public static string ConvertThemeNameToThemeFileName(string themeName)
        {
            // Unknown or null theme names fall through to the default theme file.
            string fileName = "glaze_default.xml";
            // Matching is exact and case-sensitive, so "argon" does not map to "argon.xml".
            switch (themeName)
            {
                case "default":
                    fileName = "glaze_default.xml";
                    break;
                case "purewhite":
                    fileName = "glaze_purewhite.xml";
                    break;
                case "qingxinlvzhi":
                    fileName = "glaze_qingxinlvzhi.xml";
                    break;
                case "heitianeye":
                    fileName = "glaze_heitianeye.xml";
                    break;
                case "Argon":
                    fileName = "argon.xml";
                    break;
                case "Crom":
                    fileName = "crom.xml";
                    break;
                case "Caesium":
                    fileName = "caesium.xml";
                    break;
                case "0xFF0N0":
                    fileName = "0xFF0N0.xml";
                    break;
                case "20": fileName = "20.xml";
                    break;
                case "30":
                    fileName = "30.xml";
                    break;
                case "Fmk":
                    fileName = "fmk.xml";
                    break;
                case "iPhone":
                    fileName = "iphone.xml";
                    break;
                case "Theme of Calcium":
                    fileName = "calcium.xml";
                    break;
                case "Lead":
                    fileName = "pb.xml";
                    break;
                case "Paper":
                    fileName = "paper.xml";
                    break;
                case "Gels":
                    fileName = "CosmosLily.xml";
                    break;
                case "Muse":
                    fileName = "CosmosMuse.xml";
                    break;
                case "Lapis Lazuli":
                    fileName = "ExoticLapislazuli.xml";
                    break;
                case "Hg":
                    fileName = "Hg.xml";
                    break;
                default:
                    break;
            }
            return fileName;
        }

        /// <summary>
        /// Gets the image source urL from.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns>The BitmapImage.</returns>
        public static BitmapImage GetImageSourceFromUrl(string url)
        {
            // Null or empty input gives no image rather than an exception.
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            // The scheme and prefix tests ignore case; the address itself keeps its case.
            string lowerUrl = url.ToLower();
            if (lowerUrl.Contains("://"))
            {
                // Web addresses go through GetServerImageUrlAdditional before loading; other
                // references are used unchanged.
                url = GetServerImageUrlAdditional(url);
                return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
            }
            else if (lowerUrl.StartsWith("/") || lowerUrl.StartsWith("pack"))
            {
                return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
            }

            return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Gets the image url from image folder.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>The image data.</returns>
        public static BitmapImage GetImageSourceFromImageFolder(string filePath)
        {
            // The "Images" prefix test is case-sensitive here, unlike
            // GetImageSourceUrlFromImageFolder, which lower-cases first.
            if (filePath.StartsWith("Images"))
            {
                return new BitmapImage(new Uri(filePath, UriKind.RelativeOrAbsolute));
            }
            else if (filePath.StartsWith("pack"))
            {
                // A "pack" reference is already complete, as in the "pack" branch of
                // GetImageSourceUrlFromImageFolder.
                return new BitmapImage(new Uri(filePath, UriKind.RelativeOrAbsolute));
            }
            else
            {
                // Bare names are taken to live in the built-in image folder, so "a.png" becomes
                // "/Images/a.png".
                filePath = "Images/" + filePath;
                return new BitmapImage(new Uri("/" + filePath, UriKind.RelativeOrAbsolute));
            }
        }

        /// <summary>
        /// Gets the image data from image folder.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>The image data.</returns>
        public static byte[] GetImageDataFromImageFolder(string filePath)
        {
            Uri uri = null;
            if (filePath.StartsWith("Images"))
            {
                uri = new Uri(filePath, UriKind.RelativeOrAbsolute);
            }
            else
            {
                if (!filePath.StartsWith("pack"))
                {
                    filePath = "Images/" + filePath;
                }

                uri = new Uri(filePath.StartsWith("pack") ? filePath : "/" + filePath, UriKind.RelativeOrAbsolute);
            }

            // GetResourceStream looks the URI up among the application's packaged resources; the
            // branches above build a path such as "/Images/x.png" for it, or keep a pack address.
            System.Windows.Resources.StreamResourceInfo resourceInfo = System.Windows.Application.GetResourceStream(uri);
            byte[] temp;
            using (resourceInfo.Stream)
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // USEROPTIONOBJECTSTORAGE sets the read chunk size only; the loop below copies the
                // whole stream whatever its value, so it must be at least 1.
                long size = USEROPTIONOBJECTSTORAGE;
                byte[] buffer = new byte[size];
                int num = 0;
                // Read returns 0 only at end of stream, so every chunk is appended until the
                // resource is exhausted.
                while ((num = resourceInfo.Stream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    ms.Write(buffer, 0, num);
                }

                temp = ms.ToArray();
            }

            return temp;
        }

        /// <summary>
        /// Get Image Source Url From Image Folder.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Image Source Url From Image Folder.</returns>
        public static string GetImageSourceUrlFromImageFolder(string filePath)
        {
            // Because of lower-casing, the result always uses "/images/", the form
            // GetImageSourceShortUri expects.
            filePath = filePath.ToLower();
            if (filePath.StartsWith("images"))
            {
                return "/" + filePath;
            }
            else if (filePath.StartsWith("pack"))
            {
                return filePath;
            }
            else if (filePath.StartsWith("http"))
            {
                return filePath;
            }
            else if (filePath.StartsWith("file"))
            {
                return filePath;
            }
            else
            {
                // For example "star.png" becomes "/images/star.png".
                filePath = "images/" + filePath;
                return "/" + filePath;
            }
        }

        /// <summary>
        /// GetImage Source ShortUri.
        /// </summary>
        /// <param name="fullsource">The full source.</param>
        /// <returns>ImageSource ShortUri.</returns>
        public static string GetImageSourceShortUri(string fullsource)
        {
            // Only paths in the "/images/" form produced above are shortened; anything else,
            // including null, gives an empty string. "/images/star.png" gives "star.png".
            if (!string.IsNullOrEmpty(fullsource) && fullsource.StartsWith("/images/"))
            {
                return fullsource.Substring("/images/".Length);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
