/*
 * Events for the purge workflow, paired with PurgeState; the members carry no display-name
 * attributes.
 */
using Welrevia.Utility.Internationalization;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	public enum PurgeTrigger
	{
		LatchOk,

		LatchError,

		InsertCartridge,

		CancelInsertCartridge,

		StartPurge,

		PurgeFinished,

		PurgeError,

		PurgeAborted
	}
}
