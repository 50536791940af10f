/*
 * Version of the unisslclnt stand-in. The start command compiles this into the file
 * "\System32\unisslclnt.dll" in the working folder, where the editor reads the library's file
 * version (under Mono %windir% is unset).
 */
[assembly: System.Reflection.AssemblyFileVersion("2.0.0.0")]
