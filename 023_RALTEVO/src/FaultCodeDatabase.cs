/*
 * Reads and changes Dtc records, and reads Version records, through a SQLite connection fetched
 * from the platform's ISQLite service via DependencyService. The constructor connects and creates
 * the Dtc table. The read methods return null if any step throws, while AddDtcs and DeleteDtcs let
 * exceptions through and otherwise return "success".
 */
using System;
using SQLite;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RALTEVO.Views;
using Xamarin.Forms;

namespace RALTEVO
{
    public class FaultCodeDatabase
    {
        private SQLiteConnection conn;

        public FaultCodeDatabase()
        {
            ConnectDB();
        }

        public void ConnectDB()
        {
            // Exceptions are swallowed here, so if the service or table creation fails, conn may
            // stay unset and later reads fall into their catch and return null.
            try
            {
                conn = DependencyService.Get<ISQLite>().GetConnection();
                conn.CreateTable<Dtc>();
            }
            catch (Exception e)
            {
            }
        }

        public IEnumerable<Dtc> GetDtcs()
        {
            try
            {
                var mylist = from mem in conn.Table<Dtc>() select mem;
                return mylist.ToList();
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public IEnumerable<Dtc> GetDtcInfo(string strDtc)
        {
            try
            {
                // The code is passed as a bound parameter, so only an exact match on the Dtcs
                // column is returned; no match gives an empty result, not null.
                return conn.Query<Dtc>("SELECT * FROM Dtc " + "WHERE Dtcs = ?", strDtc);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public IEnumerable<Version> GetVersion()
        {
            try
            {
                var mylist = from vs in conn.Table<Version>() select vs;
                return mylist.ToList();
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public string AddDtcs(Dtc dtc)
        {
            conn.Insert(dtc);
            return "success";
        }

        public string DeleteDtcs(int id)
        {
            conn.Delete<Dtc>(id);
            return "success";
        }
    }

    public class Version
    {
        [PrimaryKey, AutoIncrement]
        public int No { get; set; }
        public string Version_Name { get; set; }
    }
}
