using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Stubs;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    /// <summary>
    /// Start of the program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Opens (or creates) the database named in the settings and runs the main window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (sender, e) => ErrorHandler.LogError(e.Exception, Assembly.GetExecutingAssembly().GetName().Name, true, null);
            OpenDatabase(ConfigurationManager.AppSettings["DatabasePath"]);
            Application.Run(new winfMain());
        }

        /// <summary>
        /// Opens the database file, creating it from the shipped schema and master data when it
        /// does not exist, and fills SessionInformation from the seeded user, company, branch and
        /// year. A relative path is taken from the program's folder.
        /// </summary>
        public static void OpenDatabase(string path)
        {
            try
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                bool exists = File.Exists(path);
                SqlServer.DatabasePath = path;
                using (SqlServer db = new SqlServer())
                {
                    if (!exists)
                    {
                        db.BeginTransaction();
                        db.RunScript(ReadScript("Schema.sql"));
                        db.RunScript(ReadScript("Seed.sql"));
                        db.Commit();
                    }
                    DataTable session = db.GetDataTable("SELECT U.UserMasterId, U.UserName, U.AccountMasterId, B.CompanyMasterId, B.BranchGodownMasterId, (SELECT MAX(YearId) FROM YearMaster) AS YearId FROM UserMaster U, BranchGodownMaster B ORDER BY U.UserMasterId, B.BranchGodownMasterId LIMIT 1");
                    DataRow row = session.Rows[0];
                    SessionInformation.UserMasterId = Convert.ToDecimal(row["UserMasterId"]);
                    SessionInformation.UserName = row["UserName"].ToString();
                    SessionInformation.AccountMasterId = Convert.ToDecimal(row["AccountMasterId"]);
                    SessionInformation.CompanyMasterId = Convert.ToDecimal(row["CompanyMasterId"]);
                    SessionInformation.BranchGodownMasterId = Convert.ToDecimal(row["BranchGodownMasterId"]);
                    SessionInformation.YearId = Convert.ToDecimal(row["YearId"]);
                }
            }
            catch
            {
                throw;
            }
        }

        static string ReadScript(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("VellaNo.Data." + name))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
