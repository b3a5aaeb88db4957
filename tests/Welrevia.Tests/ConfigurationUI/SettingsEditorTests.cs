namespace Welrevia.Tests.ConfigurationUI
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Unity;
    using Welrevia.CommonServices.Settings;
    using Welrevia.ConfigurationUI.ConfigurationSettings;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class SettingsEditorTests : IDisposable
    {
        private readonly ConfigurationContext context = new ConfigurationContext();

        private ConfigurationSettingsEditorViewModel editor;

        public void Dispose()
        {
            this.context.Dispose();
        }

        private ISystemSettingsEditorService Service
        {
            get { return this.context.Container.Resolve<ISystemSettingsEditorService>(); }
        }

        private bool CanAccept
        {
            get { return this.editor.AcceptChangesCommand.CanExecute(EmptyCommandArgument.Empty); }
        }

        /// <summary>Logs the administrator on and opens the settings editor.</summary>
        private void Open()
        {
            this.context.LogOnAdministrator();
            this.editor = (ConfigurationSettingsEditorViewModel)this.context.Container.Resolve<IConfigurationSettingsEditorViewModel>();
            this.editor.Initialize();
        }

        private DirectoryTableEntry Shown(string directoryType)
        {
            return this.editor.Settings.SettingsDirectories.DisplayDirectoryTable.Single(entry => entry.DirectoryType == directoryType);
        }

        [Fact]
        public void AChangedValue_LocksTheOtherTabs_AndIsSavedAndLoggedWhenAccepted()
        {
            this.Open();
            Assert.Equal(SettingsType.Global, this.editor.SettingsType);
            Assert.Equal(30, this.editor.Settings.Settings21Part11.AutoLogOffTime);
            Assert.Equal(Path.GetFullPath(Path.Combine(this.context.Folder, "Report")), this.Shown(Settings.ReportDefault).DirectoryPath);
            Assert.False(this.CanAccept);

            int edits = 0;
            this.context.Container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>().GetEvent<DetailEditEnterEvent>().Subscribe(argument => edits++, true);
            this.editor.Settings.Settings21Part11.AutoLogOffTime = 12;
            Assert.Equal(1, edits);
            Assert.True(this.CanAccept);

            this.editor.AcceptChangesCommand.Execute(EmptyCommandArgument.Empty);
            Assert.Equal(12, new SystemSettingsService(this.context.Container).GetGeneralSettings().Settings21Part11.AutoLogOffTime);
            Assert.Contains("Automatic lock time changed to 12", this.context.LoggedLines);
            Assert.False(this.CanAccept);
        }

        [Fact]
        public void AUserAllowedPrivateSettings_GetsThemAtLogOn_AndSavesThemApartFromTheGlobalOnes()
        {
            this.Open();
            Assert.True(this.editor.CanSwitchSettings);
            Assert.Equal("admin", this.editor.CurrentUserName);

            this.editor.SettingsType = SettingsType.Private;
            this.editor.Settings.Settings21Part11.AutoLogOffTime = 12;
            this.editor.AcceptChangesCommand.Execute(EmptyCommandArgument.Empty);
            Assert.Equal(12, this.Service.GetSettings().Settings21Part11.AutoLogOffTime);
            this.editor.SettingsType = SettingsType.Global;
            Assert.Equal(30, this.editor.Settings.Settings21Part11.AutoLogOffTime);
            Assert.Equal(12, this.Service.GetSettingsForUser("admin").Settings21Part11.AutoLogOffTime);

            // An account that does not allow private settings gets none, whatever its role grants.
            Assert.True(this.context.Session.EndSession());
            this.context.AddUser("lab1", "Lovelace", "Administrator", ActivationStatus.Activated);
            Assert.Equal(AuthenticationResult.AuthenticationSuccessful, this.context.Session.StartNewSession("lab1", ConfigurationContext.Password("secret2"), RunMode.Dna).Result);
            Assert.False(this.Service.HasPrivateSettings());
            Assert.False(this.editor.CanSwitchSettings);
        }

        [Fact]
        public void DiscardingReloadsTheSavedSettings()
        {
            this.Open();
            this.editor.Settings.SettingsProcess.RiseTime = 2;
            Assert.True(this.editor.DiscardChangesCommand.CanExecute(EmptyCommandArgument.Empty));

            this.editor.DiscardChangesCommand.Execute(EmptyCommandArgument.Empty);
            Assert.Equal(0.5, this.editor.Settings.SettingsProcess.RiseTime);
            Assert.False(this.CanAccept);
            Assert.False(this.editor.DiscardChangesCommand.CanExecute(EmptyCommandArgument.Empty));
        }

        [Fact]
        public void AChosenFolderIsSaved_AndAMissingOneIsRefused()
        {
            this.Open();
            string reports = Directory.CreateDirectory(Path.Combine(this.context.Folder, "Elsewhere")).FullName;
            this.Shown(Settings.ReportDefault).DirectoryPath = reports;
            Assert.True(this.CanAccept);
            this.editor.AcceptChangesCommand.Execute(EmptyCommandArgument.Empty);
            Assert.Equal(reports, this.Service.GetDirectoryPath(Settings.ReportDefault));

            this.Shown(Settings.Troubleshooting).DirectoryPath = reports;
            Assert.True(this.CanAccept);
            this.Shown(Settings.Troubleshooting).DirectoryPath = Path.Combine(this.context.Folder, "Missing");
            Assert.False(this.CanAccept);
        }

        [Fact]
        public void ThePlateIdPreviewFollowsTheGenerationSettings()
        {
            this.Open();
            string today = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            Assert.Matches("^" + today + @"_\d\d-\d\d-\d\d$", this.editor.PlateId);

            int announced = 0;
            this.editor.PropertyChanged += (sender, e) => announced += e.PropertyName == "PlateId" ? 1 : 0;
            this.editor.Settings.SettingsPlateIdGeneration.UseCartridgeId = true;
            this.editor.Settings.SettingsPlateIdGeneration.PlateIdUniquenessAddon = PlateIdUniquenessAddon.Counter;
            Assert.Equal("091120A99_" + today + "_0123", this.editor.PlateId);
            Assert.Equal(2, announced);
        }
    }
}
