namespace Lattice
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the FCA engine; new CFCAforInflexFacade() creates CFCAforInflexFacadeClass.
    /// </summary>
    [ComImport, Guid("4A34C38E-597A-4AD9-87BD-F5FB66D8271F"), CoClass(typeof(CFCAforInflexFacadeClass))]
    public interface CFCAforInflexFacade : IFCAforInflexFacade
    {
    }
}
