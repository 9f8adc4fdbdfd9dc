using System;
using System.Configuration;
using System.Windows.Forms;
using NetErpDll;

namespace FrontOffice
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(new frmmdifo());
        }

        /// <summary>
        /// Reads the settings, creates the library for the configured user and property, opens
        /// the connection and takes the application date.
        /// </summary>
        public static void Start()
        {
            global.objmain = new ErpDll(ConfigurationManager.ConnectionStrings["FrontOffice"].ConnectionString, ConfigurationManager.AppSettings["UserID"],
                Convert.ToInt32(ConfigurationManager.AppSettings["PropertyID"]), Convert.ToInt32(ConfigurationManager.AppSettings["ClientID"]), ConfigurationManager.AppSettings["BackEnd"]);
            global.ConnectionOpen();
            global.AppDate = Convert.ToDateTime(global.ExecuteScalar("select App_Date from FO_Config"));
        }
    }
}
