// Phone stand-in: the console phone. Starts the app (see Phone), prints the screen, then reads one
// command a line on standard input and prints the screen after it (see README for the commands).
using CynoTo.Device;

using var phone = new Phone(PhoneSettings.FromEnvironment(), Console.WriteLine);
Console.Write(phone.Screen());
while (Console.ReadLine() is { } line)
{
    Console.WriteLine("> " + line);
    try
    {
        var screen = phone.Execute(line);
        if (screen == null)
            break;
        Console.Write(screen);
    }
    catch (PhoneException e)
    {
        Console.WriteLine("! " + e.Message);
    }
    catch (Exception e)
    {
        Console.WriteLine("! " + e);
    }
}
