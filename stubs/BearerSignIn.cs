// Stand-in for the sign-in server: "Bearer <token>" signs in with the permissions in Users:<token>.
using System.Security.Claims;

namespace Microsoft.Extensions.DependencyInjection;

public static class BearerSignIn
{
    public static void AddBearerSignIn(this IServiceCollection services, IConfiguration configuration) =>
        services.AddAuthentication().AddBearerToken(o => o.Events.OnMessageReceived = context =>
        {
            var permissions = configuration.GetSection("Users:" + context.Request.Headers.Authorization.ToString().Replace("Bearer ", "")).Get<string[]>();
            if (permissions != null)
            {
                context.Principal = new(new ClaimsIdentity(permissions.Select(p => new Claim("permission", p)), "Bearer"));
                // Success skips the handler's usual token decryption; tokens not listed under
                // Users fall through to that decryption.
                context.Success();
            }
            return Task.CompletedTask;
        });
}
