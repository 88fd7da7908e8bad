// Stand-in for the Lotus Notes client (COM library `Domino`); this is NOT the real client.
// NotesSessionClass is the one class the program creates. It accepts any password and opens
// a "database" that is a plain XML file (format described in Database.cs), ignoring the server.

using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Domino
{
    public class NotesSessionClass : NotesSession
    {
        public NotesSessionClass()
        {
        }

        public virtual void Initialize(string pPassword)
        {
        }

        public virtual NotesDatabase GetDatabase(string server, string dbfile, bool createOnFail)
        {
            string path = ResolvePath(dbfile);
            try
            {
                return Database.Load(path, dbfile);
            }
            catch (Exception ex)
            {
                throw new COMException("Cannot open database " + dbfile + ": " + ex.Message, ex);
            }
        }

        // Paths written for Windows may use backslashes; on a Unix file system try them as '/'.
        private static string ResolvePath(string dbfile)
        {
            if (!File.Exists(dbfile) && Path.DirectorySeparatorChar == '/' && dbfile.IndexOf('\\') >= 0)
            {
                string unixPath = dbfile.Replace('\\', '/');
                if (File.Exists(unixPath))
                {
                    return unixPath;
                }
            }
            return dbfile;
        }
    }
}
