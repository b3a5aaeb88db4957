namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    /// <summary>
    /// Result Type for each result like DnaResult , RnaResult
    /// </summary>
    public enum ResultEntityType
    {
        /// <summary>
        /// DNA Result
        /// </summary>
        Dna,

        /// <summary>
        /// Rna Result
        /// </summary>
        Rna
    } 
}
