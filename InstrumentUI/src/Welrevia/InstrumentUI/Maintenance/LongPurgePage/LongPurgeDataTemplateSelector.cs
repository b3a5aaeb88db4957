using System.Windows;
using System.Windows.Controls;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Utils;

namespace Welrevia.InstrumentUI.Maintenance.LongPurgePage
{
    /// <summary>
    /// Picks the template for a long purge step from the state carried by a StateWrapper. Each
    /// state reads its template from the matching property, so a property left unset makes the
    /// selector return null for that state.
    /// </summary>
    public class LongPurgeDataTemplateSelector : DataTemplateSelector
    {
        #region Declarations
        /// <summary>
        /// Each field backs the property of the same name and stays null until that property is
        /// set.
        /// </summary>
        private DataTemplate _successStateTemplate;
        private DataTemplate _moreStepsAheadTemplate;
        private DataTemplate _initialTemplate;
        private DataTemplate _movingToHomePositionTemplate;
        private DataTemplate _longPurgeInProgressTemplate;
        private DataTemplate _latchingTemplate;
        private DataTemplate _canceledTemplate;
        private DataTemplate _failureNoCartridgeInsertedTemplate;
        private DataTemplate _insertCartridgeRequestTemplate;
        private DataTemplate _errorTemplate;
        private DataTemplate _abortedTemplate;
        #endregion

        /// <summary>
        /// Gets and sets the success state template.
        /// </summary>
        public DataTemplate SuccessStateTemplate
        {
            get { return this._successStateTemplate; }
            set { _successStateTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the more steps ahead template.
        /// </summary>
        public DataTemplate MoreStepsAheadTemplate
        {
            get { return this._moreStepsAheadTemplate; }
            set { _moreStepsAheadTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the initial template.
        /// </summary>
        public DataTemplate InitialTemplate
        {
            get { return this._initialTemplate; }
            set { _initialTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the moving to home position template.
        /// </summary>
        public DataTemplate MovingToHomePositionTemplate
        {
            get { return this._movingToHomePositionTemplate; }
            set { this._movingToHomePositionTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the long purge in progress template.
        /// </summary>
        public DataTemplate LongPurgeInProgressTemplate
        {
            get { return this._longPurgeInProgressTemplate; }
            set { this._longPurgeInProgressTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the latching template.
        /// </summary>
        public DataTemplate LatchingTemplate
        {
            get { return this._latchingTemplate; }
            set { _latchingTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the canceled template.
        /// </summary>
        public DataTemplate CanceledTemplate
        {
            get { return this._canceledTemplate; }
            set { _canceledTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the failure no cartridge inserted template.
        /// </summary>
        public DataTemplate FailureNoCartridgeInsertedTemplate
        {
            get { return _failureNoCartridgeInsertedTemplate; }
            set { _failureNoCartridgeInsertedTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the insert cartridge request template.
        /// </summary>
        public DataTemplate InsertCartridgeRequestTemplate
        {
            get { return this._insertCartridgeRequestTemplate; }
            set { _insertCartridgeRequestTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the error template.
        /// </summary>
        public DataTemplate ErrorTemplate
        {
            get { return _errorTemplate; }
            set { _errorTemplate = value; }
        }

        /// <summary>
        /// Gets and sets the aborted template.
        /// </summary>
        public DataTemplate AbortedTemplate
        {
            get { return _abortedTemplate; }
            set { _abortedTemplate = value; }
        }

        #region DataTemplateSelector Members

        /// <summary>
        /// Chooses a late, bound data template to apply to the content or the item placed in it.
        /// </summary>
        /// <param name="item">The content or item for which to choose a template.</param>
        /// <param name="container">The data-bound object to which this template applies.</param>
        /// <returns>The <see cref="T:System.Windows.DataTemplate"/> for the long purge state of the item, or null if the item carries no long purge state.</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only a StateWrapper of LongPurgeState matches here. A null item, or a wrapper of any
            // other state type, falls through to the null return below.
            if (item is StateWrapper<LongPurgeState>)
            {
                // This cast cannot fail because the type check above has just matched.
                StateWrapper<LongPurgeState> wrapper = (StateWrapper<LongPurgeState>)item;
                switch (wrapper.State)
                {
                    case LongPurgeState.Initial:
                        return InitialTemplate;

                    case LongPurgeState.Success:
                        return SuccessStateTemplate;

                    case LongPurgeState.MovingToHomePosition:
                        return MovingToHomePositionTemplate;

                    case LongPurgeState.LongPurgeInProgress:
                        return LongPurgeInProgressTemplate;

                    case LongPurgeState.Latching:
                        return LatchingTemplate;

                    case LongPurgeState.Canceled:
                        return CanceledTemplate;

                    case LongPurgeState.FailureNoCartridgeInserted:
                        return FailureNoCartridgeInsertedTemplate;

                    case LongPurgeState.InsertCartridgeRequest:
                        return InsertCartridgeRequestTemplate;

                    case LongPurgeState.Error:
                        return ErrorTemplate;

                    case LongPurgeState.Aborted:
                        return AbortedTemplate;

                    // Every state without its own case shows the more-steps-ahead template rather
                    // than null. That includes numeric values outside the named members.
                    default:
                        return MoreStepsAheadTemplate;
                }
            }

            // Reached for anything that is not a long purge state wrapper, so such content gets no
            // template from this selector.
            return null;
        }

        #endregion
    }
}
