/*
 * Tests QuickCompiler by compiling C# and Visual Basic source strings and CodeDOM namespaces, then
 * using reflection on the resulting assembly to run a static method and check what it returns. A
 * failing compile must surface as a single QuickCompilerException whose message carries each error
 * code with its line and column. Settings on one instance carry over: references added after a
 * failed compile apply to the next compile, and separate compiles yield separate assemblies.
 * CalculatorNamespace and Call are shared, so the same CodeDOM graph is checked in both languages.
 */
using System.CodeDom;
using System.Reflection;
using Lanvitec.Core.CodeDom;
using Xunit;

namespace Lanvitec.Core.Tests
{
    public class QuickCompilerTests
    {
        // namespace Generated { public class Calculator { public static int Twice(int x) { return x * 2; } } }
        private static CodeNamespace CalculatorNamespace()
        {
            var twice = new CodeMemberMethod
            {
                Name = "Twice",
                Attributes = MemberAttributes.Public | MemberAttributes.Static,
                ReturnType = new CodeTypeReference(typeof(int)),
            };
            twice.Parameters.Add(new CodeParameterDeclarationExpression(typeof(int), "x"));
            // The returned expression is x * 2 in tree form, so Twice(21) yields 42 in either
            // language.
            twice.Statements.Add(new CodeMethodReturnStatement(new CodeBinaryOperatorExpression(
                new CodeArgumentReferenceExpression("x"), CodeBinaryOperatorType.Multiply, new CodePrimitiveExpression(2))));
            var calculator = new CodeTypeDeclaration("Calculator");
            calculator.Members.Add(twice);
            var ns = new CodeNamespace("Generated");
            ns.Types.Add(calculator);
            return ns;
        }

        /// <summary>
        /// Works only for static methods, since Invoke gets a null target; the result comes back
        /// boxed, so the asserts compare it as an object. A missing type or method name makes
        /// GetType or GetMethod return null, and the chained call then throws.
        /// </summary>
        private static object Call(Assembly assembly, string type, string method, params object[] args)
        {
            return assembly.GetType(type).GetMethod(method).Invoke(null, args);
        }

        [Fact]
        public void CSharpSourceCompilesInMemoryAndRuns()
        {
            var compiler = new QuickCompiler { GenerateInMemory = true };

            var assembly = compiler.Compile("public static class Adder { public static int Add(int a, int b) { return a + b; } }");

            Assert.Equal(5, Call(assembly, "Adder", "Add", 2, 3));
        }

        [Fact]
        public void CSharpErrorsComeBackInOneExceptionWithLineAndColumn()
        {
            var compiler = new QuickCompiler();

            var ex = Assert.Throws<QuickCompilerException>(() => compiler.Compile(
                "public class Broken\n{\n    int Value() { return undeclared; }\n    int Other() { return missing; }\n}\n"));

            Assert.Contains("CS0103, (3,26)", ex.Message);
            Assert.Contains("CS0103, (4,26)", ex.Message);
        }

        [Fact]
        public void ReferencedAssembliesCarryOverToLaterCompiles()
        {
            var compiler = new QuickCompiler();
            const string code = "public static class Doc { public static string Name() { return new System.Xml.XmlDocument().Name; } }";

            // Without System.Xml.dll the compile fails; adding the reference to the same instance
            // is enough for the second compile to succeed.
            Assert.Throws<QuickCompilerException>(() => compiler.Compile(code));
            compiler.ReferencedAssemblies.Add("System.Xml.dll");

            Assert.Equal("#document", Call(compiler.Compile(code), "Doc", "Name"));
        }

        [Fact]
        public void EachCompileWithoutOutputAssemblyGetsItsOwnAssembly()
        {
            var compiler = new QuickCompiler();

            // Each call must produce a distinct assembly, which is checked by looking up each type
            // in its own result.
            var first = compiler.Compile("public class First { }");
            var second = compiler.Compile("public class Second { }");

            Assert.NotNull(first.GetType("First"));
            Assert.NotNull(second.GetType("Second"));
        }

        [Fact]
        public void UnknownLanguageThrows()
        {
            // The constructor accepts the cast value because it sits outside Assert.Throws, so the
            // error must come from Compile.
            var compiler = new QuickCompiler((QuickCompilerLanguage)7);

            Assert.Throws<QuickCompilerException>(() => compiler.Compile("class A { }"));
        }

        [Fact]
        public void CodeNamespaceCompilesAsCSharpAndBecomesCSharpSource()
        {
            var compiler = new QuickCompiler();

            // The type name is namespace-qualified because the graph places Calculator in
            // Generated.
            Assert.Equal(42, Call(compiler.Compile(CalculatorNamespace()), "Generated.Calculator", "Twice", 21));
            string source = compiler.CreateSourceCode(CalculatorNamespace());
            Assert.Contains("public class Calculator", source);
            Assert.Contains("public static int Twice(int x)", source);
        }

        [Fact]
        public void VisualBasicSourceCompilesAndRuns()
        {
            var compiler = new QuickCompiler(QuickCompilerLanguage.VisualBasic);

            var assembly = compiler.Compile(
                "Public Class Greeter\n  Public Shared Function Hello(name As String) As String\n    Return \"Hello \" & name\n  End Function\nEnd Class\n");

            Assert.Equal("Hello VB", Call(assembly, "Greeter", "Hello", "VB"));
        }

        [Fact]
        public void VisualBasicErrorsComeBackInOneException()
        {
            var compiler = new QuickCompiler(QuickCompilerLanguage.VisualBasic);

            var ex = Assert.Throws<QuickCompilerException>(() => compiler.Compile(
                "Public Class Broken\n  Public Shared Function Value() As Integer\n    Return undeclared\n  End Function\nEnd Class\n"));

            Assert.Contains("BC30451", ex.Message);
        }

        [Fact]
        public void CodeNamespaceCompilesAsVisualBasicAndBecomesVisualBasicSource()
        {
            var compiler = new QuickCompiler(QuickCompilerLanguage.VisualBasic);

            Assert.Equal(42, Call(compiler.Compile(CalculatorNamespace()), "Generated.Calculator", "Twice", 21));
            string source = compiler.CreateSourceCode(CalculatorNamespace());
            Assert.Contains("Public Class Calculator", source);
            Assert.Contains("End Function", source);
        }
    }
}
