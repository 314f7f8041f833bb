/*
 * Two Windows Forms AxHost wrappers each host one COM control, chosen by its class id, and forward
 * calls to the control's typed interface. AxHost creates the control and then calls
 * AttachInterfaces, where each wrapper casts GetOcx() to its interface and stores the result in
 * ocx, which every public method reads. Until that cast succeeds, or if it throws, ocx stays null
 * and every method throws InvalidActiveXStateException carrying its own name. Calls come as
 * synchronous forms that return an object and asynchronous forms that report an int id through an
 * out parameter. Asynchronous overloads without an id go through reflection, so a placeholder can
 * fill the out slot and then be dropped.
 */
namespace AxijactivexLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// 执行 AxHost 的任务以公开 ijactivexLib.IIJActiveApplication COM 控件的功能。
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{6c9f77cb-22b0-4b6a-9e8c-01ce29cb4765}")]
    public class AxIJActiveApplication : AxHost
    {
        /// <summary>
        /// Typed view of the hosted control, set only in AttachInterfaces; null means the control
        /// is not attached, and each method below checks it before use.
        /// </summary>
        private ijactivexLib.IIJActiveApplication ocx;

        /// <summary>
        /// The id string given to the base constructor is the one in ClsidAttribute, written
        /// without braces; AxHost uses it to create the control.
        /// </summary>
        public AxIJActiveApplication() :
                base("6c9f77cb-22b0-4b6a-9e8c-01ce29cb4765")
        {
        }

        /// <summary>
        /// Starts an asynchronous call and ignores its id. The interface method has an out
        /// parameter that C# cannot leave out, so the call goes through reflection with an argument
        /// array instead of a direct call.
        /// </summary>
        public virtual void AsyncCall(string name)
        {
            // This guard is the only check on ocx; without it the reflective Invoke would get a
            // null target.
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The array has one slot more than the caller's arguments; its last slot stands for
            // the out id.
            object[] paramsArray = new object[2];
            paramsArray[0] = name;
            // The 0 only fills the out slot. Invoke writes the returned id back into
            // paramsArray[1], and the method then discards it.
            paramsArray[1] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveApplication);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCall");
            // Because this goes through reflection, an error from the control reaches the caller
            // wrapped in TargetInvocationException, while the overload with an id calls directly
            // and lets the error through unwrapped.
            invokee.Invoke(ocx, paramsArray);
        }
        
        /// <summary>
        /// Same call as the overload above, but called directly on the interface, so the id the
        /// control assigns reaches the caller.
        /// </summary>
        public virtual void AsyncCall(string name, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCall(name, out id);
        }
        
        /// <summary>
        /// Same reflective pattern with one argument: the array is name, arg0, then the placeholder
        /// for the id in the last slot.
        /// </summary>
        public virtual void AsyncCallArg(string name, object arg0)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[3];
            paramsArray[0] = name;
            paramsArray[1] = arg0;
            // Placeholder for the out id; the value written back here is not read.
            paramsArray[2] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveApplication);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArg");
            invokee.Invoke(ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct form that returns the id; arg0 is passed on as given.
        /// </summary>
        public virtual void AsyncCallArg(string name, object arg0, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArg(name, arg0, out id);
        }
        
        /// <summary>
        /// Two-argument form; the array order name, arg0, arg1, id must match the interface
        /// method's parameter order, because Invoke binds by position.
        /// </summary>
        public virtual void AsyncCallArgArg(string name, object arg0, object arg1)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[4];
            paramsArray[0] = name;
            paramsArray[1] = arg0;
            paramsArray[2] = arg1;
            paramsArray[3] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveApplication);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArgArg");
            invokee.Invoke(ocx, paramsArray);
        }
        
        public virtual void AsyncCallArgArg(string name, object arg0, object arg1, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArgArg(name, arg0, arg1, out id);
        }
        
        /// <summary>
        /// Three-argument form built the same way as the other reflective overloads, with the id
        /// placeholder at index 4.
        /// </summary>
        public virtual void AsyncCallArgArgArg(string name, object arg0, object arg1, object arg2)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[5];
            paramsArray[0] = name;
            paramsArray[1] = arg0;
            paramsArray[2] = arg1;
            paramsArray[3] = arg2;
            paramsArray[4] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveApplication);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArgArgArg");
            invokee.Invoke(ocx, paramsArray);
        }
        
        public virtual void AsyncCallArgArgArg(string name, object arg0, object arg1, object arg2, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArgArgArg(name, arg0, arg1, arg2, out id);
        }
        
        /// <summary>
        /// Sends all arguments as the single object args, which is passed on unchanged, so any
        /// array or other packing is left to the caller and the control.
        /// </summary>
        public virtual void AsyncCallArgs(string name, object args)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[3];
            paramsArray[0] = name;
            paramsArray[1] = args;
            paramsArray[2] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveApplication);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArgs");
            invokee.Invoke(ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct AsyncCallArgs form that returns the id the control assigns.
        /// </summary>
        public virtual void AsyncCallArgs(string name, object args, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArgs(name, args, out id);
        }
        
        /// <summary>
        /// Reads the control's last error message string; this wrapper keeps no error state of its
        /// own.
        /// </summary>
        public virtual string GetLastErrorMessage()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastErrorMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLastErrorMessage();
        }
        
        /// <summary>
        /// Same as GetLastErrorMessage but for the control's error trace string.
        /// </summary>
        public virtual string GetLastErrorTrace()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastErrorTrace", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLastErrorTrace();
        }
        
        /// <summary>
        /// Synchronous call that returns whatever object the control gives back, with no
        /// conversion.
        /// </summary>
        public virtual object SyncCall(string name)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCall(name);
        }
        
        /// <summary>
        /// Synchronous one-argument form; the result is passed back unchanged.
        /// </summary>
        public virtual object SyncCallArg(string name, object arg0)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArg(name, arg0);
        }
        
        /// <summary>
        /// Synchronous two-argument form; arguments keep their order.
        /// </summary>
        public virtual object SyncCallArgArg(string name, object arg0, object arg1)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArgArg(name, arg0, arg1);
        }
        
        /// <summary>
        /// Synchronous three-argument form; arguments keep their order.
        /// </summary>
        public virtual object SyncCallArgArgArg(string name, object arg0, object arg1, object arg2)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArgArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArgArgArg(name, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Synchronous form taking all arguments as one object, the counterpart of AsyncCallArgs.
        /// </summary>
        public virtual object SyncCallArgs(string name, object args)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArgs(name, args);
        }
        
        /// <summary>
        /// AxHost calls this once the control exists. Any exception from GetOcx or from the cast is
        /// swallowed, which leaves ocx null, so later calls fail with InvalidActiveXStateException
        /// instead of failing here.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast is what links the created control to the interface that every method
                // calls through.
                this.ocx = ((ijactivexLib.IIJActiveApplication)(this.GetOcx()));
            }
            catch (System.Exception) {}
        }
    }

    /// <summary>
    /// 执行 AxHost 的任务以公开 ijactivexLib.IIJActiveDocument COM 控件的功能。
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{68246f99-185f-4408-bb58-c09ce0edae7d}")]
    public class AxIJActiveDocument : AxHost
    {
        /// <summary>
        /// Same role as ocx in AxIJActiveApplication, typed to the document interface, which adds
        /// LoadFile.
        /// </summary>
        private ijactivexLib.IIJActiveDocument ocx;

        /// <summary>
        /// Passes this control's class id to AxHost in the same form as its ClsidAttribute.
        /// </summary>
        public AxIJActiveDocument() :
                base("68246f99-185f-4408-bb58-c09ce0edae7d")
        {
        }

        /// <summary>
        /// Works like AxIJActiveApplication.AsyncCall: reflection lets the out id be filled by a
        /// placeholder and dropped.
        /// </summary>
        public virtual void AsyncCall(string name)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Slot 1 holds the placeholder for the out id and is not read after the call.
            object[] paramsArray = new object[2];
            paramsArray[0] = name;
            paramsArray[1] = 0;
            // The reflection lookup uses the document interface here, so the method is found on
            // the type that ocx actually implements.
            System.Type t = typeof(ijactivexLib.IIJActiveDocument);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCall");
            invokee.Invoke(ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct form that hands back the id the control assigns.
        /// </summary>
        public virtual void AsyncCall(string name, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCall(name, out id);
        }
        
        /// <summary>
        /// One-argument form; the id placeholder goes in the last slot.
        /// </summary>
        public virtual void AsyncCallArg(string name, object arg0)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[3];
            paramsArray[0] = name;
            paramsArray[1] = arg0;
            paramsArray[2] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveDocument);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArg");
            invokee.Invoke(ocx, paramsArray);
        }
        
        public virtual void AsyncCallArg(string name, object arg0, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArg(name, arg0, out id);
        }
        
        /// <summary>
        /// Two-argument form; the order of the array must match the interface parameters, since
        /// Invoke binds them by position.
        /// </summary>
        public virtual void AsyncCallArgArg(string name, object arg0, object arg1)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[4];
            paramsArray[0] = name;
            paramsArray[1] = arg0;
            paramsArray[2] = arg1;
            paramsArray[3] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveDocument);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArgArg");
            invokee.Invoke(ocx, paramsArray);
        }
        
        public virtual void AsyncCallArgArg(string name, object arg0, object arg1, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArgArg(name, arg0, arg1, out id);
        }
        
        /// <summary>
        /// Three-argument form with the id placeholder at index 4.
        /// </summary>
        public virtual void AsyncCallArgArgArg(string name, object arg0, object arg1, object arg2)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[5];
            paramsArray[0] = name;
            paramsArray[1] = arg0;
            paramsArray[2] = arg1;
            paramsArray[3] = arg2;
            paramsArray[4] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveDocument);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArgArgArg");
            invokee.Invoke(ocx, paramsArray);
        }
        
        public virtual void AsyncCallArgArgArg(string name, object arg0, object arg1, object arg2, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArgArgArg(name, arg0, arg1, arg2, out id);
        }
        
        /// <summary>
        /// Passes args as one object, unchanged, with the id placeholder after it.
        /// </summary>
        public virtual void AsyncCallArgs(string name, object args)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[3];
            paramsArray[0] = name;
            paramsArray[1] = args;
            paramsArray[2] = 0;
            System.Type t = typeof(ijactivexLib.IIJActiveDocument);
            System.Reflection.MethodInfo invokee = t.GetMethod("AsyncCallArgs");
            invokee.Invoke(ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct AsyncCallArgs form that returns the id.
        /// </summary>
        public virtual void AsyncCallArgs(string name, object args, out int id)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AsyncCallArgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AsyncCallArgs(name, args, out id);
        }
        
        /// <summary>
        /// Returns the control's last error message; nothing is stored in this wrapper.
        /// </summary>
        public virtual string GetLastErrorMessage()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastErrorMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLastErrorMessage();
        }
        
        /// <summary>
        /// Returns the control's last error trace.
        /// </summary>
        public virtual string GetLastErrorTrace()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastErrorTrace", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLastErrorTrace();
        }
        
        /// <summary>
        /// Synchronous call; the control's result is returned as a plain object.
        /// </summary>
        public virtual object SyncCall(string name)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCall(name);
        }
        
        public virtual object SyncCallArg(string name, object arg0)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArg(name, arg0);
        }
        
        public virtual object SyncCallArgArg(string name, object arg0, object arg1)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArgArg(name, arg0, arg1);
        }
        
        public virtual object SyncCallArgArgArg(string name, object arg0, object arg1, object arg2)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArgArgArg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArgArgArg(name, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Synchronous form with all arguments packed into one object.
        /// </summary>
        public virtual object SyncCallArgs(string name, object args)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyncCallArgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SyncCallArgs(name, args);
        }
        
        /// <summary>
        /// Short form of LoadFile that always passes mode 2; use the two-argument overload for any
        /// other mode.
        /// </summary>
        public virtual void LoadFile(string fileName)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The 2 here is the mode used whenever the caller gives none.
            ocx.LoadFile(fileName, 2);
        }
        
        /// <summary>
        /// Passes both the file name and the mode to the control unchanged; no range check is made
        /// on mode.
        /// </summary>
        public virtual void LoadFile(string fileName, int mode)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.LoadFile(fileName, mode);
        }
        
        /// <summary>
        /// Same attach step as in AxIJActiveApplication: a failure is swallowed and leaves ocx
        /// null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // Links the created control to the document interface that every member here calls
                // through.
                this.ocx = ((ijactivexLib.IIJActiveDocument)(this.GetOcx()));
            }
            catch (System.Exception) {}
        }
    }
}
