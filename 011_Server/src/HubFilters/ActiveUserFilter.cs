/*
 * SignalR hub filter that writes the calling user to the console for every hub method except
 * Auth_Login. It then passes the call on unchanged.
 */
using Microsoft.AspNetCore.SignalR;

namespace Server.HubFilters;

public class ActiveUserFilter : IHubFilter
{    
    private string[] _ignoreMethods = new string[]
    {
        "Auth_Login"
    };

    public async ValueTask<object?> InvokeMethodAsync(
        HubInvocationContext invocationContext,
        Func<HubInvocationContext, ValueTask<object?>> next)
    {
        // Ignored methods only skip the logging; they are not blocked.
        if (_ignoreMethods.Contains(invocationContext.HubMethodName))
	{
	    return await next(invocationContext);
	}
	var user = invocationContext.Context.User;
        Console.WriteLine($"ActiveUserFilter.InvokeMethodAsync ({invocationContext.HubMethodName}): {user}");
        return await next(invocationContext);
    }
}
