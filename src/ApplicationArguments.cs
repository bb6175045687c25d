/*
 * Fields filled from switches: a string value, or true when present.
 */
namespace Dalnelio.WebFillerLite.Contract
{
    public class ApplicationArguments
    {
        public string RequestPath;
        public bool Debug;
        public bool Test;
    }
}
