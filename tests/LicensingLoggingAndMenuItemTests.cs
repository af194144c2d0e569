/*
 * Covers reading the licence server's JSON reply into its model, the licensing exception keeping
 * its cause, LoggerInternal output reaching trace listeners, and a DockableMenuItem with an icon
 * surviving a BinaryFormatter round trip. Only the logging test touches shared state, the global
 * Trace.Listeners collection, and it removes its listener before asserting.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Text;
using Ac.Logging;
using Dorvafen.AppApi.Models.Menu;
using Dorvafen.DockLicensing;
using Dorvafen.T4RDock.Activation.Models;
using Xunit;

namespace T4RDock.Tests
{
    public class LicensingLoggingAndMenuItemTests
    {
        [Fact]
        public void Licence_server_reply_is_read_into_the_model()
        {
            // The JSON member names must match the model's members, success and code.
            var json = Encoding.UTF8.GetBytes("{\"success\":1,\"code\":\"A1B2-C3D4\"}");

            var reply = (LicenseResponceModel)new DataContractJsonSerializer(typeof(LicenseResponceModel)).ReadObject(new MemoryStream(json));

            Assert.Equal(1, reply.success);
            Assert.Equal("A1B2-C3D4", reply.code);
        }

        [Fact]
        public void Licensing_error_keeps_its_cause()
        {
            var cause = new IOException("licence file locked");

            Exception error = new DockLicensingException("Licence check failed", cause);

            Assert.Equal("Licence check failed", error.Message);
            Assert.Same(cause, error.InnerException);
        }

        [Fact]
        public void Logged_error_reaches_trace_listeners_with_its_exception()
        {
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            // Trace.Listeners is global, so this listener also receives trace output from anywhere
            // else in the process while it is attached.
            Trace.Listeners.Add(listener);
            try
            {
                LoggerInternal.WriteLine("ErrId:1\nLayout failed", new InvalidOperationException("bad xaml"), LogType.Error);
                // Flush so that any buffered output reaches the StringWriter before it is read.
                listener.Flush();
            }
            finally
            {
                // Removed in finally, so the listener does not stay attached even if the logging
                // call throws.
                Trace.Listeners.Remove(listener);
            }

            // Trace.WriteLine with a category writes "category: message", and LoggerInternal
            // passes the LogType name "Error" as the category.
            Assert.Contains("Error: ErrId:1\nLayout failed", log.ToString());
            // LoggerInternal appends the exception after a newline, and the exception's text
            // starts with its type name and message.
            Assert.Contains("System.InvalidOperationException: bad xaml", log.ToString());
        }

        [Fact]
        public void Menu_item_with_icon_survives_binary_serialization()
        {
            // A 2x3 bitmap with one red pixel at (1,2), so the copy's size and that pixel can be
            // checked.
            var icon = new Bitmap(2, 3);
            icon.SetPixel(1, 2, Color.Red);
            var item = new DockableMenuItem("Activate", "Activation", @"C:\Dock\Dock.dll", "Dock.Activate", icon) { ToolTip = "Opens activation" };
            var stream = new MemoryStream();

            new BinaryFormatter().Serialize(stream, item);
            stream.Position = 0;
            var copy = (DockableMenuItem)new BinaryFormatter().Deserialize(stream);

            Assert.Equal(new[] { "Activate", "Activation", @"C:\Dock\Dock.dll", "Dock.Activate", "Opens activation" },
                new[] { copy.Name, copy.Text, copy.AssemblyPath, copy.ClassName, copy.ToolTip });
            Assert.True(copy.Enabled);
            // Only one image is passed to the constructor, and the copy's SmallImage is expected
            // to be null.
            Assert.Null(copy.SmallImage);
            Assert.Equal(new Size(2, 3), copy.LargeImage.Size);
            // Compared as ARGB values, because a Color read back from a pixel is not named and
            // would not equal Color.Red.
            Assert.Equal(Color.Red.ToArgb(), copy.LargeImage.GetPixel(1, 2).ToArgb());
        }
    }
}
