// Stand-in for the device's launcher and screen: starts the app's launcher activity, then reads one command a line
// from standard input and prints what the screen shows (see `show`), until quit or the end of input.
using System;
using AndroidStub;

using var host = Host.Start(typeof(ArkCalc.MainActivity).Assembly);
string line;
while (!host.Finished && (line = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected)
        Console.WriteLine("> " + line);
    var output = host.Run(line);
    if (output != "")
        Console.WriteLine(output);
}
