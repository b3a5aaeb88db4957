/*
 * Lists the events that drive the filter-check workflow; IFilterCheckController takes this enum as
 * its trigger type together with FilterCheckState. Each member carries an EnumDisplayName
 * attribute naming a resource key in Resources.Messages, which supplies the text shown for it in
 * place of the member name.
 */
using Welrevia.Utility.Internationalization;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	/// <summary>
	/// Members take implicit values from 0 upward in declaration order, so inserting or reordering
	/// a member changes the number of every member after it.
	/// </summary>
	public enum FilterCheckTrigger
	{
		[EnumDisplayName("FilterCheckTrigger_StartFilterCheck", typeof(Resources.Messages))]
		StartFilterCheck,

		// Signals from hardware
		[EnumDisplayName("FilterCheckTrigger_Purge", typeof(Resources.Messages))]
		Purge,

		[EnumDisplayName("FilterCheckTrigger_PurgeOk", typeof(Resources.Messages))]
		PurgeOk,

		[EnumDisplayName("FilterCheckTrigger_PurgeError", typeof(Resources.Messages))]
		PurgeError,

		/// <summary>
		/// LatchOk, LatchError, UnlatchOk and UnlatchError use unprefixed keys that
		/// LeakageTestTrigger also uses, so changing one of those resource entries changes the text
		/// in both workflows.
		/// </summary>
		[EnumDisplayName("LatchOk", typeof(Resources.Messages))]
		LatchOk,

		[EnumDisplayName("LatchError", typeof(Resources.Messages))]
		LatchError,

		[EnumDisplayName("UnlatchOk", typeof(Resources.Messages))]
		UnlatchOk,

		[EnumDisplayName("UnlatchError", typeof(Resources.Messages))]
		UnlatchError,

		[EnumDisplayName("FilterCheckTrigger_HeardNoise", typeof(Resources.Messages))]
		HeardNoise,

		[EnumDisplayName("FilterCheckTrigger_NoNoise", typeof(Resources.Messages))]
		NoNoise,

		[EnumDisplayName("FilterCheckTrigger_GelInTissue", typeof(Resources.Messages))]
		GelInTissue,

		[EnumDisplayName("FilterCheckTrigger_NoGelInTissue", typeof(Resources.Messages))]
		NoGelInTissue,

		[EnumDisplayName("FilterCheckTrigger_RemoveCartridge", typeof(Resources.Messages))]
		RemoveCartridge,

		[EnumDisplayName("FilterCheckTrigger_CancelRemoveCartridge", typeof(Resources.Messages))]
		CancelRemoveCartridge,

		[EnumDisplayName("FilterCheckTrigger_RemoveTissue", typeof(Resources.Messages))]
		RemoveTissue,

		// Events from UI
		[EnumDisplayName("FilterCheckTrigger_InsertTissue", typeof(Resources.Messages))]
		InsertTissue,

		[EnumDisplayName("FilterCheckTrigger_CancelInsertTissue", typeof(Resources.Messages))]
		CancelInsertTissue,

		[EnumDisplayName("FilterCheckTrigger_ConfirmLatched", typeof(Resources.Messages))]
		ConfirmLatched,

		[EnumDisplayName("FilterCheckTrigger_StartPurge", typeof(Resources.Messages))]
		StartPurge,

		/// <summary>
		/// The member name and its key differ here: UnlatchDevice is displayed through the key
		/// StartUnlatch, the same key LeakageTestTrigger.StartUnlatch uses.
		/// </summary>
		[EnumDisplayName("StartUnlatch", typeof(Resources.Messages))]
		UnlatchDevice,

        [EnumDisplayName("FilterCheckTrigger_CloggedInformationConfirmed", typeof(Resources.Messages))]
        CloggedInformationConfirmed,

        [EnumDisplayName("FilterCheckTrigger_FilterCheckFailure", typeof(Resources.Messages))]
        FilterCheckFailure,

        [EnumDisplayName("FilterCheckTrigger_FilterCheckCancel", typeof(Resources.Messages))]
        FilterCheckCancel,

        [EnumDisplayName("FilterCheckTrigger_FilterCheckError", typeof(Resources.Messages))]
        FilterCheckError
    }
}
