/*
 * Matches each command-line switch to a public field of the destination by full name or first
 * letter, then stores the text after the colon or true. At the first switch it can't place, it
 * prints a usage line listing every field and returns false.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Dalnelio.WebFillerLite.Utilities
{
    public static class Parser
    {
        public static bool ParseArgumentsWithUsage(string[] args, object destination)
        {
            FieldInfo[] fields = destination.GetType().GetFields();

            foreach (string arg in args)
            {
                // -Name:value for a string member, -Name for a bool one; a name's first letter is its short name.
                Match match = Regex.Match(arg, @"^[-/](\w+)(:(.+))?$", RegexOptions.Singleline);
                string name = match.Groups[1].Value;
                // The first field in declaration order wins on a first-letter match, so "-R"
                // selects RequestPath. A failed regex match selects nothing.
                FieldInfo field = Array.Find(fields, f => match.Success && (f.Name == name || f.Name.Substring(0, 1) == name));
                bool isString = (field != null) && (field.FieldType == typeof(string));

                // A string field needs ":value" and a bool field must have none, so "-RequestPath"
                // alone is refused. Fields set by earlier switches stay set.
                if ((field == null) || (isString != match.Groups[2].Success))
                {
                    Console.WriteLine("Invalid argument: " + arg);
                    Console.WriteLine("Usage: " + string.Join(" ", Array.ConvertAll(fields, f => "[-" + f.Name + (f.FieldType == typeof(string) ? ":<value>]" : "]"))));
                    return false;
                }
                field.SetValue(destination, isString ? (object)match.Groups[3].Value : true);
            }

            return true;
        }
    }
}
