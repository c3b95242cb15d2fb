/*
 * Reads PROGRAMTYPE, BRANCHID and ikincilStokID from appSettings into the shared static objects,
 * then runs GazTanimlari as the main form. int.Parse throws on a missing or non-numeric value, so
 * start-up stops before any form shows.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using RalreMex.Common.Shared;
using RalreMex.Forms.Definitions;

namespace RalreMex
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            LoadSettings();
            Application.EnableVisualStyles();
            Application.Run(new GazTanimlari());
        }

        public static void LoadSettings()
        {
            var settings = ConfigurationManager.AppSettings;
            SingleSharedComplex.config.PROGRAMTYPE = int.Parse(settings["PROGRAMTYPE"]);
            SingleSharedComplex.usrr.BRANCHID = int.Parse(settings["BRANCHID"]);
            KiviProfileManager.SelectedProfileConfig.ikincilStokID = int.Parse(settings["ikincilStokID"]);
        }
    }
}
