/*
 * Places the database file IXREMEXDatabase.db3 in the Personal special folder, and checks whether
 * a file exists at a given path.
 */
using System;
using System.IO;
using Quatadex.Mobile.Data.Core;

namespace IXREMEX.Droid.Services
{
    public class DatabasePathProvider : IDatabasePathProvider
    {
        public bool DatabaseFileExists(string path)
        {
            // Returns false, not an error, for a null or empty path.
            return File.Exists(path);
        }

        public string GetDatabasePath()
        {
            var personalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return Path.Combine(personalFolder, "IXREMEXDatabase.db3");
        }
    }
}
