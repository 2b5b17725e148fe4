/*
 * Checks which metadata items the Japan filter shows: some names are hidden by name alone, and a
 * property pair is judged by its property name.
 */
namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic.Tests
{
    using VELTATIA.TRS.Common.Region.Core.Base.Interface;
    using Xunit;

    public class IsmAttributeControlLogicTests
    {
        [Fact]
        public void FilterEctdMetadataHidesTitlesAndIdsAndKeepsOtherMetadata()
        {
            var filter = new IsmAttributeControlLogic();

            // These names are hidden whatever their value.
            foreach (var name in new[] { "param", "Document Content Title", "Content Block Title", "Title", "Document Id", "submission-date" })
                Assert.False(filter.FilterEctdMetadata(new EctdMetadata(name, "value", 1)), name);
            Assert.True(filter.FilterEctdMetadata(new EctdMetadata("brand-name", "Veltacin", 1)));
        }

        [Fact]
        public void FilterEctdMetadataKeepsPropertyValuesOnlyInGroupsOfSubmissionProperties()
        {
            var filter = new IsmAttributeControlLogic();

            Assert.True(filter.FilterEctdMetadata(new EctdMetadata("Property Name", "submission-number", 2)));
            Assert.True(filter.FilterEctdMetadata(new EctdMetadata("Property Value", "JP-0117", 2)));
            // A review-category Property Name hides the Property Value of its group as well, while
            // group 2's submission-number pair is kept.
            Assert.False(filter.FilterEctdMetadata(new EctdMetadata("Property Name", "review-category", 3)));
            Assert.False(filter.FilterEctdMetadata(new EctdMetadata("Property Value", "priority", 3)));
        }
    }
}
