/*
 * Runs each wrapper type through dynamic dispatch after attaching its control with ActiveXHost.
 * The tests then check return values, ids, the text the control kept and the recorded error state.
 * Each control formats a call as the name followed by its arguments joined with ", " in
 * parentheses, so every expected string follows directly from the arguments passed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxijactivexLib;
using ijactivexLib;
using Xunit;

namespace Tests
{
    // Runs both wrappers on the stand-in controls, attached as AxHost would attach the real ones.
    public class AxijactivexLibTests
    {
        /// <summary>
        /// The wrapper is created through its parameterless constructor and returned as dynamic, so
        /// one test body can call members of either wrapper type by name.
        /// </summary>
        private static dynamic Attached(Type wrapperType, out IJActiveApplication control)
        {
            AxHost wrapper = (AxHost)Activator.CreateInstance(wrapperType);
            control = ActiveXHost.Attach(wrapper);
            return wrapper;
        }

        [Theory]
        [InlineData(typeof(AxIJActiveApplication))]
        [InlineData(typeof(AxIJActiveDocument))]
        public void SyncCallsReturnWhatTheControlReturns(Type wrapperType)
        {
            IJActiveApplication control;
            dynamic wrapper = Attached(wrapperType, out control);
            // With no arguments string.Join yields an empty string, so SyncCall("f") answers
            // "f()".
            Assert.Equal("f()", wrapper.SyncCall("f"));
            Assert.Equal("f(1)", wrapper.SyncCallArg("f", 1));
            Assert.Equal("add(1, 2)", wrapper.SyncCallArgArg("add", 1, 2));
            Assert.Equal("f(1, 2, x)", wrapper.SyncCallArgArgArg("f", 1, 2, "x"));
            // Items turns the array into separate arguments, so its elements are joined rather
            // than the array's type name being printed.
            Assert.Equal("f(1, x)", wrapper.SyncCallArgs("f", new object[] { 1, "x" }));
        }

        [Theory]
        [InlineData(typeof(AxIJActiveApplication))]
        [InlineData(typeof(AxIJActiveDocument))]
        public void AsyncCallsWithIdReturnTheNextId(Type wrapperType)
        {
            IJActiveApplication control;
            dynamic wrapper = Attached(wrapperType, out control);
            int id;
            // lastId starts at 0 and is incremented before use, so the first id is 1 and the next
            // is 2, whichever overload makes the call.
            wrapper.AsyncCall("f", out id);
            Assert.Equal(1, id);
            wrapper.AsyncCallArgArg("g", 1, 2, out id);
            Assert.Equal(2, id);
            Assert.Equal("g(1, 2)", control.LastAsyncCall);
        }

        [Theory]
        [InlineData(typeof(AxIJActiveApplication))]
        [InlineData(typeof(AxIJActiveDocument))]
        public void AsyncCallsWithoutIdReachTheControlThroughReflection(Type wrapperType)
        {
            IJActiveApplication control;
            dynamic wrapper = Attached(wrapperType, out control);
            // These overloads take no id, so the only check is the LastAsyncCall text the control
            // keeps.
            wrapper.AsyncCall("f");
            Assert.Equal("f()", control.LastAsyncCall);
            wrapper.AsyncCallArg("f", 1);
            Assert.Equal("f(1)", control.LastAsyncCall);
            wrapper.AsyncCallArgArg("f", 1, 2);
            Assert.Equal("f(1, 2)", control.LastAsyncCall);
            wrapper.AsyncCallArgArgArg("f", 1, 2, 3);
            Assert.Equal("f(1, 2, 3)", control.LastAsyncCall);
            wrapper.AsyncCallArgs("f", new object[] { "a", "b" });
            Assert.Equal("f(a, b)", control.LastAsyncCall);
        }

        [Theory]
        [InlineData(typeof(AxIJActiveApplication))]
        [InlineData(typeof(AxIJActiveDocument))]
        public void LastErrorDescribesAFailedCall(Type wrapperType)
        {
            IJActiveApplication control;
            dynamic wrapper = Attached(wrapperType, out control);
            // Before any failure the message is still its initial empty string.
            Assert.Equal("", wrapper.GetLastErrorMessage());
            Assert.Throws<COMException>(() => wrapper.SyncCall(""));
            Assert.Equal("No method name given.", wrapper.GetLastErrorMessage());
            // The trace is Environment.StackTrace captured in Fail, so it contains the control's
            // SyncCall frame.
            Assert.Contains("SyncCall", (string)wrapper.GetLastErrorTrace());
            // This failure comes back wrapped in TargetInvocationException, with the COMException
            // as its inner exception. The cast selects the Action overload of Assert.Throws for
            // the dynamic call.
            TargetInvocationException ex = Assert.Throws<TargetInvocationException>((Action)(() => wrapper.AsyncCall(null)));
            Assert.IsType<COMException>(ex.InnerException);
        }

        [Fact]
        public void LoadFileKeepsTheFileAndMode()
        {
            AxIJActiveDocument wrapper = new AxIJActiveDocument();
            IJActiveDocument control = (IJActiveDocument)ActiveXHost.Attach(wrapper);
            string file = Path.GetTempFileName();
            wrapper.LoadFile(file);
            // Loading without a mode leaves Mode at 2.
            Assert.Equal(2, control.Mode);
            wrapper.LoadFile(file, 5);
            Assert.Equal(file, control.FileName);
            Assert.Equal(5, control.Mode);
            File.Delete(file);
            // Once the file is deleted File.Exists is false, so LoadFile fails with a message that
            // names the path.
            Assert.Throws<COMException>(() => wrapper.LoadFile(file));
            Assert.Equal("File not found: " + file, wrapper.GetLastErrorMessage());
        }

        [Fact]
        public void UnattachedWrappersThrowInvalidActiveXState()
        {
            // Neither wrapper has been attached, so both calls throw.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxIJActiveApplication().SyncCall("f"));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxIJActiveDocument().LoadFile("f"));
        }
    }
}
