// Builds the web host with bearer sign-in, one policy per permission name that requires a matching
// permission claim, the ABP modules from MiniEmrHttpApiModule, and controller routes.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddBearerSignIn(builder.Configuration);
builder.Services.AddAuthorization(options =>
{
    foreach (var permission in new[] { "MiniEmr.Vault", "MiniEmr.LabResults", "MiniEmr.LabAnswers.Edit" })
        options.AddPolicy(permission, policy => policy.RequireClaim("permission", permission));
});
var application = builder.Services.AddApplication<Melteria.MiniEmr.MiniEmrHttpApiModule>();
var app = builder.Build();
application.Initialize(app.Services);
app.MapControllers();
app.Run();
