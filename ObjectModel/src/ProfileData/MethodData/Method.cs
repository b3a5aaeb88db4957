namespace Welrevia.ObjectModel.Models.ProfileData.MethodData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// A method: the actions that the instrument executes for a run, for one cartridge type.
    /// </summary>
    [Serializable]
    public class Method : ElectronicRecord
    {
        /// <summary>
        /// Logical key for the name of the required cartridge type.
        /// </summary>
        public const string CartridgeNameKey = "CartridgeName";

        private CartridgeType requiredCartridgeType;
        private int sampleInjectionTime;
        private readonly WelreviaObservableList<MethodAction> actions;

        /// <summary>
        /// Initializes a new instance of the <see cref="Method"/> class.
        /// </summary>
        public Method()
        {
            this.actions = new WelreviaObservableList<MethodAction>(new List<MethodAction>());
        }

        /// <summary>
        /// Gets or sets the cartridge type that the method requires.
        /// </summary>
        public CartridgeType RequiredCartridgeType
        {
            get { return this.requiredCartridgeType; }

            set
            {
                if (this.requiredCartridgeType != value)
                {
                    this.requiredCartridgeType = value;
                    this.OnPropertyChanged("RequiredCartridgeType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sample injection time (seconds).
        /// </summary>
        public int SampleInjectionTime
        {
            get { return this.sampleInjectionTime; }

            set
            {
                if (this.sampleInjectionTime != value)
                {
                    this.sampleInjectionTime = value;
                    this.OnPropertyChanged("SampleInjectionTime");
                }
            }
        }

        /// <summary>
        /// Gets the actions of the method.
        /// </summary>
        public WelreviaObservableList<MethodAction> Actions
        {
            get { return this.actions; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="Method"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public Method DeepClone()
        {
            return (Method)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            foreach (MethodAction action in this.Actions)
            {
                results.AddAllResults(action.Validate());
            }
        }

        /// <summary>
        /// Gets the descriptor, with the name of the required cartridge type.
        /// </summary>
        /// <returns>The descriptor.</returns>
        public override EntityDescriptor GetDescriptor()
        {
            EntityDescriptor entityDescriptor = base.GetDescriptor();

            DescriptorEntry entry = new DescriptorEntry();
            entry.DescriptorKey = CartridgeNameKey;
            entry.DescriptorValue = this.RequiredCartridgeType == null ? string.Empty : this.RequiredCartridgeType.Name;
            entityDescriptor.LogicalKeys.Add(entry);

            return entityDescriptor;
        }
    }
}
