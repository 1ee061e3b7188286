using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// A simulator of an instrument (stubs/devices/pristroj.py, copied to the test output) holding
    /// the given records, on a pseudo-terminal named Port and, except for QUAVOTIX 2051, on the
    /// FTD2XX stand-in's device list. Dispose stops it.
    /// </summary>
    sealed class Simulator : IDisposable
    {
        readonly Process proces;
        public readonly string Port;

        public Simulator(string pristroj, string zaznamy, string volby = "")
        {
            string soubor = Path.Combine(Pomocnik.NovaSlozka(), "zaznamy.txt");
            File.WriteAllText(soubor, zaznamy);
            string skript = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pristroj.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", $"\"{skript}\" {pristroj} \"{soubor}\" --stdin {volby}")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables.Remove("LD_PRELOAD");     // jen pro SerialPort testů
            proces = Process.Start(start);
            Port = proces.StandardOutput.ReadLine().Substring("PORT ".Length);
        }

        public void Dispose()
        {
            proces.StandardInput.Close();
            if (!proces.WaitForExit(5000))
                proces.Kill();
        }
    }
}
