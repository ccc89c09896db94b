/*
 * Loads a cursor from a file through the Win32 LoadCursorFromFileW call and wraps the returned
 * handle in a WinForms Cursor.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class CursorLoader
{
 [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
 private static extern IntPtr LoadCursorFromFile(string fileName);

 public CursorLoader()
 {
 }

 internal static Cursor LoadCursor(string path)
 {
  Cursor cursor = null;
  try
  {
   IntPtr handle = LoadCursorFromFile(path);
   if (!IntPtr.Zero.Equals(handle))
   {
    cursor = new Cursor(handle);
   }
   else
   {
    ErrorReporter.LogError("" + path);
   }
  }
  catch (Exception ex)
  {
   ErrorReporter.LogError("" + path + "" + ex.Message);
  }
  // Null when the call returned a zero handle or threw; both cases log the path first.
  return cursor;
 }
}
