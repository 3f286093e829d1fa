// The example host: starts the game at its first scene, then reads commands, one a line, from
// standard input and runs the frames they ask for (see README.md).
using System;

Host host = new Host();
host.Start();
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (Console.IsInputRedirected) Console.WriteLine("> " + line);
    try
    {
        if (!host.Do(line)) Console.WriteLine("unknown command: " + line);
    }
    catch (Exception e)
    {
        Console.WriteLine(e.Message);
    }
}
