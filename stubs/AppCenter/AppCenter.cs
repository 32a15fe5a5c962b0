// Stand-in for the App Center SDK: nothing is sent anywhere; tracked errors go to standard error.
using System;

namespace Microsoft.AppCenter
{
    /// <summary>
    /// Starts the reporting services.
    /// </summary>
    public static class AppCenter
    {
        /// <summary>
        /// Does nothing: there is no service to report to.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>
    /// The analytics service, named when App Center starts.
    /// </summary>
    public class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>
    /// The crash report service.
    /// </summary>
    public class Crashes
    {
        /// <summary>
        /// Writes a handled error to standard error.
        /// </summary>
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }
}
