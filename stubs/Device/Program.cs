// The phone's command line: Device <app assembly> [data folder]; reads commands from standard input.
using System.Reflection;
using Device;

if (args.Length < 1)
{
    Console.Error.WriteLine("usage: Device <app assembly .dll> [data folder]");
    return 2;
}
var folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
AppDomain.CurrentDomain.AssemblyResolve += (_, e) =>
{
    var file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
    return File.Exists(file) ? Assembly.LoadFrom(file) : null;
};
var app = Assembly.LoadFrom(Path.GetFullPath(args[0]));
var data = args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".phone", Path.GetFileNameWithoutExtension(args[0]));
var phone = Phone.Start(app, Path.GetFullPath(data));
Console.Write(phone.Screen());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length == 0) continue;
    try { Console.Write(phone.Execute(line)); }
    catch (InvalidOperationException e) { Console.WriteLine("?? " + e.Message); }
}
return 0;
