using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Melteria.MiniEmr.Tests;

public class MiniEmrTests
{
    [Theory]
    [InlineData("lab-questionnaire?patientId=1~1&serviceIds=2~1", "yes")]
    [InlineData("lab-questionnaire/6~1/answers", "Fasting?")]
    [InlineData("lab-results/orders/3~1/lines", "Lipids")]
    [InlineData("patient-vault/Header/1~1", "2026-11-20")]
    [InlineData("patient-vault/Visits?PatientId=1~1&SkipCount=1", "2,\"items\":[{\"id\":\"4~1")]
    public async Task Job_answers(string path, string expected)
    {
        var client = new WebApplicationFactory<Program>().CreateClient();
        client.DefaultRequestHeaders.Add("Authorization", "Bearer doctor");
        var ids = (string s) => s.Replace("~", "0000000-0000-0000-0000-00000000000");
        Assert.Contains(ids(expected), await client.GetStringAsync("api/mini-emr/" + ids(path)));
    }
}
