// Stand-in for the vendor's COM interop assembly ijactivexLib, which no registry serves: the two
// interfaces of its ActiveX controls, with the members that AxijactivexLib calls. Each interface
// declares all of its own members, as the wrappers look them up with GetMethod(name).
namespace ijactivexLib
{
    public interface IIJActiveApplication
    {
        void AsyncCall(string name, out int id);
        void AsyncCallArg(string name, object arg0, out int id);
        void AsyncCallArgArg(string name, object arg0, object arg1, out int id);
        void AsyncCallArgArgArg(string name, object arg0, object arg1, object arg2, out int id);
        void AsyncCallArgs(string name, object args, out int id);
        string GetLastErrorMessage();
        string GetLastErrorTrace();
        object SyncCall(string name);
        object SyncCallArg(string name, object arg0);
        object SyncCallArgArg(string name, object arg0, object arg1);
        object SyncCallArgArgArg(string name, object arg0, object arg1, object arg2);
        object SyncCallArgs(string name, object args);
    }

    public interface IIJActiveDocument
    {
        void AsyncCall(string name, out int id);
        void AsyncCallArg(string name, object arg0, out int id);
        void AsyncCallArgArg(string name, object arg0, object arg1, out int id);
        void AsyncCallArgArgArg(string name, object arg0, object arg1, object arg2, out int id);
        void AsyncCallArgs(string name, object args, out int id);
        string GetLastErrorMessage();
        string GetLastErrorTrace();
        object SyncCall(string name);
        object SyncCallArg(string name, object arg0);
        object SyncCallArgArg(string name, object arg0, object arg1);
        object SyncCallArgArgArg(string name, object arg0, object arg1, object arg2);
        object SyncCallArgs(string name, object args);
        void LoadFile(string fileName, int mode);
    }
}
