/*
 * Starts the whole app in memory through WebApplicationFactory and checks the rendered HTML of the
 * list page and the settings form, including which posted combinations bring validation messages.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace TelerikMVC3Test.Tests
{
    public class HomeTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient client;

        public HomeTests(WebApplicationFactory<Program> factory)
        {
            client = factory.CreateClient();
        }

        [Fact]
        public async Task IndexListsTheRows()
        {
            var page = await client.GetStringAsync("/");
            // Each cell pair is matched as exact markup, so whitespace between the cells in the
            // view would fail this test.
            Assert.Contains("<td>Some Name</td><td>Foo</td>", page);
            Assert.Contains("<td>Fourth name</td><td>67</td>", page);
        }

        [Fact]
        public async Task SettingsShowsTheForm()
        {
            var page = await client.GetStringAsync("/Home/Settings");
            // A fresh SettingsViewModel must render at least one checked input and the
            // LowerCaseUpperCaseNumberSpecialCharacter text.
            Assert.Contains("checked=\"checked\"", page);
            Assert.Contains("LowerCaseUpperCaseNumberSpecialCharacter", page);
        }

        /// <summary>
        /// Rows are never-expires flag, amount, unit, strength and expected error, null meaning no
        /// field error; an expiring password with no amount, or unit 0, gets Error...
        /// </summary>
        [Theory]
        [InlineData("true", "", "0", "1", null)]
        [InlineData("false", "", "2", "1", "Error...")]
        [InlineData("false", "5", "0", "1", "Error...")]
        [InlineData("false", "5", "2", "1", null)]
        [InlineData("true", "", "0", null, "Error -&gt; PasswordStrength")]
        public async Task SettingsPostRunsTheRules(string neverExpires, string amount, string unit, string strength, string error)
        {
            var form = new Dictionary<string, string>
            {
                ["PasswordNeverExpires"] = neverExpires,
                ["PasswordExpirationValue"] = amount,
                ["PasswordExpirationUnit"] = unit,
            };
            // The last row omits PasswordStrength entirely, rather than sending it empty.
            if (strength != null) form["PasswordStrength"] = strength;
            var response = await client.PostAsync("/Home/Settings", new FormUrlEncodedContent(form));
            var page = await response.Content.ReadAsStringAsync();
            // MVC adds field-validation-error to a message only when its field failed, and error
            // text arrives HTML-encoded, hence -&gt;.
            if (error == null) Assert.DoesNotContain("field-validation-error", page);
            else Assert.Contains(error, page);
        }
    }
}
