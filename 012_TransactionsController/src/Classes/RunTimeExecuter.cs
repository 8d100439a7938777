/*
 * Compiles C# source text at run time with the CodeDom C# provider into a library assembly that
 * references only System.dll, and returns the compiled assembly. GetBoolean compiles the text and
 * reports whether that assembly's name is non-empty.
 */
using System;

namespace TransactionsController.Classes
{
    public static class RunTimeExecuter
    {
        public static System.Reflection.Assembly ExecuteCode(String QCode)
        {
            System.CodeDom.Compiler.CodeDomProvider CProvider = new Microsoft.CSharp.CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters();
            parameters.ReferencedAssemblies.Add("System.dll");
            // With GenerateExecutable false the output is a DLL, so the source needs no Main entry
            // point.
            parameters.GenerateExecutable = false;
            System.CodeDom.Compiler.CompilerResults results = CProvider.CompileAssemblyFromSource(parameters, QCode);
            return results.CompiledAssembly;
        }
        public static bool GetBoolean(String QCode)
        {
            var assembly = ExecuteCode(QCode);
            return (assembly.ToString().Length >0);
        }
    }

}
