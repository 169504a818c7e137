// Stand-in for the OESIS framework, which can't be had here. It holds only what P2POESISCalls
// calls: it detects the well-known Linux P2P clients installed on this machine (an executable of
// the client's name in a directory of PATH), tells whether each runs, and terminates one by name.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace OESIS
{
    public class P2PProduct
    {
        public string Vendor;
        public string Name;
        public string Version;
        public string SupportedNetworks;
        public bool IsRunning;
    }

    public static class Framework
    {
        // Vendor, product name, supported networks, executable name
        static readonly string[][] knownProducts =
        {
            new[] { "Transmission Project", "Transmission", "BitTorrent", "transmission-gtk" },
            new[] { "qBittorrent Project", "qBittorrent", "BitTorrent", "qbittorrent" },
            new[] { "Deluge Team", "Deluge", "BitTorrent", "deluge" },
            new[] { "aMule Project", "aMule", "eDonkey, Kad", "amule" },
            new[] { "Nicotine+ Team", "Nicotine+", "Soulseek", "nicotine" },
            new[] { "gtk-gnutella Project", "gtk-gnutella", "Gnutella", "gtk-gnutella" },
        };

        public static List<P2PProduct> DetectInstalledP2PProducts()
        {
            List<P2PProduct> products = new List<P2PProduct>();
            foreach (string[] known in knownProducts)
            {
                string path = FindOnPath(known[3]);
                if (path == null)
                    continue;
                P2PProduct product = new P2PProduct();
                product.Vendor = known[0];
                product.Name = known[1];
                product.SupportedNetworks = known[2];
                product.Version = FileVersionInfo.GetVersionInfo(path).FileVersion ?? "";
                product.IsRunning = Process.GetProcessesByName(known[3]).Length > 0;
                products.Add(product);
            }
            return products;
        }

        /// <summary>
        /// Kills every process of the named product and answers true when none of them is left.
        /// </summary>
        public static bool TerminateP2PProduct(string productName)
        {
            foreach (string[] known in knownProducts)
            {
                if (known[1] != productName)
                    continue;
                foreach (Process process in Process.GetProcessesByName(known[3]))
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                return Process.GetProcessesByName(known[3]).Length == 0;
            }
            return true;
        }

        static string FindOnPath(string executable)
        {
            foreach (string directory in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
            {
                string path = Path.Combine(directory, executable);
                if (directory.Length > 0 && File.Exists(path))
                    return path;
            }
            return null;
        }
    }
}
