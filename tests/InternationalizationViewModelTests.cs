/*
 * Checks that executing the internationalization page's save command raises SaveCompleted exactly
 * once, and that each resource property returns its expected text.
 */
using WebinarProject.ViewModels;
using Xunit;

namespace WebinarProject.Tests
{
    public class InternationalizationViewModelTests
    {
        [Fact]
        public void SaveRaisesSaveCompletedAndResourcesReadTheirStrings()
        {
            InternationalizationViewModel page = new InternationalizationViewModel();
            // Counts SaveCompleted raises, so a second raise would fail the equality check.
            int saved = 0;
            page.SaveCompleted += (sender, e) => saved++;

            page.SaveCommand.Execute(null);

            Assert.Equal(1, saved);
            Assert.Equal("Internationalization", page.ResourcePageInternationalization);
            Assert.Equal("File", page.ResourceMenuFile);
            Assert.Equal("Save", page.ResourceCommandSave);
            Assert.Equal("Saved Successfully", page.ResourceMessageSaved);
        }
    }
}
