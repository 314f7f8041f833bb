/*
 * Drives StageSL's launch, synchronous and asynchronous calls and shutdown, then Form1's buttons.
 * All tests share one native Stage, so each starts it with launch or the launch button instead of
 * relying on test order.
 */
using System;
using System.Windows.Forms;
using stagesldemo;
using Xunit;

// Both test classes create Windows Forms controls and share the one native Stage.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Runs StageSL and Form1 on libstagesl.so, the stand-in for stagesl.dll.
    public class StageSLTests
    {
        [Fact]
        public void LaunchFailsOnAnEmptyCommandLine()
        {
            // An empty command line makes launch throw a plain Exception with this message.
            Exception ex = Assert.Throws<Exception>(() => StageSL.launch(""));
            Assert.Equal("Error launching Stage. Check log.", ex.Message);
            // Launching again with a valid command line leaves Stage running after the failure.
            StageSL.launch("stage");
        }

        [Fact]
        public void SynchCallConvertsEachKindOfResult()
        {
            StageSL.launch("stage");
            // The accented characters check that text survives the trip in both directions.
            Assert.Equal("héllo wörld", StageSL.synchCallArgs("concat", new[] { "héllo ", "wörld" }));
            // Each kind of result comes back as its own .NET type: Int32, Double, JavaObject with
            // a non-zero Address, or null from log.
            Assert.Equal(-42, StageSL.synchCallArgs("parseInt", new[] { "-42" }));
            Assert.Equal(2.5, StageSL.synchCallArgs("parseDouble", new[] { "2.5" }));
            StageSL.JavaObject obj = Assert.IsType<StageSL.JavaObject>(StageSL.synchCallArgs("newObject", new string[0]));
            Assert.NotEqual(0, obj.Address);
            Assert.Null(StageSL.synchCallArgs("log", new[] { "to stderr" }));
            // An unknown method raises an Exception with this message.
            Exception ex = Assert.Throws<Exception>(() => StageSL.synchCallArgs("noSuchMethod", new string[0]));
            Assert.Equal("Error calling method. Check system log.", ex.Message);
        }

        [Fact]
        public void AsynchCallReportsOnlyAnError()
        {
            StageSL.launch("stage");
            // An asynchronous call returns nothing, so only a failing call is observable, as an
            // exception.
            StageSL.asynchCallArgs("log", new[] { "async" });
            Assert.Throws<Exception>(() => StageSL.asynchCallArgs("noSuchMethod", new string[0]));
        }

        [Fact]
        public void ShutdownStopsStage()
        {
            StageSL.launch("stage");
            // After shutdown, calls fail and a second shutdown throws.
            StageSL.shutdown();
            Assert.Throws<Exception>(() => StageSL.synchCallArgs("concat", new[] { "a" }));
            Exception ex = Assert.Throws<Exception>(() => StageSL.shutdown());
            Assert.Equal("Error shutting down. Check system log.", ex.Message);
        }

        [Fact]
        public void Form1LaunchesAndShowsACallsResult()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Controls are found by their Name, searching only the form's direct children.
                form.Controls.Find("commandLineTextBox", false)[0].Text = "stage";
                ((Button)form.Controls.Find("launchButton", false)[0]).PerformClick();
                form.Controls.Find("methodTextBox", false)[0].Text = "parseInt";
                form.Controls.Find("argumentsTextBox", false)[0].Text = "7";
                ((Button)form.Controls.Find("callButton", false)[0]).PerformClick();
                // The result shows the value followed by its type name in parentheses, so parseInt
                // of "7" shows "7 (Int32)".
                Assert.Equal("7 (Int32)", form.Controls.Find("resultTextBox", false)[0].Text);
            }
        }
    }
}
