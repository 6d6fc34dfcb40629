using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZENMETOR.Util;

namespace ZENMETOR.Util.Example
{
    /// <summary>
    /// Does the calling POS program's part: reads the settings beside it, connects, loads the config cache,
    /// opens the dialog (or a form holding the control) named on the command line, and prints what it gets back.
    /// Usage: Example.exe [dialog or control name] [constructor arguments...] (default: F_LOGIN P false)
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Entry point for trying one dialog or control the way the POS program would. Exits with 2
        /// when the name matches no type, and 0 after the dialog closes. An exception from Create
        /// is not caught.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Without arguments it opens the login screen as the POS program does at its start.
            if (args.Length == 0)
            {
                args = new[] { "F_LOGIN", "P", "false" };
            }
            string name = args[0];
            string[] values = args.Skip(1).ToArray();

            // Both must run before Create. Dialogs such as F_LOGIN read the database and the
            // config cache from their constructors and Load handlers.
            clsDBProcess.init();
            clsConfig.init();

            Assembly library = typeof(clsUtil).Assembly;
            // The name must match a type's simple name exactly, in the assembly holding clsUtil,
            // and that type must derive from Control. If two namespaces share a name, the first
            // type GetTypes returns is used.
            Type type = library.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Control).IsAssignableFrom(t));
            if (type == null)
            {
                Console.WriteLine("Unknown dialog or control: " + name);
                return 2;
            }

            object opened = Create(type, values);
            Form form = opened as Form;
            if (form == null)
            {
                // Any other control is hosted in a 640x480 form, filling its client area, so
                // ShowDialog works for both kinds.
                form = new Form { Text = name, Width = 640, Height = 480 };
                ((Control)opened).Dock = DockStyle.Fill;
                form.Controls.Add((Control)opened);
            }

            DialogResult result = form.ShowDialog();
            Console.WriteLine("DialogResult: " + result);
            // Print runs after ShowDialog returns, so it shows what the dialog left set at close,
            // e.g. F_LOGIN.EmpCode.
            Print(opened);
            return 0;
        }

        private static object Create(Type type, string[] values)
        {
            // Only constructors with exactly as many parameters as arguments qualify, so optional
            // parameters must still be given. The first candidate whose arguments all convert is
            // invoked. A conversion failure moves on to the next candidate. An exception thrown by
            // the constructor itself arrives as TargetInvocationException and is not caught here.
            foreach (ConstructorInfo ctor in type.GetConstructors().Where(c => c.GetParameters().Length == values.Length))
            {
                try
                {
                    ParameterInfo[] parameters = ctor.GetParameters();
                    object[] arguments = new object[values.Length];
                    for (int i = 0; i < values.Length; i++)
                    {
                        arguments[i] = Convert(values[i], parameters[i].ParameterType);
                    }
                    return ctor.Invoke(arguments);
                }
                catch (FormatException)
                {
                }
                catch (ArgumentException)
                {
                }
                catch (InvalidCastException)
                {
                }
            }
            throw new ArgumentException("No constructor of " + type.Name + " takes these " + values.Length + " arguments");
        }

        private static object Convert(string value, Type type)
        {
            // Order matters. A string parameter takes the text as is, even "null". The word "null"
            // gives null only for reference types other than string.
            if (type == typeof(string))
            {
                return value;
            }
            if (type.IsEnum)
            {
                // Matching ignores case, and numeric text is accepted too.
                return Enum.Parse(type, value, true);
            }
            if (value == "null" && !type.IsValueType)
            {
                return null;
            }
            if (type == typeof(TimeSpan))
            {
                return TimeSpan.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (type.IsArray)
            {
                // A comma-separated list, one element an item.
                string[] items = value.Split(',');
                // "1,2,3" for int[] gives three elements. An empty value still splits into one
                // empty item.
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    array.SetValue(Convert(items[i], type.GetElementType()), i);
                }
                return array;
            }
            FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
            if (type.IsValueType && fields.Length > 0)
            {
                // A plain struct such as F_BAS_SEL.BAS_SEL: its text fields all take the value.
                object item = Activator.CreateInstance(type);
                foreach (FieldInfo field in fields.Where(f => f.FieldType == typeof(string) || f.FieldType == typeof(object)))
                {
                    field.SetValue(item, value);
                }
                return item;
            }
            // Invariant culture: "true", "1.5" and "42" parse the same on any machine. A failure
            // throws FormatException or InvalidCastException, which Create catches.
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        // The caller's view of the result: the public members the dialog or control declares itself.
        private static void Print(object opened)
        {
            // DeclaredOnly leaves out the many members inherited from Form and Control.
            const BindingFlags declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            foreach (PropertyInfo property in opened.GetType().GetProperties(declared).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                Console.WriteLine(property.Name + ": " + Describe(() => property.GetValue(opened, null)));
            }
            // Methods are actually invoked, so any side effect of a Get method happens here.
            // IsSpecialName keeps property accessors out.
            foreach (MethodInfo method in opened.GetType().GetMethods(declared).Where(m => m.Name.StartsWith("Get") && m.GetParameters().Length == 0 && m.ReturnType != typeof(void) && !m.IsSpecialName))
            {
                Console.WriteLine(method.Name + "(): " + Describe(() => method.Invoke(opened, null)));
            }
        }

        private static string Describe(Func<object> read)
        {
            try
            {
                object value = read();
                // A struct such as F_BAS_SEL.BAS_SEL prints its public fields.
                FieldInfo[] fields = value is ValueType && !(value is Enum) ? value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance) : new FieldInfo[0];
                // A null value is not a ValueType, so fields stays empty and the null check is
                // reached safely.
                return value == null ? "(null)" : fields.Length > 0 ? string.Join(" ", fields.Select(f => f.Name + "=" + f.GetValue(value))) : value.ToString();
            }
            catch (Exception ex)
            {
                // Reflection wraps a getter's exception, so the inner one names the real failure.
                // Only its type name is printed.
                return "(" + (ex.InnerException ?? ex).GetType().Name + ")";
            }
        }
    }
}
