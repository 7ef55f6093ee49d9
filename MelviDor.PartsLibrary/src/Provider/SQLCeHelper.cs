/*
 * Builds parameterized SQL Server Compact commands from an XML command library held in the project
 * resources, and runs a command into a DataTable. GetCommandObject picks the DBSchema element
 * whose Major and Minor attributes match the requested schema version and finds the single command
 * element with the requested name. It takes that element's SQL text, expanding one $name$ macro
 * from a sibling element, and adds the typed input parameters declared under it. The returned
 * command has no connection and no parameter values, so callers supply both before passing it to
 * ExecuteCommandReturnDataSet.
 */
using System;
using System.Data.SqlServerCe;
using Properties = MelviDor.PartsLibrary.Properties;
using System.Xml;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

namespace MelviDor.PartsLibrary.Provider
{
    internal class SQLCeHelper
    {
        /// <summary>
        /// Expects the layout DBSchema &gt; commands &gt; commandName &gt; sql, then an optional
        /// parameters element. Element names are compared without regard to case, but attribute
        /// names such as Major, Minor, Name and DBType are not.
        /// </summary>
        internal SqlCeCommand GetCommandObject(string commandName, int DBSchemaMajorVersion, int DBSchemaMinorVersion)
        {
            SqlCeCommand ret = null;
            XmlDocument doc = new XmlDocument();
            // The resource XML is parsed again on every call, so each command is built from a
            // fresh document.
            doc.LoadXml(Properties.Resources.SQLCeCommandLibrary);
            XmlNodeList nodes = doc.GetElementsByTagName("DBSchema");
            XmlNode dbSchemaBranch = null;
            foreach (XmlNode node in nodes)
            {
                // A schema qualifies only if its first child is a commands element, and the first
                // qualifying match wins.
                if (Convert.ToInt32( node.Attributes["Major"].Value) == DBSchemaMajorVersion
                    && Convert.ToInt32(node.Attributes["Minor"].Value) == DBSchemaMinorVersion 
                    && node.ChildNodes[0].Name.ToLower() =="commands")
                {
                    dbSchemaBranch = node.ChildNodes[0];
                    break;
                }
            }

            XmlNode commandBranch = null;
            bool found =false;
            // Scans every command rather than stopping at the first hit, so a second element with
            // the same name is detected and rejected.
            foreach (XmlNode node in dbSchemaBranch.ChildNodes)
            {
                if (node.Name.ToLower() == commandName.ToLower())
                {
                    commandBranch = node;
                    if (found == false)
                    {
                        found = true;
                    }
                    else if (found == true)
                    {
                        string msg = "Comand Name:" + commandName + " is defined more than once in SQLCeCommandLibrary.xml";
                        throw new System.InvalidOperationException(msg);
                    }
                }
            }

            if (found == false)
            {
                string msg = "Comand Name:" + commandName + " is not defined in SQLCeCommandLibrary.xml";
                throw new System.InvalidOperationException(msg);
            }

            if (commandBranch.ChildNodes[0].Name.ToLower() == "sql")
            {
                ret = new SqlCeCommand();
                string sql = commandBranch.ChildNodes[0].InnerText;
                // Only the text between the first and last $ becomes the macro name, so one macro
                // per statement is supported: for "SELECT $Cols$ FROM T" the name is Cols, and the
                // whole $Cols$ token is replaced.
                if (sql.IndexOf("$") >= 0)
                {
                    string nameMacro = sql.Substring(sql.IndexOf("$") + 1, sql.LastIndexOf("$") - sql.IndexOf("$") - 1);

                    XmlNodeList sqlMacros = null;
                    // The macro is looked up as another element under the same commands branch,
                    // matched by name without regard to case, and the first such element is used.
                    foreach (XmlNode node in dbSchemaBranch.ChildNodes)
                    {
                        if (node.Name.ToLower() == nameMacro.ToLower())
                        {
                            sqlMacros = node.ChildNodes;
                            break;
                        }
                    }
                    // The macro element must have exactly one child, and that child's text is used
                    // only when it is an sql element.
                    if (sqlMacros.Count != 1)
                    {
                        string msg = "Comand Name:" + commandName + " is defined ("+ sqlMacros.Count.ToString()+") times in SQLCeCommandLibrary.xml";
                        throw new System.InvalidOperationException(msg);
                    }
                    string sqlMacroValue = null;
                    if (sqlMacros[0].Name.ToLower() == "sql")
                    {
                        sqlMacroValue = sqlMacros[0].InnerText;
                    }
                    // If the child is not sql, the value stays null, and String.Replace with a
                    // null value removes the placeholder.
                    sql = sql.Replace("$"+nameMacro+"$", sqlMacroValue);
                }
                ret.CommandText = sql;
            }
            else
            {
                throw new Exception("Cannot find Node SQL in " + commandBranch.Name);
            }

            //Setup the parameters
            if (commandBranch.ChildNodes[1] != null && commandBranch.ChildNodes[1].Name.ToLower() == "parameters")
            {
                // Reached only when the command's second child is a parameters element.
                // XmlNodeList returns null past its end, so a command with only an sql child gets
                // no parameters.
                XmlNodeList parameters = commandBranch.ChildNodes[1].ChildNodes;
                for (int i = 0; i < parameters.Count; i++)
                {
                    string name = parameters[i].Attributes["Name"].Value.ToString();
                    // DBType is matched against eight supported names without regard to case. Any
                    // other value throws, so a new column type needs its own case here.
                    string dbType = parameters[i].Attributes["DBType"].Value.ToString().ToLower();
                    SqlDbType type = SqlDbType.Bit;
                    switch (dbType.ToLower())
                    {
                        case "int":
                            type = SqlDbType.Int;
                            break;
                        case "nvarchar":
                            type = SqlDbType.NVarChar;
                            break;
                        case "tinyint":
                            type = SqlDbType.TinyInt;
                            break;
                        case "bit":
                            type = SqlDbType.Bit;
                            break;
                        case "smallint":
                            type = SqlDbType.SmallInt;
                            break;
                        case "decimal":
                            type = SqlDbType.Decimal;
                            break;
                        case "uniqueidentifier":
                            type = SqlDbType.UniqueIdentifier;
                            break;
                        case "money":
                            type = SqlDbType.Money;
                            break;
                        default:
                            throw new Exception("DBType: " + dbType + " is not handled in the SQLCeHelper");
                    }
                    SqlCeParameter sqlParam = null;
                    if (type == SqlDbType.Decimal)
                    {
                        // Decimal parameters need Precision and Scale attributes, and the size
                        // passed is their sum: Precision 10 and Scale 2 give size 12.
                        Byte precesion = Convert.ToByte(parameters[i].Attributes["Precision"].Value);
                        Byte scale = Convert.ToByte(parameters[i].Attributes["Scale"].Value);

                        sqlParam = new SqlCeParameter(name, type, precesion + scale, System.Data.ParameterDirection.Input, false, precesion, scale, null, System.Data.DataRowVersion.Current, null);
                    }
                    else
                    {
                        sqlParam = new SqlCeParameter(name, type);
                    }

                    ret.Parameters.Add(sqlParam);
                }
            }
            ret.CommandType = System.Data.CommandType.Text;
            return ret;
        }

        /// <summary>
        /// Fills a new DataTable with the rows the command returns. The command must already have a
        /// connection, which the adapter opens for the fill and closes again if it was closed.
        /// </summary>
        internal DataTable ExecuteCommandReturnDataSet(SqlCeCommand command)
        {
            DataTable resultSet = new DataTable();
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(command);
            adapter.Fill(resultSet);
            return resultSet;
        }
    }
}
