using System.Data;
using VistaDB.Provider;

namespace EVTARIX.SwitcherPro.DataSets
{
    /// <summary>
    /// The packages a virtual (standard value) part can take: those whose limits cover the power
    /// (resistors) or the voltage and capacitance (capacitors) asked for. A null limit is not checked;
    /// no package has a resistance limit.
    /// </summary>
    public static class VirtualPackageLookUp
    {
        public static DataTable GetVirtualPackageWithFilters(decimal? watts, decimal? volts, decimal? resValue, decimal? capValue)
        {
            VistaDBCommand command = new VistaDBCommand("select V.PackageID, V.MaximumVolts, V.MaximumCapacitance, V.MaximumWatts, P.Area from VirtualPackageLookUp V inner join Packages P on P.ID = V.PackageID " +
                "where (@Watts is null or V.MaximumWatts >= @Watts) and (@Volts is null or V.MaximumVolts >= @Volts) and (@Capacitance is null or V.MaximumCapacitance >= @Capacitance)");
            command.Parameters.AddWithValue("@Watts", (object)watts ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@Volts", (object)volts ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@Capacitance", (object)capValue ?? System.DBNull.Value);
            command.Connection = new VistaDBConnection(Properties.Settings.Default.VistaDBConnectionString);
            DataTable packages = new DataTable();
            new VistaDBDataAdapter(command).Fill(packages);
            return packages;
        }
    }
}
