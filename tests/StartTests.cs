/*
 * Tests Parser against ApplicationArguments. Also tests, end to end, that the built start program
 * closes a running WebFillerLite.exe and passes its switches on unchanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using Dalnelio.WebFillerLite.Contract;
using Dalnelio.WebFillerLite.Utilities;
using Xunit;

public class StartTests
{
    [Fact]
    public void ParserFillsMembersAndRefusesWhatItCannotPlace()
    {
        ApplicationArguments arguments = new ApplicationArguments();
        Assert.True(Parser.ParseArgumentsWithUsage(new[] { "-R:/tmp/my request.xml", "/Debug" }, arguments));
        Assert.Equal("/tmp/my request.xml", arguments.RequestPath);
        Assert.True(arguments.Debug);
        Assert.False(arguments.Test);
        // Nothing is named Bogus or starts with B.
        Assert.False(Parser.ParseArgumentsWithUsage(new[] { "-Bogus" }, arguments));
        Assert.False(Parser.ParseArgumentsWithUsage(new[] { "-RequestPath" }, arguments));
    }

    [Fact]
    public void StartClosesTheRunningCopyAndLaunchesTheToolWithTheArguments()
    {
        string running = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, "WebFillerLite.exe");
        // A copy of sleep named WebFillerLite.exe acts as the running copy for 60 seconds.
        File.Copy("/bin/sleep", running);
        Process copy = Process.Start(running, "60");
        // \" is a literal quote and the \\ before the closing quote is one backslash, so the first
        // argument arrives as /tmp/a b"c\.
        ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../bin/Start/WebFillerLite.exe"), @"-R:""/tmp/a b\""c\\"" -Debug -Test");
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        Process start = Process.Start(info);
        Assert.Equal("-R:/tmp/a b\"c\\\n-Debug\n-Test\n", start.StandardOutput.ReadToEnd());
        start.WaitForExit();
        Assert.Equal(0, start.ExitCode);
        // Ending within 10 of its 60 seconds shows that the start program closed the copy.
        Assert.True(copy.WaitForExit(10000));
    }
}
