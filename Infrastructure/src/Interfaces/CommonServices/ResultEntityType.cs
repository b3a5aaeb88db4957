namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    ///<summary>
    /// An enumeration that stands for the result entity types in the system.
    /// That info comes also from reading the header/name (not as with EntityType from the directory or type)
    /// Note: It is not mixed with the EntityType enumeration, because if errors in 'Case' evaluations appear, the compiler will complain.
    ///</summary>
    public enum ResultEntityType
    {
        // The Order is important: PersistanceService havily depends on it!!!

        Dna,
        /// <summary>
        /// Values are implicit, with Dna 0 and Rna 1, so reordering or inserting members shifts
        /// them.
        /// </summary>
        Rna,
    }
}
