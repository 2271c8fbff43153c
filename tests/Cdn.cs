/*
 * Serves a temporary folder over HTTP with a python3 server on a free loopback port and points
 * every Root_Links row in the working database at it. Tests call Add to lay out a map's files in
 * the same paths the map CDN uses, then read them back with Bytes to compare against what was
 * downloaded. The constructor must run after the working database exists, and Dispose stops the
 * server before deleting the folder.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SygicMaps.Tests
{
    /// <summary>
    /// Test helper: python3's own HTTP server on a free loopback port over a folder laid out like
    /// the map CDN, with the working database's Root_Links pointed at it.
    /// </summary>
    sealed class Cdn : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "cdn-" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public Cdn()
        {
            Directory.CreateDirectory(Root);
            // Listening on port 0 makes the system pick a free port; the probe is stopped so
            // python3 can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {Root}")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            // Reading both redirected streams asynchronously keeps their pipe buffers from filling
            // and stalling the server.
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            // Polls up to 100 times, 50 ms apart (about five seconds), until the server accepts a
            // connection; if it never does, the constructor still goes on.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            using (var conn = new SQLiteConnection(MainPage.mydatabase))
            {
                conn.Open();
                var cmd = new SQLiteCommand("UPDATE Root_Links SET Link = @host || Region || '/MMU/'", conn);
                cmd.Parameters.AddWithValue("@host", $"http://localhost:{port}/");
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Serves a map's files; with parts, each part holds every file. Returns the paths.</summary>
        public string[] Add(string region, string month, string code, int parts, params string[] files)
        {
            string package = $"{region}/MMU/ta.{month}.MMU/{code}.ta.{month}/";
            var paths = new System.Collections.Generic.List<string>();
            // With parts 0 there is one unnumbered pass; with parts 2 the loop runs for parts 1
            // and 2. For example, Europe, 2021.03, deu, part 2, file map gives
            // "Europe/MMU/ta.2021.03.MMU/deu.ta.2021.03/deu02.ta.2021.03/deu02.map".
            for (int part = parts == 0 ? 0 : 1; part <= parts; part++)
            {
                string name = parts == 0 ? code : code + part.ToString("00");
                foreach (string file in files)
                {
                    string path = (parts == 0 ? package : package + name + ".ta." + month + "/") + name + "." + file;
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, path)));
                    // Each file's content includes its own path, so a saved file matches only the
                    // file it was downloaded from.
                    File.WriteAllBytes(Path.Combine(Root, path), Encoding.ASCII.GetBytes("bytes of " + path));
                    paths.Add(path);
                }
            }
            return paths.ToArray();
        }

        public byte[] Bytes(string path)
        {
            return File.ReadAllBytes(Path.Combine(Root, path));
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Root, true);
        }
    }
}
