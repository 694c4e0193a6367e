/*
 * Writes real project zips with the business layer's writers into a temporary folder, then queries
 * them through StormGenerator. The calls are GetXpxFileContents and GetSpatialLocationFileNames,
 * made both on those zips and on paths that do not exist. xUnit creates a new instance for each
 * test, so the constructor makes a fresh folder and Dispose deletes it with everything inside.
 * WriteArrProject is the shared helper. Passing null as its XPX gives a project that holds no
 * generated XPX.
 */
using System;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Persistence;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Persistence;
using Xunit;

namespace ObdeTo.StormGenerator.Presentation.Tests
{
    // The host's window-free calls on the StormGenerator class, on project files written by the business layer's writers.
    // Nothing here touches a WPF type: under mono those cannot be JIT-compiled.
    public class StormGeneratorTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, which keeps the folder name unique
        /// to each test instance.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "sg002-" + Guid.NewGuid().ToString("N"));

        public StormGeneratorTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Returns the full path the writer used, which is the form the StormGenerator calls take.
        /// </summary>
        private string WriteArrProject(string name, string xpx)
        {
            var project = new ArrProject(Path.Combine(_folder, name));
            project.DataFiles.StormGeneratorXpx.Contents = xpx;
            new ArrProjectWriter(project).Write();
            return project.FileName;
        }

        [Fact]
        public void GetXpxFileContentsReturnsTheXpxOfAnArrProject()
        {
            // The constant keeps CRLF line endings, so the equality check shows the text comes
            // back unchanged.
            const string xpx = "GLDBITEM \"Rainfall\" \"Up_1pct_1hr_1\"\r\nGLDBITEM \"Rainfall\" \"Up_1pct_1hr_2\"\r\n";
            string fileName = WriteArrProject("Up.arr.zip", xpx);

            Assert.Equal(xpx, new StormGenerator().GetXpxFileContents(fileName));
        }

        [Fact]
        public void GetXpxFileContentsOfAMissingProjectFileIsNull()
        {
            Assert.Null(new StormGenerator().GetXpxFileContents(Path.Combine(_folder, "Missing.arr.zip")));
        }

        [Fact]
        public void GetXpxFileContentsOfAProjectNeverGeneratedIsNull()
        {
            // a project saved before its XPX was generated holds no StormGenerator.xpx
            string fileName = WriteArrProject("New.arr.zip", null);

            Assert.Null(new StormGenerator().GetXpxFileContents(fileName));
        }

        [Fact]
        public void GetSpatialLocationFileNamesReturnsLocationAndProjectPairsInOrder()
        {
            var spatial = new ArrSpatialProject();
            spatial.LocationProjects.Add(new LocationProjectItem { Location = "Upstream", ArrProjectFileName = WriteArrProject("Upstream.arr.zip", "U") });
            // Outlet.arr.zip is only named, never written. The spatial file still lists it, but
            // its XPX query below gives null.
            spatial.LocationProjects.Add(new LocationProjectItem { Location = "Outlet", ArrProjectFileName = Path.Combine(_folder, "Outlet.arr.zip") });
            string fileName = Path.Combine(_folder, "Catchment.localarr.zip");
            new ArrSpatialProjectWriter(fileName, spatial).Write();

            var stormGenerator = new StormGenerator();
            string[][] locations = stormGenerator.GetSpatialLocationFileNames(fileName);

            // Pairs come back in the order they were added, each as { location, project path }.
            Assert.Equal(2, locations.Length);
            Assert.Equal(new[] { "Upstream", Path.Combine(_folder, "Upstream.arr.zip") }, locations[0]);
            Assert.Equal(new[] { "Outlet", Path.Combine(_folder, "Outlet.arr.zip") }, locations[1]);
            // what the host does next with each location's project
            Assert.Equal("U", stormGenerator.GetXpxFileContents(locations[0][1]));
            Assert.Null(stormGenerator.GetXpxFileContents(locations[1][1]));
        }

        [Fact]
        public void GetSpatialLocationFileNamesOfAMissingFileThrows()
        {
            // unlike GetXpxFileContents, this call does not check that the file is there
            Assert.Throws<FileNotFoundException>(() => new StormGenerator().GetSpatialLocationFileNames(Path.Combine(_folder, "Missing.localarr.zip")));
        }
    }
}
