/*
 * Names the port and transport type of an endpoint for a request.
 */
using System;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct EndPointEventRun
	{
		public int RequestId;
		public string PortName;
		public Int16 TransportType;
	}
}
