// The program's log, shared settings and signed-in user. SignedInUser is a stand-in: there is no
// sign-in here, and the branch comes from the settings (App.config).
using System;
using System.IO;

namespace RalreMex.Common
{
    /// <summary>Writes errors to log.txt beside the program.</summary>
    public static class Logger
    {
        static readonly object sync = new object();

        public static void AddLog(Exception ex)
        {
            Write(ex.ToString());
        }

        internal static void Write(string text)
        {
            lock (sync)
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"),
                    DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
        }
    }

    /// <summary>Writes data errors, with the method, type and form they came from, to the same log.</summary>
    public class logOperator
    {
        public void DataErors(string message, string method, string type, string formName)
        {
            Logger.Write(formName + "." + method + " (" + type + "): " + message);
        }
    }
}

namespace RalreMex.Common.Shared
{
    public class ProgramConfig
    {
        public int PROGRAMTYPE { get; set; }
    }

    /// <summary>Stand-in for the signed-in user: there is no sign-in here, and its branch comes from the settings.</summary>
    public class SignedInUser
    {
        public int BRANCHID { get; set; }
    }

    public class ProfileConfig
    {
        public int ikincilStokID { get; set; }
    }

    public static class SingleSharedComplex
    {
        public static ProgramConfig config = new ProgramConfig();
        public static SignedInUser usrr = new SignedInUser();
    }

    public static class KiviProfileManager
    {
        public static ProfileConfig SelectedProfileConfig = new ProfileConfig();
    }
}
