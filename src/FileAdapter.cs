/*
 * Keeps up to seven rotating copies of data.db in a folder named by drsm.dat. A run picks one
 * slot: the slot already dated the same day as the database, otherwise the first missing slot,
 * otherwise the slot with the oldest date. The copy runs on a new thread and is stamped with the
 * database's write time. Every error is caught and ignored, so a failed backup never reaches the
 * caller.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace talvozo
{
    public class FileAdapter
    {

        public static void CheckDoBackup()
        {
            if (FormMain.sysPackage >= 1010 && !FormMain.sysType.Contains("3")) return;
            string leiKa = null;
            bool leiKaa = false;

            try
            {
                // The first line of drsm.dat names the backup folder and the second must be "1" to
                // enable backups; a missing or unreadable file leaves backups off.
                using (StreamReader sr = new StreamReader(FormMain.DataPath + "drsm.dat"))
                {
                    leiKa = sr.ReadLine();
                    leiKaa = sr.ReadLine() == "1";
                }
            }catch
            {
            }

            if (!leiKaa || leiKa == null) return;

            try
            {
                ThreadStart prohto = null;

                FileInfo fi = new FileInfo(FormMain.AppPath+@"\data.db");
                DateTime fidat = fi.LastWriteTime;
                // olddat starts at the database's own date, so a slot is only taken as oldest when
                // its date is strictly earlier.
                DateTime olddat = fidat.Date;

                string pat;
                int found = 0;

                if (!Directory.Exists(leiKa)) Directory.CreateDirectory(leiKa);

                // Example: slots 1 to 7 all exist, dated the 1st to the 7th, and the database is
                // dated the 8th; slot 1 holds the oldest date and is overwritten.
                for (int i = 1; i <= 7; ++i)
                {
                    pat =leiKa+"\\"+ FormMain.ID_wan+"_autobackup_"+i+ ".dat";
                    if (File.Exists(pat))
                    {
                        fi = new FileInfo(pat);
                        DateTime fdat = fi.LastWriteTime;

                        // A slot with the database's write time already holds this state, so
                        // nothing is done (compared to the millisecond: Mono keeps file times to the microsecond).
                        if ((fdat - fidat).Duration() < TimeSpan.FromMilliseconds(1)) return;

                        // A slot from the same day is reused, so each calendar day keeps at most
                        // one copy.
                        if (fdat.Date == fidat.Date)
                        {
                            found = i;
                            break;
                        }
                        else if (fdat.Date < olddat)
                        {
                            found = i;
                            olddat = fdat.Date;
                        }

                    }
                    else
                    {
                        found = i;
                        break;
                    }
                }

                // found is still zero only when all seven slots exist and none is dated before the
                // database's date; no copy is made then.
                if (found > 0)
                {
                    string slot = leiKa + "\\" + FormMain.ID_wan + "_autobackup_" + found + ".dat";
                    prohto = delegate
                    {
                        try
                        {
                            File.Copy(FormMain.AppPath + @"\data.db", slot, true);
                            // Giving the copy the database's write time lets the next run's
                            // one-millisecond check see that nothing has changed.
                            File.SetLastWriteTime(slot, fidat);
                        }
                        catch
                        {
                        }
                    };
                    new Thread(prohto).Start();

                }

            }
            catch
            {

            }


            
     
        }



    }
}
