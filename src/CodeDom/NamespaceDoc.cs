namespace Lanvitec.Core.CodeDom
{
    /// <summary>
    /// Provides support for doing various things pertaining to a compilation.  Such operations might include things such as 
    /// compiling code into assemblies, performing code generation, and dynamic code evaluation.
    /// </summary>
    class NamespaceDoc
    {
    }
}
