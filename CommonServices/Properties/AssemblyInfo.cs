using System.Runtime.CompilerServices;

// CheckSignTool checks signatures with the same Signer.
[assembly: InternalsVisibleTo("CheckSignTool")]
