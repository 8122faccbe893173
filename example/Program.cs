// Example caller: passes its six arguments to valida_usuario and prints the code returned.
System.Console.WriteLine(new CAppDllValidaUsuario_CSharp_Delphi.Program().valida_usuario(
    args[0], args[1], args[2], args[3], args[4], System.Int32.Parse(args[5])));
