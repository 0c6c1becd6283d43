/*
 * Checks that a shared image resource loads from the resources assembly with a nonzero width.
 */
using Xunit;

namespace ElroLio.Tests
{
    public class ResourcesTests
    {
        // Folder 018: the shared images load from ElroLio.Toolbox.Resources.dll.
        [Fact]
        public void SharedImagesLoad()
        {
            var image = ElroLio.Toolbox.Resources.Properties.Resources._1317933328_Forward;
            Assert.NotNull(image);
            Assert.True(image.Width > 0);
        }
    }
}
