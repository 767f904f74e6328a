/*
 * Checks that the brand set on AppSettings reaches its child settings and their FormIds, which
 * return the form IDs of that brand's set. It also checks this holds whether the children come
 * from JSON or are assigned later, and that null JSON values become empty objects and empty
 * strings.
 */
using Newtonsoft.Json;
using PrisaLix.Mobile.Models.AppSettings;
using PrisaLix.Mobile.Models.AppSettings.Qualtrics;
using PrisaLix.Mobile.Models.AppSettings.Qualtrics.FormId;
using PrisaLix.Mobile.Models.Enums.Brands;
using Xunit;

namespace PrisaLix.Mobile.Tests.Models
{
    public class AppSettingsTests
    {
        /// <summary>
        /// Both brand sets hold distinct values, so each assertion shows which set was chosen.
        /// </summary>
        private const string Json = @"{
            ""Qualtrics"": {
                ""ApiKey"": ""key"",
                ""BrandId"": ""brand"",
                ""FormIds"": {
                    ""CF"": { ""AlwaysOn"": ""cf-always"", ""AppReview"": ""cf-review"", ""ProjectId"": ""cf-project"", ""Voc"": ""cf-voc"" },
                    ""GALROTEC"": { ""AlwaysOn"": ""g-always"", ""AppReview"": ""g-review"", ""ProjectId"": ""g-project"", ""Voc"": ""g-voc"" }
                }
            }
        }";

        [Fact]
        public void BrandSetOnTheRootReachesTheFormIdsReadFromJson()
        {
            var settings = JsonConvert.DeserializeObject<AppSettings>(Json);

            // The brand is set after deserialization, so it must reach the children when assigned,
            // not while reading.
            settings.AppBrand = AppBrand.GALROTEC;

            Assert.Equal(AppBrand.GALROTEC, settings.Qualtrics.AppBrand);
            Assert.Equal("g-always", settings.Qualtrics.FormIds.AlwaysOn);
            Assert.Equal("g-voc", settings.Qualtrics.FormIds.Voc);

            // Switching the brand must make the same properties read from the CF set.
            settings.AppBrand = AppBrand.CF;

            Assert.Equal("cf-project", settings.Qualtrics.FormIds.ProjectId);
            Assert.Equal("cf-review", settings.Qualtrics.FormIds.AppReview);
        }

        [Fact]
        public void ChildAssignedLaterTakesTheOwnersBrandAndItsOwnChildrenFollow()
        {
            var settings = new AppSettings { AppBrand = AppBrand.GALROTEC };
            var qualtrics = new QualtricsSettings
            {
                FormIds = new FormIds { GALROTEC = new FormIdSet { Voc = "voc" } }
            };

            // Assigning a child must pass the existing brand down two levels.
            settings.Qualtrics = qualtrics;

            Assert.Equal(AppBrand.GALROTEC, qualtrics.AppBrand);
            Assert.Equal(AppBrand.GALROTEC, qualtrics.FormIds.AppBrand);
            Assert.Equal("voc", qualtrics.FormIds.Voc);
        }

        [Fact]
        public void MissingJsonValuesBecomeEmptyInstancesAndStrings()
        {
            // Nulls are given for a string, a whole brand set and a string inside a set.
            var settings = JsonConvert.DeserializeObject<AppSettings>(
                @"{ ""Qualtrics"": { ""ApiKey"": null, ""FormIds"": { ""CF"": null, ""GALROTEC"": { ""Voc"": null } } } }");

            Assert.Equal(string.Empty, settings.Qualtrics.ApiKey);
            Assert.NotNull(settings.Qualtrics.FormIds.CF);
            Assert.Equal(string.Empty, settings.Qualtrics.FormIds.GALROTEC.Voc);
        }
    }
}
