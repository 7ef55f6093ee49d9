/*
 * Loads every package listed in VirtualPackageLookUp from the VistaDB database, with its mount
 * type and region names, and keeps the table in the ASP.NET runtime cache, so only the first read,
 * or one after the cache drops the entry, runs the query.
 */
using System.Configuration;
using System.Linq;
using System.Resources;
using System.Web;
using VistaDB;
using VistaDB.Provider;

namespace EVTARIX.SwitcherPro.DataSets.PackageDataSetTableAdapters
{
    public class PackagesTableAdapter
    {
        /// <summary>
        /// Cache key under which the loaded table is stored and looked up.
        /// </summary>
        private static string VIRTUALPACKAGEVIEWDATATABLEINSTANCE = "VIRTUALPACKAGEVIEWDATATABLEINSTANCE";
       
       internal static System.Data.DataTable GetVirtualPackageViewDataTableInstance
        {
            get
            {
                // A cache hit hands every caller the same table instance, so changes one caller
                // makes are seen by the others.
                if (System.Web.HttpRuntime.Cache[VIRTUALPACKAGEVIEWDATATABLEINSTANCE] != null)
                {
                    return (System.Data.DataTable)System.Web.HttpRuntime.Cache[VIRTUALPACKAGEVIEWDATATABLEINSTANCE];
                }

                
                VistaDBCommand cmd = new VistaDBCommand ();
                // Inner joins drop any package that lacks a matching mount type, region or lookup
                // row.
                string query = "select P.*, M.Name as MountTypeName, R.Name as RegionName " +
                                " from Packages P " +
                                " inner join MountTypes M on " +
                                " M.ID = P.MountTypeID " +
                                " inner join Regions R on R.ID = P.RegionID " +
                                " inner join VirtualPackageLookUp V on V.PackageID = P.ID ";


                cmd.CommandText = query;
                VistaDBConnection conn = new VistaDBConnection ();
                conn.ConnectionString = ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
                cmd.Connection = conn;
                conn.Open();

                VistaDBDataAdapter da = new VistaDBDataAdapter(cmd);
                System.Data.DataTable localCopy = new System.Data.DataTable ();
                da.Fill(localCopy);

                // No expiration is given, so the entry stays until the cache evicts it.
                HttpRuntime.Cache.Insert(VIRTUALPACKAGEVIEWDATATABLEINSTANCE, localCopy);
                return localCopy;
            }
            
        }
    }
}
