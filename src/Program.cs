using Melteria.MiniEmr;
using Stubs;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddBearerSignIn(builder.Configuration);
builder.Services.AddAuthorization(options =>
{
    foreach (var permission in new[] { "MiniEmr.Vault", "MiniEmr.LabResults", "MiniEmr.LabAnswers.Edit" })
    {
        options.AddPolicy(permission, policy => policy.RequireClaim("permission", permission));
    }
});
builder.Services.AddApiVersioning(options => options.AssumeDefaultVersionWhenUnspecified = true).AddMvc();
var application = builder.Services.AddApplication<MiniEmrHttpApiModule>();
var app = builder.Build();
application.Initialize(app.Services);
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
