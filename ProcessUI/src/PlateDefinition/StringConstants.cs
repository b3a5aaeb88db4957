namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// The property names and assertion messages of the run profile entry editor.
    /// </summary>
    internal static class StringConstants
    {
        internal const string DetailEditContextPropertyName = "DetailEditContext";
        internal const string AllMethodsContextPropertyName = "AllMethodsContext";
        internal const string SelectedMethodProfileLoadInformationContextPropertyName = "SelectedMethodProfileLoadInformationContext";
        internal const string SelectedMethodPropertyName = "SelectedMethod";
        internal const string SelectedRowIndexesModelPropertyName = "SelectedRowIndexesModel";
        internal const string SelectedRowsChangedPropertyName = "SelectedRowsChanged";
        internal const string ResultingSampleInjectionTimePropertyName = "ResultingSampleInjectionTime";
        internal const string IsRunProfileEntryEditorViewEnabledPropertyName = "IsRunProfileEntryEditorViewEnabled";
        internal const string IsRunProfileEntryEditorViewVisiblePropertyName = "IsRunProfileEntryEditorViewVisible";
        internal const string HasChangesPropertyName = "HasChanges";
        internal const string HasErrorsPropertyName = "HasErrors";
        internal const string IsChangeNRRepeatsAllowedPropertyName = "IsChangeNRRepeatsAllowed";
        internal const string IsChangeMethodAllowedPropertyName = "IsChangeMethodAllowed";
        internal const string IsChangeOverwrittenSampleInjectionTimeAllowedPropertyName = "IsChangeOverwrittenSampleInjectionTimeAllowed";

        /// <summary>
        /// The path the editor observes for changes of the edited run profile entry.
        /// </summary>
        internal const string DetailEditObserverName = "RunProfileEntry";

        internal const string DetailEditContextMissingMessage = "The detail edit context is null!";
        internal const string UnexpectedEditKindOnInitializedMessage = "The detail edit can only be initialized from an unknown or initialized state.";
        internal const string UnexpectedEditKindOnStartedMessage = "The detail edit can only be started on an initialized view.";
    }
}
