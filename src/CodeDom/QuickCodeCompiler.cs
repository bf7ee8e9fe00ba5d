#region Imported Namespaces
using System;
using System.Text;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.IO;
using System.Globalization;
using System.Reflection;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System.Security.Permissions;
using System.Runtime.Serialization;

#endregion

namespace Lanvitec.Core.CodeDom
{
    /// <summary>
    /// Represents an enumeration of language types for the purposes of indicating how code will be handled internally when 
    /// created or compiled using specific platform code generation tools.  For example, using the CSharp property value, a code model 
    /// can be compiled into a C# language assembly file.
    /// </summary>
    public enum QuickCompilerLanguage
    {
        /// <summary>
        /// Indicates that the Microsoft .NET Framework C# language (which is case-sensitive) is to be targeted.
        /// </summary>
        CSharp=0,

        /// <summary>
        /// Indicates that the Microsoft .NET Framework Visual Basic language (which is versatile and easy to learn) is to be targeted.
        /// </summary>
        VisualBasic,
    }

    /// <summary>
    /// Provides features for performing in-memory compilation using a CodeDomProvider as well as a set of related series of convenience 
    /// methods which make calling the method easier and can kickstart a productive development project.
    /// </summary>
    [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
    public sealed class QuickCompiler
    {
        private const string ErrorStringUnableToCreateCompilerForLanguage = "Unable to create a compiler for the specified language";

        /// <summary>
        /// One CompilerParameters instance backs every property and every Compile call, so settings
        /// and references carry over between compiles on the same instance.
        /// </summary>
        private readonly CompilerParameters _options = new CompilerParameters();

        /// <summary>
        /// The parameterless constructor leaves this at its default of 0, which is CSharp.
        /// </summary>
        private readonly QuickCompilerLanguage _language;

        /// <summary>
        /// Gets or sets a value indicating whether the compiler will generate an assembly in memory (true) or to disk (false).
        /// </summary>
        public bool GenerateInMemory
        {
            get { return this._options.GenerateInMemory; }
            set { this._options.GenerateInMemory = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the compiler should generate an executable.
        /// </summary>
        public bool GenerateExecutable
        {
            get { return this._options.GenerateExecutable; }
            set { this._options.GenerateExecutable = value; }
        }

        /// <summary>
        /// Gets or sets a Boolean value indicating whether the generated code should include debug information.
        /// </summary>
        public bool IncludeDebugInformation
        {
            get { return this._options.IncludeDebugInformation; }
            set { this._options.IncludeDebugInformation = value; }
        }

        /// <summary>
        /// Gets a StringCollection that the compilation can reference when compiling. 
        /// </summary>
        public StringCollection ReferencedAssemblies
        {
            get { return this._options.ReferencedAssemblies; }
        }

        /// <summary>
        /// Gets a list of binary resource files to be embedded in the generated assembly.
        /// </summary>
        public StringCollection EmbeddedResources
        {
            get { return this._options.EmbeddedResources; }
        }

        /// <summary>
        /// Gets a list of binary resource files to be linked into the generated assembly.
        /// </summary>
        public StringCollection LinkedResources
        {
            get { return this._options.LinkedResources; }
        }

        /// <summary>
        /// Gets or sets a string containing any additional flags to be passed on the compiler command line.
        /// </summary>
        public string CompilerOptions
        {
            get { return this._options.CompilerOptions; }
            set { this._options.CompilerOptions = value; }
        }

        /// <summary>
        /// Gets or sets the name of the main class.
        /// </summary>
        public string MainClass
        {
            get { return this._options.MainClass; }
            set { this._options.MainClass = value; }
        }

        /// <summary>
        /// Gets or sets the name of the output assembly.
        /// </summary>
        public string OutputAssembly
        {
            get { return this._options.OutputAssembly; }
            set { this._options.OutputAssembly = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to treat warnings as errors.
        /// </summary>
        public bool TreatWarningsAsErrors
        {
            get { return this._options.TreatWarningsAsErrors; }
            set { this._options.TreatWarningsAsErrors = value; }
        }

        /// <summary>
        /// Gets or sets the warning level at which the compiler aborts compilation.
        /// </summary>
        public int WarningLevel
        {
            get { return this._options.WarningLevel; }
            set { this._options.WarningLevel = value; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="QuickCompiler"/> class.
        /// </summary>
        public QuickCompiler()
        {
            // System.dll is always referenced. Callers add anything else through
            // ReferencedAssemblies before compiling.
            _options.ReferencedAssemblies.Add("System.dll");
        }

        /// <summary>
        /// Creates a new instance of the <see cref="QuickCompiler"/> class.
        /// </summary>
        /// <param name="language">The language of the code to be compiled.</param>
        public QuickCompiler(QuickCompilerLanguage language)
            : this()
        {
            _language = language;
        }

        /// <summary>
        /// Compiles the specified code.
        /// </summary>
        /// <exception cref="QuickCompilerException">there were compile-time errors encountered while compiling the specified code</exception>
        public Assembly Compile(string code)
        {
            // A new provider is created for every call, so nothing is shared between compiles
            // except _options.
            CodeDomProvider compiler = CreateCompiler(_language);
            // The whole string is compiled as a single source file.
            CompilerResults results = CompileToOwnOutput(() => compiler.CompileAssemblyFromSource(_options, new string[] { code }));
            ThrowIfCompileErrors(results);

            // With GenerateInMemory false, the assembly is written to OutputAssembly, or to a
            // temporary file when that is not set.
            return results.CompiledAssembly;
        }

        /// <summary>
        /// Compiles the given <see cref="CodeNamespace"/> and returns the resulting assembly.
        /// </summary>
        /// <exception cref="QuickCompilerException">there were compile-time errors encountered while compiling the specified code</exception>
        /// <returns>The <see cref="Assembly"/> produced by the compile.</returns>
        public Assembly Compile(CodeNamespace theNamespace)
        {
            CodeCompileUnit codeUnit = new CodeCompileUnit();
            // The namespace is wrapped in a compile unit so that both code-model overloads go
            // through the same DOM path.
            codeUnit.Namespaces.Add(theNamespace);

            return Compile(codeUnit);
        }

        /// <summary>
        /// Compiles the given <see cref="CodeCompileUnit"/> and returns the resulting assembly.
        /// </summary>
        /// <exception cref="QuickCompilerException">there were compile-time errors encountered while compiling the specified code</exception>
        /// <returns>The <see cref="Assembly"/> produced by the compile.</returns>
        public Assembly Compile(CodeCompileUnit compileUnit)
        {
            CodeDomProvider compiler = CreateCompiler(_language);
            CompilerResults results =
                CompileToOwnOutput(() => compiler.CompileAssemblyFromDom(_options, new CodeCompileUnit[] { compileUnit }));
            ThrowIfCompileErrors(results);

            return results.CompiledAssembly;
        }

        /// <summary>
        /// Creates and returns source code from a <see cref="CodeNamespace"/>.
        /// </summary>
        /// <returns>The source code as a string.</returns>
        public string CreateSourceCode(CodeNamespace theNamespace)
        {
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(theNamespace);

            return CreateSourceCode(unit);
        }

        /// <summary>
        /// Creates and returns source code from a <see cref="CodeCompileUnit"/>.
        /// </summary>
        /// <returns>The source code as a string.</returns>
        public string CreateSourceCode(CodeCompileUnit unit)
        {
            StringBuilder code = new StringBuilder();
            // The writer fills the StringBuilder directly. The text is read before the writer is
            // disposed.
            using (StringWriter writer = new StringWriter(code, CultureInfo.CurrentCulture))
            {
                // "C" bracing puts each brace on its own line. Without it the provider uses its
                // default block style.
                CodeGeneratorOptions options = new CodeGeneratorOptions() { BracingStyle = "C" };
                CodeDomProvider compiler = CreateCompiler(_language);
                compiler.GenerateCodeFromCompileUnit(unit, writer, options);

                return code.ToString();
            }
        }

        private CompilerResults CompileToOwnOutput(Func<CompilerResults> compile)
        {
            // Without a caller-set OutputAssembly, the provider writes the temporary file it picks
            // into _options.OutputAssembly and _options.TempFiles. Both are put back after every
            // compile, also one that threw, so that the next compile gets a temporary file of its own.
            string outputAssembly = _options.OutputAssembly;
            try
            {
                return compile();
            }
            finally
            {
                _options.OutputAssembly = outputAssembly;
                _options.TempFiles = new TempFileCollection();
            }
        }

        private static CodeDomProvider CreateCompiler(QuickCompilerLanguage language)
        {
            switch (language)
            {
                case QuickCompilerLanguage.CSharp:
                    return new CSharpCodeProvider();
                case QuickCompilerLanguage.VisualBasic:
                    return new VBCodeProvider();
            }
            // Only reached for a value outside the enum, such as an arbitrary integer cast to
            // QuickCompilerLanguage.
            throw new QuickCompilerException(ErrorStringUnableToCreateCompilerForLanguage);
        }

        private static void ThrowIfCompileErrors(CompilerResults results)
        {
            // HasErrors ignores warnings, so a warnings-only result still returns an assembly. The
            // exception is the only signal of failure.
            if (results.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder("Errors: ");
                // Errors holds warnings as well as errors, so once any error exists, every entry
                // is listed. Each entry takes the form "CS1002, (3,14), ; expected" followed by a
                // newline.
                foreach (CompilerError err in results.Errors)
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture,
                        "{0}, ({1},{2}), {3}{4}",
                        err.ErrorNumber, err.Line, err.Column,
                        err.ErrorText, Environment.NewLine);
                }
                // All messages go into one exception, so the caller sees every problem at once
                // instead of only the first.
                throw new QuickCompilerException(sb.ToString());
            }
        }

    }

    /// <summary>
    /// An exception object thrown when errors occur in the QuickCompiler class.
    /// </summary>
    [Serializable]
    public class QuickCompilerException : SystemException
    {
        /// <summary>
        /// Constructs a new <see cref="QuickCompilerException"/> with default parameters.
        /// </summary>
        public QuickCompilerException()
            : base()
        {
        }

        /// <summary>
        /// Constructs a new <see cref="QuickCompilerException"/> with a message.
        /// </summary>
        public QuickCompilerException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// This constructor is required for serializability of the exception object.
        /// </summary>
        protected QuickCompilerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Constructs a new <see cref="QuickCompilerException"/> with an inner exception and message.
        /// </summary>
        public QuickCompilerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
