/*
 * Checks the format of an e-mail address with one regular expression. A null argument makes Match
 * throw, and the catch turns that into false.
 */
using Parse;
using System.Text.RegularExpressions;

namespace FenleVio.Helpers
{
    public static class UserHelper
    {
        public static bool IsValidEmail(string email)
        {
            try
            {
                // Every dot-suffix after the first domain label must be at least two word
                // characters, so "info" and other longer suffixes pass.
                var regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                var match = regex.Match(email);
                return match.Success;
            }
            catch
            {
                return false;
            }
        }
    }
}
