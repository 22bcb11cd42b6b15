/*
 * Writes a FlowCal export in each of three versions to a fresh scratch folder, then reads the
 * files back to check their header bytes.
 */
using System.IO;
using GallaTia;
using Xunit;

namespace DraroZo.Tests
{
    public class FlowCalExportTests
    {
        [Fact]
        public void Export_WritesEachVersionWithItsHeader()
        {
            string dir = TestPaths.NewFolder();
            FlowCal_Export export = new FlowCal_Export();
            string error;

            // On failure, the error text from Export becomes the assertion's message.
            Assert.True(export.Export(Path.Combine(dir, "v5.cfx"), new FlowCal_v5(), out error), error);
            Assert.True(export.Export(Path.Combine(dir, "v7.cfx"), new FlowCal_v7(), out error), error);
            Assert.True(export.Export(Path.Combine(dir, "v8.cfx"), new FlowCal_v8(), out error), error);

            // Header: 77 bytes of text, Ctrl-Z, then the version byte.
            Assert.Equal(5, File.ReadAllBytes(Path.Combine(dir, "v5.cfx"))[78]);
            // Offset 78 follows the 77 text bytes (offsets 0–76) and the Ctrl-Z at 77.
            Assert.Equal(7, File.ReadAllBytes(Path.Combine(dir, "v7.cfx"))[78]);
            // The v8 file is checked at the Ctrl-Z itself.
            Assert.Equal(0x1A, File.ReadAllBytes(Path.Combine(dir, "v8.cfx"))[77]);
        }
    }
}
