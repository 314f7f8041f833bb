/*
 * Puts both ActiveX wrappers on a form and attaches the controls that ActiveXHost creates from
 * their CLSIDs. It then runs synchronous, asynchronous, file-loading and failing calls and prints
 * the wrappers' answers next to what the controls recorded.
 */
namespace AxijactivexLib.Example
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ijactivexLib;

    /// <summary>
    /// Puts both wrappers on a form, attaches the stand-in controls and prints what they answer.
    /// Usage: example.exe FILE
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            AxIJActiveApplication application = new AxIJActiveApplication();
            AxIJActiveDocument document = new AxIJActiveDocument();
            Form form = new Form();
            form.Controls.Add(application);
            form.Controls.Add(document);
            // Attach sets the control into the wrapper's private ocx field, and the last block
            // shows an unattached wrapper throwing. Attach returns IJActiveApplication, so the
            // document's control needs the cast.
            IJActiveApplication applicationControl = ActiveXHost.Attach(application);
            IJActiveDocument documentControl = (IJActiveDocument)ActiveXHost.Attach(document);

            // The control answers with the call as text, so this prints "add(1, 2)".
            Console.WriteLine("SyncCallArgArg: {0}", application.SyncCallArgArg("add", 1, 2));

            int id;
            // On a fresh control id is 1, and LastAsyncCall reads "print(a, b)" because Items
            // flattens the array into separate arguments.
            application.AsyncCallArgs("print", new object[] { "a", "b" }, out id);
            Console.WriteLine("AsyncCallArgs with id {0}: the control got {1}", id, applicationControl.LastAsyncCall);
            application.AsyncCallArg("beep", 3);
            Console.WriteLine("AsyncCallArg without id: the control got {0}", applicationControl.LastAsyncCall);

            // args[0] must be given and name an existing file, otherwise LoadFile throws
            // COMException.
            document.LoadFile(args[0]);
            Console.WriteLine("LoadFile: {0}, mode {1}", documentControl.FileName, documentControl.Mode);

            try
            {
                // Fail stores the message and Environment.StackTrace before throwing, which is
                // what the two getters below read back.
                document.SyncCall("");
            }
            catch (COMException)
            {
                Console.WriteLine("Empty name: {0}", document.GetLastErrorMessage());
                Console.WriteLine("Trace: {0}", document.GetLastErrorTrace());
            }

            try
            {
                new AxIJActiveApplication().SyncCall("add");
            }
            catch (AxHost.InvalidActiveXStateException e)
            {
                Console.WriteLine("Unattached wrapper: {0}", e.GetType().Name);
            }
        }
    }
}
