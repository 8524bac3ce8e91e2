/*
 * Manages files in a hidden .ixremex folder inside the app's external files directory: it saves
 * bytes, checks for and reads files, and opens a file in another app. Every public method calls
 * GetPermission, which checks the storage permission and requests it once when it isn't granted.
 * Without that permission, saves do nothing, and checks and reads return false or null. OpenFile
 * maps the extension to a MIME type, builds a view intent through CreateIntent and starts it,
 * showing a toast if starting fails. Save, check and read combine _path with the name through
 * Path.Combine, while CreateIntent appends it to _path directly.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.PM;
using Java.IO;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using IXREMEX;
using IXREMEX.Core.Services;

namespace IXREMEX.Droid.Services
{
    public class FileManagerService : IFileManagerService
    {
        /// <summary>
        /// Evaluated once per instance. The trailing slash lets CreateIntent append a name by plain
        /// concatenation.
        /// </summary>
        private readonly string _path = $"{Application.Context.GetExternalFilesDir(string.Empty)}/.ixremex/";

        public async Task OpenFile(string filePath)
        {
            var mimeType = "";
            var extension = System.IO.Path.GetExtension(filePath);
            switch (extension?.ToLower())
            {
                case ".doc":
                case ".docx":
                case ".docm":
                    mimeType = "application/msword";
                    break;
                case ".pdf":
                    mimeType = "application/pdf";
                    break;
                case ".xls":
                case ".xlsx":
                    mimeType = "application/vnd.ms-excel";
                    break;
                // All three image extensions map to image/jpeg.
                case ".jpg":
                case ".jpeg":
                case ".png":
                    mimeType = "image/jpeg";
                    break;
                case null:
                    break;
                default:
                    mimeType = "*/*";
                    break;
            }

            // Built before the try, so an exception raised while creating the intent reaches the
            // caller rather than the toast below.
            var intent = CreateIntent(filePath, mimeType);
            try
            {
                // Without permission the method returns quietly and nothing is opened.
                if (await GetPermission())
                {
                    Application.Context.StartActivity(intent);
                }
            }
            catch (Exception)
            {
                // An exception from StartActivity, such as no app handling the MIME type, ends
                // here with a short toast naming the extension.
                Toast.MakeText(Application.Context, $"No application available to view {extension} file", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Returns true only when the storage permission ends up granted, either already or after
        /// one request. An exception from the plugin counts as not granted.
        /// </summary>
        private async Task<bool> GetPermission()
        {
            var result = false;
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>();
                if (status != PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>() == PermissionStatus.Granted)
                    {
                        status = PermissionStatus.Granted;
                    }
                }

                if (status == PermissionStatus.Granted)
                {
                    result = true;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public async Task SaveFile(string filename, byte[] file)
        {
            var haveFilePermission = await GetPermission();
            // Without permission nothing is written and no error is raised.
            if (haveFilePermission)
            {
                // The folder must exist first because WriteAllBytes doesn't create missing
                // directories. An existing file with the same name is overwritten.
                CreateDirectory();
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(_path, filename), file);
            }
        }

        public async Task<bool> ExistFile(string filename)
        {
            var haveFilePermission = await GetPermission();
            // Short-circuits, so without permission the file system isn't touched and the result
            // is false.
            return haveFilePermission && System.IO.File.Exists(System.IO.Path.Combine(_path, filename));
        }

        /// <summary>
        /// Builds a view intent for _path plus filePath. The application parameter carries the MIME
        /// type chosen by OpenFile.
        /// </summary>
        private Intent CreateIntent(string filePath, string application)
        {
            var file = new Java.IO.File(_path + filePath);
            file.SetReadable(true);
            var contentUri = Android.Net.Uri.FromFile(file);
            var intent = new Intent(Intent.ActionView);
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N)
            {
                var packageName = Application.Context.PackageName;
                contentUri = FileProvider.GetUriForFile(Application.Context, packageName + ".fileprovider", file);
            }

            intent.SetDataAndType(contentUri, application);
            // GrantReadUriPermission lets the receiving app read the content URI. NewTask is
            // required because the activity is started from the application context rather than an
            // activity.
            intent.SetFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewDocument | ActivityFlags.NewTask);

            return intent;
        }

        private void CreateDirectory()
        {
            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }
        }

        public async Task<byte[]> GetFileImage(string filename)
        {
            try
            {
                var haveFilePermission = await GetPermission();

                if (haveFilePermission)
                {
                    // Permission is checked again inside ExistFile, so the plugin is consulted
                    // twice per call.
                    var haveRestoreFile = await ExistFile(filename);
                    if (haveRestoreFile)
                    {
                        return System.IO.File.ReadAllBytes(System.IO.Path.Combine(_path, filename));
                    }
                }

                // Returns null both when permission is missing and when the file doesn't exist, so
                // the two cases look the same to callers.
                return null;
            }
            catch (Exception)
            {
                // Read errors also map to null instead of propagating.
                return null;
            }
        }
    }
}
