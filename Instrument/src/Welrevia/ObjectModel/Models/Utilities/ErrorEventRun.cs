using System;
#if !SILVERLIGHT
using System.Diagnostics.CodeAnalysis;
#endif

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct ErrorEventRun
	{
		public int RequestId;
		public string ErrorId;
		[SuppressMessage("Microsoft.Security", "CA2111", Justification = "It's the only applicable way, and no security risk.")]
		public IntPtr Parameter;
		public Int16 ParameterCount;
	}
}
