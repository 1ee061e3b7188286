/*
 * Checks for a newer version on a background thread: the constructor stores a four-item owner list
 * and the version text, then PripojeniWWW sends them to the update URL and reports the parsed
 * reply through NewVersion.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace NortaTor;

public class KontrolaAktualizace
{
    public List<string> VlastnikProgramu = new();

    public string VerzeTxt = "";

    public KontrolaAktualizace(List<string> vlastnikProgramu, string verze)
    {
        // Any other count is replaced by the disk serial and placeholders, keeping four entries
        // for the query.
        if (vlastnikProgramu.Count == 4)
        {
            VlastnikProgramu = new List<string>(vlastnikProgramu);
        }
        else
        {
            VlastnikProgramu = new List<string>();
            VlastnikProgramu.Add(Security.GetSerialNumberDisk());
            VlastnikProgramu.Add("demo");
            VlastnikProgramu.Add("demo");
            VlastnikProgramu.Add("");
        }

        VerzeTxt = verze;
        var pripojeni = new Thread(PripojeniWWW)
        {
            CurrentUICulture = Thread.CurrentThread.CurrentUICulture
        };
        pripojeni.Start();
    }

    public event NewVersionDelegate NewVersion;

    public void PripojeniWWW()
    {
        // Handlers attached before this pause ends receive the result.
        Thread.Sleep(2000);
        using WebClient webClient = new();
        Version verzeWWW = new(0, 0);
        var str =
            $"?hdd={VlastnikProgramu[0]}&firma={VlastnikProgramu[1].Replace("&", "%26")}&ico={VlastnikProgramu[2]}&licence={VlastnikProgramu[3]}&verze={new Version(VerzeTxt).Major + "." + new Version(VerzeTxt).Minor}";
        try
        {
            str = webClient.DownloadString(Properties.Settings.Default.UpdateUrl + str);
        }
        catch (WebException)
        {
        }

        // After a WebException str still holds the query string, which does not parse, so a failed
        // download reports 0.0.
        if (!Version.TryParse(str, out verzeWWW)) verzeWWW = new Version(0, 0);

        // Handlers run on the background thread.
        NewVersion?.Invoke(verzeWWW);
    }
}
