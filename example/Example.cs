#:project ../src/SCU.csproj
// dotnet run example/Example.cs -- FILE SECTION [KEY VALUE]
var ini = new SCU.IniFile(args[0]);
if (args.Length > 3)
    Console.WriteLine(ini.WriteIniData(args[1], args[2], args[3]));
foreach (var key in ini.ReadIniData(args[1]))
    Console.WriteLine(key + "=" + ini.ReadIniData(args[1], key));
