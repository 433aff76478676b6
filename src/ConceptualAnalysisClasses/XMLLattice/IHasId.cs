/*
 * Declares a contract for types that expose a readable and writable string ID.
 */
using System.Data.Common;

namespace ConceptualAnalysisClasses.XMLLattice
{
    public interface IHasId
    {
        string ID { get; set; }
    }
}
