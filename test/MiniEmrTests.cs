/*
 * Runs the whole web app in memory with WebApplicationFactory, points MiniEmr:DataFile at a data
 * file and signs in with the bearer token doctor. Job_answers sends a GET to each route and checks
 * that the body contains an expected fragment. The update test works on a temporary copy, so the
 * shared data file stays unchanged.
 */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Melteria.MiniEmr.Tests;

public class MiniEmrTests
{
    /// <summary>
    /// Expands ~ into zero filler, so 6~1 becomes 60000000-0000-0000-0000-000000000001, a full
    /// GUID; it is applied to both paths and expected text.
    /// </summary>
    static string Id(string s) => s.Replace("~", "0000000-0000-0000-0000-00000000000");

    static HttpClient Client(string data = "App_Data/mini-emr.json")
    {
        var client = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.UseSetting("MiniEmr:DataFile", data)).CreateClient();
        client.DefaultRequestHeaders.Add("Authorization", "Bearer doctor");
        return client;
    }

    [Theory]
    [InlineData("lab-questionnaire?patientId=1~1&serviceIds=2~1", "yes")]
    [InlineData("lab-questionnaire/6~1/answers", "Fasting?")]
    [InlineData("lab-results/6~1/pdf", "%PDF")]
    [InlineData("lab-results/orders/3~1/lines", "Lipids")]
    [InlineData("patient-vault/Header/1~1", "2026-11-20")]
    [InlineData("lab-questionnaire/6~9/answers", "false")]
    [InlineData("patient-vault/Visits?PatientId=1~1&SkipCount=1", "2,\"items\":[{\"id\":\"4~1")]
    public async Task Job_answers(string path, string expected) =>
        Assert.Contains(Id(expected), await Client().GetStringAsync("api/mini-emr/" + Id(path)));

    [Fact]
    public async Task Update_saves_answers()
    {
        var data = Path.GetTempFileName();
        File.Copy("App_Data/mini-emr.json", data, true);
        await Client(data).PutAsJsonAsync("api/mini-emr/lab-questionnaire/" + Id("6~1"), new { answers = new[] { new { value = "maybe" } } });
        Assert.Contains("maybe", File.ReadAllText(data));
    }
}
