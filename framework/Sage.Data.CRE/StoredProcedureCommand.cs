using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Sage.Data.CRE
{
    /// <summary>
    /// A parsed <c>call &lt;dll&gt;;&lt;type&gt;;&lt;sp&gt; [!Type:@p]...</c> command: the static stored procedure method it
    /// names and the parameters it binds, either <c>[!Type:@p]</c> (a value named "@p") or
    /// <c>[!Type:Column:Default|Original:@p]</c> (a version of a DataRow column).
    /// </summary>
    public sealed class StoredProcedureCommand
    {
        private static readonly Regex Call = new Regex(@"^\s*call\s+([^;]+);([^;]+);(\w+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Token = new Regex(@"\[!(\w+):(?:(\w+):(Default|Original):)?@(\w+)\]");

        private StoredProcedureCommand(Type type, string procedureName, string parameters)
        {
            ProcedureType = type;
            ProcedureName = procedureName;
            Method = type.GetMethod(procedureName, BindingFlags.Public | BindingFlags.Static);
            if (Method == null)
            {
                throw new StoredProcedureException(string.Format(CultureInfo.InvariantCulture, "{0} has no stored procedure {1}.", type.FullName, procedureName));
            }
            Parameters = Token.Matches(parameters).Cast<Match>().Select(m => new StoredProcedureParameter(m.Groups[4].Value, m.Groups[2].Value, m.Groups[3].Value == "Original")).ToList();
        }

        public Type ProcedureType { get; private set; }

        public string ProcedureName { get; private set; }

        public MethodInfo Method { get; private set; }

        public IList<StoredProcedureParameter> Parameters { get; private set; }

        /// <summary>
        /// Parses a command; a command that is no call, or names an unknown type or procedure, throws.
        /// </summary>
        public static StoredProcedureCommand Parse(string command)
        {
            Match match = Call.Match(command ?? "");
            if (!match.Success)
            {
                throw new StoredProcedureException("Not a stored procedure call: " + command);
            }
            Type type = LoadAssembly(match.Groups[1].Value.Trim()).GetType(match.Groups[2].Value.Trim(), true);
            return new StoredProcedureCommand(type, match.Groups[3].Value, match.Groups[4].Value);
        }

        /// <summary>
        /// The command of another procedure of the same type (e.g. "spEmployees_INSERT"), with the parameters of its
        /// <see cref="StoredProcedureCallAttribute"/>; null when the type has no such procedure.
        /// </summary>
        public StoredProcedureCommand Sibling(string procedureName)
        {
            MethodInfo method = ProcedureType.GetMethod(procedureName, BindingFlags.Public | BindingFlags.Static);
            if (method == null)
            {
                return null;
            }
            StoredProcedureCallAttribute call = (StoredProcedureCallAttribute)Attribute.GetCustomAttribute(method, typeof(StoredProcedureCallAttribute));
            return new StoredProcedureCommand(ProcedureType, procedureName, call == null ? "" : call.Call);
        }

        /// <summary>
        /// Runs the procedure on a bridge, each parameter's value given by <paramref name="valueOf"/>; returns its result (DataSet, DataTable or null).
        /// </summary>
        public object Execute(IDataBridge bridge, Func<StoredProcedureParameter, object> valueOf, out int recordsAffected)
        {
            ParameterInfo[] parameters = Method.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameter = parameters[i];
                if (parameter.ParameterType == typeof(IDataBridge))
                {
                    arguments[i] = bridge;
                }
                else if (!parameter.IsOut)
                {
                    StoredProcedureParameter bound = Parameters.FirstOrDefault(p => "__param" + p.Name == parameter.Name);
                    arguments[i] = Convert(bound == null ? null : valueOf(bound), parameter.ParameterType);
                }
            }
            try
            {
                object result = Method.Invoke(null, arguments);
                recordsAffected = (int)arguments[parameters.Length - 1];
                return result;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return type == typeof(object) ? value : type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            return type.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static Assembly LoadAssembly(string path)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase));
            if (loaded != null)
            {
                return loaded;
            }
            try
            {
                return Assembly.Load(name);
            }
            catch (FileNotFoundException)
            {
                return Assembly.LoadFrom(path);
            }
        }
    }

    /// <summary>
    /// A parameter of a stored procedure command: its name (without "@"), and for a DataRow binding the column and version.
    /// </summary>
    public sealed class StoredProcedureParameter
    {
        internal StoredProcedureParameter(string name, string column, bool original)
        {
            Name = name;
            Column = column;
            Original = original;
        }

        public string Name { get; private set; }

        public string Column { get; private set; }

        public bool Original { get; private set; }
    }
}
