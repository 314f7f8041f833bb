// Plain stand-ins for the vendor's two ActiveX controls, which exist only on Windows. A call is not
// run anywhere: a synchronous call returns the call as text, and an asynchronous call keeps that
// text and hands out the next id. The GUIDs are the CLSIDs that the wrappers create them from.
namespace ijactivexLib
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;

    [Guid("6c9f77cb-22b0-4b6a-9e8c-01ce29cb4765")]
    public class IJActiveApplication : IIJActiveApplication
    {
        private int lastId;
        private string lastErrorMessage = "";
        private string lastErrorTrace = "";

        /// <summary>
        /// The text of the last asynchronous call that arrived, or null before any.
        /// </summary>
        public string LastAsyncCall { get; private set; }

        /// <summary>
        /// Records the error for GetLastErrorMessage and GetLastErrorTrace, then throws it.
        /// </summary>
        protected void Fail(string message)
        {
            lastErrorMessage = message;
            lastErrorTrace = Environment.StackTrace;
            throw new COMException(message);
        }

        private string Call(string name, params object[] args)
        {
            if (string.IsNullOrEmpty(name))
            {
                Fail("No method name given.");
            }
            return name + "(" + string.Join(", ", args) + ")";
        }

        private void Async(out int id, string name, params object[] args)
        {
            LastAsyncCall = Call(name, args);
            id = ++lastId;
        }

        private static object[] Items(object args)
        {
            Array array = args as Array;
            return array != null ? array.Cast<object>().ToArray() : new[] { args };
        }

        public void AsyncCall(string name, out int id) { Async(out id, name); }
        public void AsyncCallArg(string name, object arg0, out int id) { Async(out id, name, arg0); }
        public void AsyncCallArgArg(string name, object arg0, object arg1, out int id) { Async(out id, name, arg0, arg1); }
        public void AsyncCallArgArgArg(string name, object arg0, object arg1, object arg2, out int id) { Async(out id, name, arg0, arg1, arg2); }
        public void AsyncCallArgs(string name, object args, out int id) { Async(out id, name, Items(args)); }
        public string GetLastErrorMessage() { return lastErrorMessage; }
        public string GetLastErrorTrace() { return lastErrorTrace; }
        public object SyncCall(string name) { return Call(name); }
        public object SyncCallArg(string name, object arg0) { return Call(name, arg0); }
        public object SyncCallArgArg(string name, object arg0, object arg1) { return Call(name, arg0, arg1); }
        public object SyncCallArgArgArg(string name, object arg0, object arg1, object arg2) { return Call(name, arg0, arg1, arg2); }
        public object SyncCallArgs(string name, object args) { return Call(name, Items(args)); }
    }

    [Guid("68246f99-185f-4408-bb58-c09ce0edae7d")]
    public class IJActiveDocument : IJActiveApplication, IIJActiveDocument
    {
        public string FileName { get; private set; }
        public int Mode { get; private set; }

        public void LoadFile(string fileName, int mode)
        {
            if (!File.Exists(fileName))
            {
                Fail("File not found: " + fileName);
            }
            FileName = fileName;
            Mode = mode;
        }
    }
}
