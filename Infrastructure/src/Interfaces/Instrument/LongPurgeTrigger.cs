/*
 * Events for the long-purge workflow, paired with LongPurgeState; the members carry no
 * display-name attributes.
 */
using Welrevia.Utility.Internationalization;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public enum LongPurgeTrigger
    {
		LatchOk,

		LatchError,

        InsertCartridge,

        CancelInsertCartridge,

        StartLongPurge,

		LongPurgeFinished,

		LongPurgeError,

		LongPurgeAborted
    }
}
