using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace P2P_Terminator
{
    /// <summary>
    /// Exchanges information between the program and OESIS: the installed P2P applications, the
    /// user's exception list and the termination of applications.
    /// </summary>
    public class P2POESISCalls
    {
        public List<AppInformation> GetAllP2PApplications()
        {
            List<AppInformation> appList = new List<AppInformation>();
            foreach (OESIS.P2PProduct product in OESIS.Framework.DetectInstalledP2PProducts())
            {
                appList.Add(new AppInformation(product.Vendor, product.Name, product.Version,
                    product.SupportedNetworks, product.IsRunning ? "Running" : "Stopped"));
            }
            return appList;
        }

        /// <summary>
        /// The application names kept off the list, one a line in exceptions.txt beside the program.
        /// </summary>
        public ArrayList GetExceptionList()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exceptions.txt");
            return File.Exists(path) ? new ArrayList(File.ReadAllLines(path)) : new ArrayList();
        }

        /// <summary>
        /// Answers each named application's status after termination at the same index; null
        /// entries are skipped.
        /// </summary>
        public string[] TerminateP2PApplications(string[] names)
        {
            string[] status = new string[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i] != null)
                    status[i] = OESIS.Framework.TerminateP2PProduct(names[i]) ? "Stopped" : "Running";
            }
            return status;
        }
    }
}
