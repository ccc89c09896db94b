/// <summary>
/// Finds a card image file and packs a directory's files into a zip in the temp folder.
/// PickFilePath can first ask the user with an open-file dialog. If nothing is chosen, it searches
/// dir for two looked-up base names with each extension from AppHelper.GetImageExtensions.
/// CreateZipArchive zips the top-level files of dir that pass a name and extension filter and then
/// adds the card file under a fixed entry name. It sets fontIncluded when it meets a file that is
/// neither allowed nor of one looked-up extension. GetDefaultCode always returns 0.
/// </summary>
internal sealed class FileHelper {
    
    /// <summary>
    /// Returns the chosen or found full path, or an empty string. With silent true, a cancelled
    /// dialog returns empty at once. Otherwise an info message is shown and the directory search
    /// still runs. Any exception is reported through ErrorReporter and also yields empty.
    /// </summary>
    internal static string PickFilePath(string dir, System.Windows.Forms.Form main, bool anyCard, bool silent) {
        System.Windows.Forms.OpenFileDialog of;
        string name;
        int ii;
        string[] exts;
        string ff;
        string f;
        string ret;
        try {
            exts = AppHelper.GetImageExtensions();
            name = string.Empty;
            ff = string.Empty;
            f = string.Empty;
            // With anyCard false there is no dialog and only the directory search runs.
            if (anyCard) {
                of = new System.Windows.Forms.OpenFileDialog();
                try {
                    of.InitialDirectory = dir;
                    of.Title = Localizer.Translate(StringLookup.Get(1635204665));
                    string s = string.Empty;
                    // The filter is six looked-up pieces appended in order. OpenFileDialog rejects
                    // a filter string that is not well formed.
                    s = (s + StringLookup.Get(1635204653));
                    s = (s + StringLookup.Get(1635240182));
                    s = (s + StringLookup.Get(1635240096));
                    s = (s + StringLookup.Get(1635239973));
                    s = (s + StringLookup.Get(1635240052));
                    s = (s + StringLookup.Get(1635240344));
                    of.Filter = s;
                    of.AddExtension = true;
                    System.Windows.Forms.DialogResult r = of.ShowDialog(main);
                    // Pending messages, such as repaints of the area the dialog covered, are
                    // processed before the method goes on.
                    System.Windows.Forms.Application.DoEvents();
                    // An OK result with an empty FileName is treated the same as Cancel.
                    if (((r != System.Windows.Forms.DialogResult.Cancel) 
                                && (of.FileName != string.Empty))) {
                        name = of.FileName;
                    }
                    else {
                        if (silent) {
                            ret = string.Empty;
                            return ret;
                        }
                        string ls = Localizer.Translate(StringLookup.Get(1635205015));
                        AppHelper.ShowInfo(main, ls);
                    }
                }
                finally {
                    // Runs on the silent early return too.
                    of.Dispose();
                }
            }
            // name is still empty here when anyCard is false, or when the dialog was cancelled
            // without silent.
            if ((name == string.Empty)) {
                // Extensions are tried in GetImageExtensions order. For each one the first base
                // name wins over the second, and the first hit ends the search.
                for (ii = 0; (ii < exts.Length); ii = (ii + 1)) {
                    // For example, with extensions tried as .png and then .jpg, a directory that
                    // holds only the second base name with .png returns that path before any .jpg
                    // file is checked.
                    ff = (dir + (System.IO.Path.DirectorySeparatorChar + (StringLookup.Get(1635196813) + exts[ii])));
                    f = (dir + (System.IO.Path.DirectorySeparatorChar + (StringLookup.Get(1635229709) + exts[ii])));
                    if (System.IO.File.Exists(ff)) {
                        name = ff;
                        break;
                    }
                    if (System.IO.File.Exists(f)) {
                        name = f;
                        break;
                    }
                }
            }
            ret = name;
        }
        catch (System.Exception e) {
            ErrorReporter.ShowError(main, e.Message);
            ret = string.Empty;
        }
        return ret;
    }
    
    /// <summary>
    /// The zip goes to the temp path as nam plus a looked-up suffix. File.Create replaces any
    /// existing file there. The path is returned and the caller owns the file. Only files directly
    /// in dir are read, not subdirectories. Exceptions propagate after the stream is disposed.
    /// </summary>
    internal static string CreateZipArchive(string dir, string nam, string cardFileName, bool laHidden, out bool fontIncluded) {
        string[] exts;
        string file;
        string f;
        int i;
        ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
        byte[] fileBytes;
        // One Crc32 is reset and reused for every entry.
        ICSharpCode.SharpZipLib.Checksum.Crc32 c = new ICSharpCode.SharpZipLib.Checksum.Crc32();
        fontIncluded = false;
        System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dir);
        string zipFileName = (System.IO.Path.GetTempPath() + (nam + StringLookup.Get(1635189115)));
        exts = AppHelper.GetImageExtensions();
        ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(zipFileName));
        try {
            System.IO.FileInfo[] fs = di.GetFiles();
            foreach (System.IO.FileInfo fi in fs) {
                file = fi.FullName;
                f = System.IO.Path.GetFileName(file);
                string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(file);
                bool found = false;
                bool allow = false;
                // found becomes true once the file's extension matches any image extension,
                // ignoring case.
                for (i = 0; (i < exts.Length); i = (i + 1)) {
                    if ((fi.Extension.ToLower() == exts[i].ToLower())) {
                        found = true;
                    }
                }
                if ((found 
                            || (f.ToLower() == StringLookup.Get(1635193556)))) {
                    allow = true;
                }
                // Overrides found: this looked-up name is zipped only when laHidden is true, even
                // with an image extension.
                if ((f.ToLower() == StringLookup.Get(1635205006))) {
                    allow = laHidden;
                }
                if ((f.ToLower() == StringLookup.Get(1635193556))) {
                    allow = true;
                }
                // Checked before the base-name rule below, so a file dropped only by that rule
                // does not set fontIncluded.
                if (((fi.Extension.ToLower() != StringLookup.Get(1635221802)) 
                            && (allow == false))) {
                    fontIncluded = true;
                }
                // Case-sensitive, unlike the checks above. A file in dir with the card entry's
                // base name is skipped, so it cannot clash with the card entry added below.
                if ((fileNameWithoutExtension == StringLookup.Get(1635248877))) {
                    allow = false;
                }
                if ((allow == true)) {
                    fileBytes = System.IO.File.ReadAllBytes(file);
                    entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(fi.Name);
                    // Size and Crc come from the full byte array and are set before PutNextEntry,
                    // which writes the entry header.
                    entry.DateTime = System.DateTime.Now;
                    entry.Size = fileBytes.Length;
                    c.Reset();
                    c.Update(fileBytes);
                    entry.Crc = c.Value;
                    zipStream.PutNextEntry(entry);
                    zipStream.Write(fileBytes, 0, fileBytes.Length);
                }
            }
            // An empty cardFileName adds no card entry. Otherwise the card is stored under the
            // fixed base name with its own extension, so a source ending in .jpg becomes that name
            // plus .jpg.
            if ((cardFileName != string.Empty)) {
                System.IO.FileInfo ff = new System.IO.FileInfo(cardFileName);
                fileBytes = System.IO.File.ReadAllBytes(cardFileName);
                entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry((StringLookup.Get(1635248877) + System.IO.Path.GetExtension(ff.FullName)));
                entry.DateTime = System.DateTime.Now;
                entry.Size = fileBytes.Length;
                c.Reset();
                c.Update(fileBytes);
                entry.Crc = c.Value;
                zipStream.PutNextEntry(entry);
                zipStream.Write(fileBytes, 0, fileBytes.Length);
            }
            // Finish writes the zip's central directory before the stream is disposed.
            zipStream.Finish();
        }
        finally {
            zipStream.Dispose();
        }
        return zipFileName;
    }
    
    internal static int GetDefaultCode() {
        return 0;
    }
}
