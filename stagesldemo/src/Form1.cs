/*
 * A Windows Forms window passes text from its controls to a native library through P/Invoke and
 * converts the tagged values that library returns. Button handlers pass text to the StageSL
 * wrappers, which pack each argument line into an ij_value_t holding a native wide string, call
 * the exported function and check the returned tag. The synchronous wrapper then frees those
 * argument strings and unpacks the result by its tag into a managed object. It hands the native
 * result back to destroyValue before throwing or returning. Any exception raised along the way
 * appears in Run as an error dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using stagesldemo;

namespace stagesldemo
{
    /// <summary>
    /// The main window: each button runs one StageSL call, and any exception it throws is shown.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the command-line box text unchanged; StageSL.launch throws if the native tag is
        /// an error or the returned integer is nonzero.
        /// </summary>
        private void launchButton_Click(object sender, EventArgs e)
        {
            Run(() => StageSL.launch(commandLineTextBox.Text));
        }

        private void callButton_Click(object sender, EventArgs e)
        {
            Run(() =>
            {
                // Each line of the arguments box becomes one wide-string argument, so an empty box
                // sends zero arguments.
                object result = StageSL.synchCallArgs(methodTextBox.Text, argumentsTextBox.Lines);
                // The runtime type name is shown next to the value, so an int 5 appears as "5
                // (Int32)" and a float8 result appears as a Double.
                resultTextBox.Text = result == null ? "null" :
                    string.Format("{0} ({1})", result, result.GetType().Name);
            });
        }

        private void callAsyncButton_Click(object sender, EventArgs e)
        {
            // Nothing is shown on success; only an error tag returned at once by the native side
            // produces a message.
            Run(() => StageSL.asynchCallArgs(methodTextBox.Text, argumentsTextBox.Lines));
        }

        private void shutdownButton_Click(object sender, EventArgs e)
        {
            Run(StageSL.shutdown);
        }

        /// <summary>
        /// Every handler goes through this wrapper, which catches any exception from the action and
        /// shows its message in a modal error box owned by this form and titled with the form's
        /// caption.
        /// </summary>
        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Managed mirror of the native tagged value: type selects how the 64-bit union_value is read,
    /// whether as a raw integer, the bits of a double or an address. The DllImport signatures
    /// marshal this layout by value and in arrays.
    /// </summary>
    public struct ij_value_t
    {
        public ValueType type;
        public long union_value;

        public string string_value
        {
            get
            {
                IntPtr addr;

                // In a 32-bit process only the low 32 bits of the union hold the address, so they
                // are cut to an int before wrapping.
                if (IntPtr.Size == 4)
                {
                    addr = new IntPtr((int)union_value);
                }
                else
                {
                    addr = new IntPtr(union_value);
                }

                // Reads a null-terminated ANSI string starting at that address into a new managed
                // string.
                return Marshal.PtrToStringAnsi(addr);
            }
            set
            {
                // Copies the string into unmanaged HGlobal memory and stores the buffer's address
                // in the union.
                IntPtr addr =  
                    Marshal.StringToHGlobalAnsi(value);

                if (IntPtr.Size == 4)
                {
                    union_value = addr.ToInt32();
                }
                else
                {
                    union_value = addr.ToInt64();
                }
            }
        }
        public string wstring_value
        {
            get
            {
                IntPtr addr;

                if (IntPtr.Size == 4)
                {
                    addr = new IntPtr((int)union_value);
                }
                else
                {
                    addr = new IntPtr(union_value);
                }

                return Marshal.PtrToStringUni(addr);
            }
            set
            {
                // Frees the previous wide string before replacing it; synchCallArgs relies on this
                // by setting each argument to null after the call, which releases the buffer
                // allocated on the first assignment.
                if (union_value != 0)
                {
                    Marshal.FreeHGlobal(new IntPtr(union_value));
                }

                // A null value leaves the union at zero, so the next assignment has nothing to
                // free.
                if (value == null)
                {
                    union_value = 0;
                    return;
                }

                IntPtr addr = 
                    Marshal.StringToHGlobalUni(value);
                
                if (IntPtr.Size == 4)
                {
                    union_value = addr.ToInt32();
                }
                else
                {
                    union_value = addr.ToInt64();
                }
            }
        }
        public int int4_value
        {
            get
            {
                // Returns only the low 32 bits, because int4 values share the union with pointers
                // and doubles.
                return (int)union_value;
            }
            set
            {
                union_value = value;
            }
        }
        public double float8_value
        {
            get
            {
                // Reinterprets the 64 bits of the union as an IEEE double without numeric
                // conversion; for example, the bits 0x3FF0000000000000 read as 1.0.
                return BitConverter.Int64BitsToDouble(union_value);
            }
            set
            {
                union_value = BitConverter.DoubleToInt64Bits(value);
            }
        }
        public object object_value
        {
            get 
            {
                Int64 addr;

                if (IntPtr.Size == 4)
                {
                    addr = (int)union_value;
                }
                else
                {
                    addr = union_value;
                }

                // A zero address is reported as null rather than as a JavaObject with address 0.
                if (addr == 0)
                {
                    return null;
                }
                else
                {
                    return new StageSL.JavaObject(addr);
                }
            }
        }
    }

    public class StageSL
    {
        /// <summary>
        /// Holds an object address returned by a call so it can be shown and identified; its code
        /// has no members that act on the object.
        /// </summary>
        public class JavaObject
        {
            // A pointer to a Java object in the StageSL domain.
            // The value should be positive but is type Int64 to
            // accomodate common addressing modes.
            private Int64 m_address;

            public JavaObject(Int64 address)
            {
                m_address = address;
            }
            public Int64 Address
            {
                get { return m_address; }
            }
            public override string ToString()
            {
                return string.Format(
                    "Java object with address {0}", m_address);
            }
        }

        /// <summary>
        /// All the imports use Cdecl and marshal the name as an ANSI string; each returned
        /// ij_value_t carries a type tag that the wrappers check.
        /// </summary>
        [DllImport("stagesl.dll",
            EntryPoint = "asynchCallArgs",
            CallingConvention = CallingConvention.Cdecl)]
        protected static extern ij_value_t _asynchCallArgs(
            [MarshalAs(UnmanagedType.LPStr)]
            string name,
            int argc,
            ij_value_t[] argv,
            IntPtr reserved);

        [DllImport("stagesl.dll",
            EntryPoint = "destroyValue",
            CallingConvention = CallingConvention.Cdecl)]
        protected static extern void _destroyValue(
            ij_value_t ij_value);

        [DllImport("stagesl.dll",
            EntryPoint = "launch",
            CallingConvention = CallingConvention.Cdecl)]
        protected static extern ij_value_t _launch(
            [MarshalAs(UnmanagedType.LPStr)]
            string commandline);
        
        [DllImport("stagesl.dll",
            EntryPoint = "synchCallArgs",
            CallingConvention = CallingConvention.Cdecl)]
        protected static extern ij_value_t _synchCallArgs(
            [MarshalAs(UnmanagedType.LPStr)]
            string name,
            int argc,
            ij_value_t[] argv);

        [DllImport("stagesl.dll",
            EntryPoint = "shutdown",
            CallingConvention = CallingConvention.Cdecl)]
        protected static extern ij_value_t _shutdown();

        /// <summary>
        /// Packs the arguments as wide strings, passes a zero reserved pointer and throws only if
        /// the tag returned at once is TYPE_ERROR.
        /// </summary>
        public static void asynchCallArgs(
            string name, string[] args)
        {
            // Set up arguments

            ij_value_t[] _args = new ij_value_t[args.Length];

            for (int index = 0; index < args.Length; ++index )
            {
                _args[index].type = ValueType.TYPE_WSTRING;
                _args[index].wstring_value = args[index];
            }

            ij_value_t ret = _asynchCallArgs(
                name, _args.Length, _args, new IntPtr());

            // Check for errors

            if (ret.type == ValueType.TYPE_ERROR)
            {
                throw new Exception(
                   "Error calling method. Check system log.");
            }
        }

        /// <summary>
        /// Launch fails in either of two cases: the native side returns an error tag, or the
        /// returned int4 status is not zero.
        /// </summary>
        public static void launch(string commandline)
        {
            ij_value_t ret = _launch(commandline);

            if (ret.type == ValueType.TYPE_ERROR)
            {
                throw new Exception(
                   "Error launching Stage. Check system log.");
            }

            if (ret.int4_value != 0)
            {
                throw new Exception(
                   "Error launching Stage. Check log.");
            }
        }

        public static object synchCallArgs(
            string name, string[] args)
        {
            // Set up arguments

            ij_value_t[] _args = new ij_value_t[args.Length];

            for (int index = 0; index < args.Length; ++index)
            {
                _args[index].type = ValueType.TYPE_WSTRING;
                _args[index].wstring_value = args[index];
            }

            // The argument array is marshaled only for the length of the call, and its count is
            // passed with it.
            ij_value_t ij_value = _synchCallArgs(
                name, _args.Length, _args);

            // Destroy the arguments (C# strings are ALWAYS wide
            // characters, but Java doesn't handle wstring objects
            // so we don't pass them from Java)

            for (int index = 0; index < _args.Length; ++index)
            {
                _args[index].wstring_value = null;
            }

            // Check for errors

            Exception ex = null;

            // Convert return value to object

            object retobj = null;

            // Reads the union in the way that matches the returned tag. An error or unknown tag is
            // stored as an exception instead of thrown at once, so _destroyValue still runs.
            switch (ij_value.type)
            {
                case ValueType.TYPE_ERROR:
                    ex = new Exception(
                        "Error calling method. Check system log.");
                    break;
                case ValueType.TYPE_STRING:
                    retobj = ij_value.string_value; 
                    break;
                case ValueType.TYPE_WSTRING:
                    retobj = ij_value.wstring_value; 
                    break;
                case ValueType.TYPE_INT4:
                    retobj = ij_value.int4_value; 
                    break;
                case ValueType.TYPE_FLOAT8:
                    retobj = ij_value.float8_value; 
                    break;
                case ValueType.TYPE_OBJECT_GLOBAL:
                case ValueType.TYPE_OBJECT_LOCAL:
                    retobj = ij_value.object_value; 
                    break;
                default:
                    ex = new Exception(
                        "Return value type not implemented.");
                    break;
            }

            // Releases the native return value after its contents have been copied into managed
            // objects; the string getters have already produced managed copies by this point.
            _destroyValue(ij_value);

            if (ex != null)
            {
                throw ex;
            }

            return retobj;
        }

        /// <summary>
        /// Throws only on an error tag; any other returned tag or value is ignored.
        /// </summary>
        public static void shutdown()
        {
            ij_value_t ret = _shutdown();

            if (ret.type == ValueType.TYPE_ERROR)
            {
                throw new Exception(
                   "Error shutting down. Check system log.");
            }
        }
    }
}
