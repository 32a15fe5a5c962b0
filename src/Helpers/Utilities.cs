/*
 * Shared helpers for serial replies: text clean-up and line splitting, a dispatcher that screens
 * out syntax errors and reports handler exceptions to App Center Crashes, and the slope and
 * intercept used for two-point tuning.
 */
using Microsoft.AppCenter.Crashes;
using System;
using System.Windows.Forms;

namespace Sellera.Helpers
{
    public static class Utilities
    {
        public static string CleanNewLines(this string text)
        {
            // Sanitize
            text = text.Replace("\n", string.Empty);
            text = text.Replace("\r", string.Empty);

            return text;
        }

        public static string[] GetLineArray(string text)
        {
            // Sanitize
            text = text.Replace(" ", string.Empty);
            // Spaces are removed everywhere, not only at line ends. A lone '\r' stays, and a
            // trailing newline leaves an empty last element.
            text = text.Replace("\r\n", "\n");

            // Split into single lines (from response)
            string[] responses = text.Split('\n');

            return responses;
        }

        public static void HandleResponse(ResponseHandler handler, string response)
        {
            if (response.Contains("SYNTAX ERROR"))
            {
                // Something went wrong
                SomethingWentWrongMessage();
                return;
            }

            // Handler exceptions are reported and swallowed, so callers such as polling loops keep
            // running.
            try
            {
                // Let's Go
                handler.Invoke(response);
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
        }

        public static double Intercept(double x1, double x2, double y1, double y2)
        {
            // Line through the midpoint of the two points: for (100, 1) and (300, 5) this gives 3
            // - 0.02 * 200 = -1.
            return (y1 + y2) / 2 - Slope(x1, x2, y1, y2) * ((x1 + x2) / 2);
        }

        public static double Slope(double x1, double x2, double y1, double y2)
        {
            // Equal x values divide by zero in double arithmetic, giving infinity or NaN rather
            // than an exception.
            return (y2 - y1) / (x2 - x1);
        }


        public static void SomethingWentWrongMessage()
        {
            MessageBox.Show("Something went wrong. Please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public delegate void ResponseHandler(string response);
    }
}
