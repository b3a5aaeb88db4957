namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// This event is published whenever the <see cref="IsBinaryPeakDefinitionTableComplete"/>
    /// of the Result object is recalculated. That may be the case, when the user inserts a peak
    /// in the Peak Info View or the preference-driven algorithm for recalculating the
    /// binary peak definition table is set.
    /// </summary>
    public class BinaryPeakDefinitionTableHasChangedInResultEvent :
        WelreviaEventBase<BinaryPeakDefinitionTableHasChangedEventArgument>	 
    { }
}
