namespace Welrevia.ObjectModel.Models.ProfileData.MethodData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Resources;

    using Welrevia.Utility.Internationalization;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    /// <summary>
    /// Defines a task (e.g. Inject or Separate) that is executed by the instrument during run.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [HasSelfValidation]
    public class MethodAction : ModelBase
    {
        #region Members

        /// <summary>
        /// Set only in the constructor. When true, CheckForActionPosition adds nothing, and
        /// GetAvailablePositions offers a wider list for SampleInject.
        /// </summary>
        bool canSkipActionPositionValidation;
        private ActionType action;
        private double voltage;
        private int duration;
        private Position position;

        #endregion Members

        /// <summary>
        /// Initializes a new instance of the <see cref="MethodAction"/> class.
        /// </summary>
        public MethodAction()
            : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MethodAction"/> class.
        /// </summary>
        public MethodAction(bool skipActionPositionValidation)
            : base()
        {
            this.canSkipActionPositionValidation = skipActionPositionValidation;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the action type.
        /// </summary>
        /// <value>The action.</value>
        public ActionType Action
        {
            get
            {
                return this.action;
            }

            set
            {
                if (this.action != value)
                {
                    this.action = value;
                    OnPropertyChanged("Action");
                }
            }
        }

        /// <summary>
        /// Gets or sets the voltage to be applied during the action.
        /// </summary>
        /// <value>The voltage.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [RangeValidator(0, RangeBoundaryType.Inclusive, 20.0, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Resources.Messages), MessageTemplateResourceName = "MethodAction_Voltage")]
        public double Voltage
        {
            get
            {
                return this.voltage;
            }

            // The RangeValidator allows 0 to 20 inclusive. CheckForVoltage narrows this further:
            // above 0 for SampleInject, and exactly 0 for Inject into WI.
            set
            {
                if (this.voltage != value)
                {
                    this.voltage = value;
                    OnPropertyChanged("Voltage");
                }
            }
        }

        /// <summary>
        /// Gets or sets the duration of the action in seconds.
        /// </summary>
        /// <value>The duration.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Exclusive, MessageTemplateResourceType = typeof(Resources.Messages), MessageTemplateResourceName = "MethodAction_Duration")]
        public int Duration
        {
            get
            {
                return this.duration;
            }

            // The RangeValidator allows 0 up to but not including int.MaxValue. CheckForDuration
            // adds upper limits for each action.
            set
            {
                if (this.duration != value)
                {
                    this.duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the position of the action.
        /// </summary>
        /// <value>The position.</value>
        public Position Position
        {
            get
            {
                return this.position;
            }

            set
            {
                if (this.position != value)
                {
                    this.position = value;
                    OnPropertyChanged("Position");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="MethodAction"/> object.
        /// </summary>
        /// <returns>The <see cref="MethodAction"/> object.</returns>
        public MethodAction DeepClone()
        {
            // The cast assumes the base Clone returns a MethodAction. Any other type makes it
            // throw InvalidCastException.
            return (MethodAction)Clone();
        }
        #endregion Properties

        /// <summary>
        /// Returns the positions that are available for the current action. This
        /// "wrapping" of the relationship with the voltage/duration is to prevent the
        /// gui from forcing the user to set these in a different order.
        /// </summary>
        /// <returns>A list of possible positions.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public List<Position> GetAvailablePositions()
        {
            // A new list is built on every call, so changing the result does not affect later
            // calls.
            List<Position> positions = new List<Position>();

            // if purge, only BUF/WST with corresponding voltage
            if ((this.Action == ActionType.Purge) && (this.Voltage == 0))
            {
                positions.Add(Position.WP);
            }
            else if ((this.Action == ActionType.Purge) && (this.Voltage > 0))
            {
                positions.Add(Position.Buf);
            }
            else if (this.Action == ActionType.SampleInject)
            {
                // With the skip flag, every position outside the excluded set is offered. Without
                // it, None is the only position offered.
                if (this.canSkipActionPositionValidation == true)
                {
                    // Enum.GetValues returns values in ascending order of their underlying value,
                    // so the list keeps that order.
                    foreach (Position item in Enum.GetValues(typeof(Position)))
                    {
                        switch (item)
                        {

                            case Position.Buf:
                            case Position.WI:
                            case Position.WP:
                            case Position.M1:
                            case Position.M2:
                            // None is excluded here as well, even though the unskipped path offers
                            // only None.
                            case Position.None:
                                break;
                            default:
                                positions.Add(item);
                                break;
                        }
                    }
                }
                else
                {
                    positions.Add(Position.None);
                }
            }
            else if (this.Action == ActionType.Separate)
            {
                positions.Add(Position.Buf);
            }
            else
            {
                // Reached by every other action. This includes Purge with a negative or NaN
                // voltage, which matches neither Purge branch above.
                foreach (Position item in Enum.GetValues(typeof(Position)))
                {
                    switch (item)
                    {
                        case Position.Buf:
                        case Position.WI:
                        case Position.WP:
                        case Position.M1:
                        case Position.M2:
                            break;
                        default:
                            // None falls into the default branch, so it is filtered here rather
                            // than by the case labels above.
                            if (item == Position.None)
                            {
                                break;
                            }
                            positions.Add(item);
                            break;
                    }
                }
            }
            return positions;
        }

        /// <summary>
        /// ActionType.None means no task was chosen, which is reported as a validation error.
        /// </summary>
        [SelfValidation]
        public void CheckForActionType(ValidationResults results)
        {
            // Check for action type - mandatory task
            if (this.Action == ActionType.None)
                results.AddResult(new ValidationResult(Messages.MethodAction_InvalidActionType, this, string.Empty, string.Empty, null));

        }

        /// <summary>
        /// Position rules are not enforced on a secondary server or when the object was constructed
        /// with the skip flag. In those cases nothing is added.
        /// </summary>
        [SelfValidation]
        public void CheckForActionPosition(ValidationResults results)
        {
            // Check for action position - mandatory task
            // CANT BREAK the validation process with an ActionPosition validation, imported Methods fail.
            if (!BaseClasses.ConfigurationProperties.IsSecondaryServer && !canSkipActionPositionValidation)
            {
                // Action must have the following positions:
                // (1) Inject - either Purge with 0 Voltage requires position WST
                //              or Purge with voltage greater than 0 requires position Buf.
                // (2) SampleInject - position None is valid (required for Open Dual Tube, Sample Purge)
                // (3) Separate - positions Buf is required.
                string detailedMessage = string.Empty;
                // At most one branch matches, so at most one position message is added per call.
                // Example: Purge at 5 V in position WP produces the Buf message.
                if ((this.Action == ActionType.Purge)
                    && (this.Voltage == 0)
                    && (this.Position != Position.WP))
                {
                    detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_PositionForZeroVoltageAndActionPurge, Position.WP, this.Action);
                }
                else if ((this.Action == ActionType.Purge)
                    && (this.Voltage > 0)
                    && (this.Position != Position.Buf))
                {
                    detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_PositionForNonZeroVoltageAndActionPurge, Position.Buf, this.Action);
                }
                else if ((this.Action == ActionType.SampleInject)
                    && (this.Position == Position.Buf || this.Position == Position.M1 || this.Position == Position.M2 || this.Position == Position.WI || this.Position == Position.WP))
                {
                    // Reached only for the five listed positions. For SampleInject, None and every
                    // other position pass.
                    detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_PositionForActionType, Position.None, this.Action);
                }
                else if ((this.Action == ActionType.Separate)
                    && (this.Position != Position.Buf))
                {
                    detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_PositionForActionType, Position.Buf, this.Action);
                }

                if (!string.IsNullOrEmpty(detailedMessage))
                    results.AddResult(new ValidationResult(detailedMessage, this, string.Empty, string.Empty, null));
            }
        }

        /// <summary>
        /// The two checks need different actions, so they never both match and at most one result
        /// is added.
        /// </summary>
        [SelfValidation]
        public void CheckForVoltage(ValidationResults results)
        {
            // Verify voltage according to action type:
            // For SampleInject it must not be 0.
            string detailedMessage = string.Empty;
            // Voltage <= 0 also catches negative values. Together with the RangeValidator, this
            // makes the valid SampleInject range above 0 up to 20.
            if (this.Action == ActionType.SampleInject && this.Voltage <= 0)
            {
                detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_NonZeroVoltageForActionSampleInject, this.Action);
                results.AddResult(new ValidationResult(detailedMessage, this, string.Empty, string.Empty, null));
            }

            // If injecting into WI, voltage must be 0
            if (this.Action == ActionType.Inject
                && this.Position == Position.WI
                && this.Voltage != 0)
            {
                detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_ZeroVoltage, this.Action, this.Position);
                results.AddResult(new ValidationResult(detailedMessage, this, string.Empty, string.Empty, null));
            }
        }

        /// <summary>
        /// The branches depend on different actions, so at most one message is built and then added
        /// at the end. The lower bound of 0 comes from the RangeValidator on Duration.
        /// </summary>
        [SelfValidation]
        public void CheckForDuration(ValidationResults results)
        {
            // Verify duration according to action type:
            // Purge: 0 to 3600 sec.
            // SampleInject: 0 to 7200 sec.
            string detailedMessage = string.Empty;
            // Example: a Purge of 3600 s passes and 3601 s fails. SampleInject allows up to 7200
            // s.
            if ((this.Action == ActionType.Purge)
                && (this.Duration > 3600))
            {
                detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_DurationForActionSampleInject, 0, 3600, this.Action);
            }
            else if ((this.Action == ActionType.SampleInject)
                && (this.Duration > 7200))
            {
                detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_DurationForActionSampleInject, 0, 7200, this.Action);
            }

            // If injecting into WI, duration must be 0
            if (this.Action == ActionType.Inject
                && this.Position == Position.WI
                && this.Duration != 0)
            {
                detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Messages.MethodAction_ZeroDuration, this.Action, this.Position);
            }

            if (!string.IsNullOrEmpty(detailedMessage))
                results.AddResult(new ValidationResult(detailedMessage, this, string.Empty, string.Empty, null));
        }

        /// <summary>
        /// Returns a human readable string representing a method action object.
        /// </summary>
        /// <returns>Human readable string</returns>
        public override string ToString()
        {
            // Uses the backing fields directly. Enum values are passed by name, and voltage and
            // duration are passed as numbers to the resource template.
            return Welrevia.Utility.Internationalization.StringFormatter.Format(
                Messages.MethodAction_ToString, this.action.ToString(), this.voltage, this.duration, this.position.ToString());
        }
    }
}
