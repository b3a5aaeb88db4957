/*
 * Base view model for graph views that holds the visible area (CurrentViewport) and exposes
 * commands to auto scale, zoom either axis in or out, and undo viewport changes. Each accepted
 * viewport change goes through the CurrentViewport setter. That setter records the previous
 * viewport on an undo stack, calls the OnCurrentViewportChanged hook, raises PropertyChanged and
 * re-queries the commands' CanExecute. The zoom commands also push the prior viewport onto a
 * separate ZoomHistory stack that derived classes can read. Zoom-out results are cropped against
 * MaxViewport unless it is null or the default boundary, and zoom-in is limited by the minimum X
 * and Y deltas. Derived classes supply DataViewportBoundary, the area that fits their data, which
 * auto scale jumps to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Unity;
using Welrevia.Controls;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Utility;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.BaseClasses
{
    /// <summary>
    /// Base-class for all view model class that want to visualize data in a graph.
    /// </summary>
    public abstract class SampleVisualizationViewModelBase : UndoViewModelBase
    {
        #region Members
        /// <summary>
        /// Defines the default value of MinViewportYDelta.
        /// </summary>
        public const double MinViewportYDeltaDefault = 0.01;

        /// <summary>
        /// Defines the default value of MinViewportXDelta.
        /// </summary>
        public const double MinViewportXDeltaDefault = 0.01;

        /// <summary>
        /// Defines the default value of MaxViewport.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "ViewportBoundary is immutable.")]
        public static readonly ViewportBoundary MaxViewportDefault = new ViewportBoundary(-60, 60, -15, 15);

        private bool m_ZoomEnabled = true;
        /// <summary>
        /// Starts as ViewportBoundary.DefaultBoundary, and while it keeps that value both zoom-out
        /// commands report that they cannot execute.
        /// </summary>
        private ViewportBoundary m_CurrentViewport = ViewportBoundary.DefaultBoundary;
        private ViewportBoundary m_MaxViewport = MaxViewportDefault;
        
        /// <summary>
        /// True only while OnUndoCommand assigns a popped viewport, so the CurrentViewport setter
        /// does not push the viewport being left back onto m_UndoStack.
        /// </summary>
        private bool m_DoNotSaveViewportInHistory;

        /// <summary>
        /// Contains the history of prior viewports in case the user
        /// decides to undo a zoom.
        /// </summary>
        private Stack<ViewportBoundary> m_ZoomHistory = new Stack<ViewportBoundary>();

        /// <summary>
        /// Stack with all prior states to allow undo operations.
        /// </summary>
        private Stack<ViewportBoundary> m_UndoStack = new Stack<ViewportBoundary>();

        /// <summary>
        /// Each command is assigned once, in CreateLocalCommands, through the private setter of its
        /// property.
        /// </summary>
        private ICommand m_PerformAutoScaleCommand;
        private ICommand m_ZoomXAxisOutCommand;
        private ICommand m_ZoomXAxisInCommand;
        private ICommand m_ZoomYAxisOutCommand;
        private ICommand m_ZoomYAxisInCommand;
        private ICommand m_UndoCommand;
        #endregion

        /// <summary>
        /// Returns the boundary that fits the data.
        /// </summary>
        public abstract ViewportBoundary DataViewportBoundary { get; }

        #region Constructor / Destructor
        /// <summary>
        /// Initializes a new instance of the SampleVisualizationViewModelBase class.
        /// </summary>
        /// <param name="container">Defines the associated unity container.</param>
        protected SampleVisualizationViewModelBase(IUnityContainer container)
            : base(container)
        {
            // Commands are created before anything can call ReevaluateCommandsCanExecute, which
            // casts and uses each command without a null check.
            CreateLocalCommands();

            base.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SampleVisualizationViewModelBase_PropertyChanged);
        }
        #endregion

        #region public
        /// <summary>
        /// Gets or sets the current visible area.
        /// </summary>
        public ViewportBoundary CurrentViewport
        {
            get
            {
                return m_CurrentViewport;
            }
            set
            {
                // Null and unchanged values are ignored, so no event is raised, nothing is pushed
                // on the undo stack and commands are not re-queried.
                if (m_CurrentViewport != value && value != null)
                {
                    // The viewport being replaced is kept for undo only when it exists, passes
                    // IsValidAndHasArea, and the change is not itself an undo.
                    if (m_CurrentViewport != null && m_CurrentViewport.IsValidAndHasArea() && !m_DoNotSaveViewportInHistory)
                        m_UndoStack.Push(m_CurrentViewport);

                    m_CurrentViewport = value;
                    // The virtual hook runs after the field holds the new value but before
                    // PropertyChanged, so derived classes react before bindings are notified.
                    OnCurrentViewportChanged();

                    OnPropertyChanged("CurrentViewport");

                    // Command availability depends on the viewport and on the undo stack, so it is
                    // re-queried after each accepted change.
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the minimum allowed viewport X-delta which corresponds
        /// to the maximum zoom level.
        /// </summary>
        public double MinViewportXDelta
        {
            get
            {
                // Returns the constant directly; the property is not virtual, so derived classes
                // cannot change the zoom-in limit through it.
                return MinViewportXDeltaDefault;
            }
        }

        /// <summary>
        /// Gets the minimum allowed viewport Y-delta which corresponds
        /// to the maximum zoom level.
        /// </summary>
        public double MinViewportYDelta
        {
            get
            {
                return MinViewportYDeltaDefault;
            }
        }

        /// <summary>
        /// Gets or sets the maximum viewport beyond which scrolling and zooming
        /// is disabled.
        /// </summary>
        public ViewportBoundary MaxViewport
        {
            get
            {
                return m_MaxViewport;
            }
            set
            {
                // Null is accepted here, and the zoom-out commands then apply their result without
                // cropping; this setter does not re-query the commands.
                if (m_MaxViewport != value)
                {
                    m_MaxViewport = value;
                    OnPropertyChanged("MaxViewport");
                }
            }
        }

        /// <summary>
        /// Gets the history of prior zoom viewports.
        /// </summary>
        protected Stack<ViewportBoundary> ZoomHistory
        {
            get
            {
                return m_ZoomHistory;
            }
        }
        
        /// <summary>
        /// Property to block any zoom and move operations.
        /// </summary>
        public bool IsZoomEnabled
        {
            get
            {
                return m_ZoomEnabled;
            }
            set
            {
                if (m_ZoomEnabled != value)
                {
                    m_ZoomEnabled = value;

                    OnPropertyChanged("IsZoomEnabled");

                    // Every command except Undo returns false while zooming is disabled, so all of
                    // them are re-queried when the flag flips.
                    ReevaluateCommandsCanExecute();
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the command that performs an auto scale and zooms to the data's bounding box.
        /// </summary>
        public ICommand PerformAutoScaleCommand
        {
            get
            {
                return m_PerformAutoScaleCommand;
            }
            private set
            {
                m_PerformAutoScaleCommand = value;
            }
        }

        private void OnPerformAutoScaleCommand(EmptyCommandArgument parameter)
        {
            PerformAutoScale();
        }

        private bool OnPerformAutoScaleCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Disabled when the viewport already equals the data boundary, since auto scale would
            // change nothing, or when zooming is blocked.
            return !CurrentViewport.Equals(DataViewportBoundary) && IsZoomEnabled;
        }

        /// <summary>
        /// Gets the command that zooms out of the x-Axis.
        /// </summary>
        public ICommand ZoomXAxisOutCommand
        {
            get
            {
                return m_ZoomXAxisOutCommand;
            }
            private set
            {
                m_ZoomXAxisOutCommand = value;
            }
        }

        private void OnZoomXAxisOutCommand(EmptyCommandArgument parameter)
        {
            // Half the width is added on each side, which doubles the width around the same
            // centre: X from 0 to 10 gives halfWidth 5 and a new range of -5 to 15.
            Double halfWidth = (CurrentViewport.EndX - CurrentViewport.StartX) / 2d;
            Double newStartX = CurrentViewport.StartX - halfWidth;
            Double newEndX = CurrentViewport.EndX + halfWidth;

            ViewportBoundary temp = new ViewportBoundary(newStartX, newEndX, CurrentViewport.StartY, CurrentViewport.EndY);

            // If the MaxViewport is not set, we must accept any other ViewportBoundary
            if (MaxViewport == null || MaxViewport == ViewportBoundary.DefaultBoundary)
            {
                // ZoomHistory receives the viewport being left; the assignment that follows also
                // pushes it onto the undo stack through the setter.
                m_ZoomHistory.Push(CurrentViewport);
                CurrentViewport = temp;
            }
            else
            {
                ViewportBoundary result;
                // The widened range is applied only when ViewportBoundary.Crop returns true, and
                // then its out result is used; otherwise neither the viewport nor ZoomHistory
                // changes.
                if (ViewportBoundary.Crop(temp, MaxViewport, out result))
                {
                    m_ZoomHistory.Push(CurrentViewport);
                    CurrentViewport = result;
                }
            }
        }

        private bool CanExecuteZoomXAxisOutCommand(EmptyCommandArgument parameter)
        {
            // No zoom out is offered while the viewport is missing or still the default boundary.
            if (CurrentViewport == null || CurrentViewport == ViewportBoundary.DefaultBoundary) return false;

            if (MaxViewport == null || MaxViewport == ViewportBoundary.DefaultBoundary) return IsZoomEnabled;
            // Zooming out is refused once the viewport already spans MaxViewport on X: with
            // MaxViewport from -60 to 60, a current range of -70 to 60 returns false.
            if (CurrentViewport.StartX <= MaxViewport.StartX && CurrentViewport.EndX >= MaxViewport.EndX) return false;
            return m_ZoomEnabled;
        }

        /// <summary>
        /// Gets the command that zooms into the x-Axis.
        /// </summary>
        public ICommand ZoomXAxisInCommand
        {
            get
            {
                return m_ZoomXAxisInCommand;
            }
            private set
            {
                m_ZoomXAxisInCommand = value;
            }
        }

        private void OnZoomXAxisInCommand(EmptyCommandArgument parameter)
        {
            // A quarter of the width is trimmed from each end, which halves the width around the
            // same centre: 0 to 10 gives interval 2.5 and a new range of 2.5 to 7.5.
            Double interval = (CurrentViewport.EndX - CurrentViewport.StartX) / 4f;
            Double adjustStart = CurrentViewport.StartX + interval;
            Double adjustEnd = CurrentViewport.EndX - interval;

            // The step is skipped when the new width would fall below MinViewportXDelta (0.01),
            // which caps how far the user can zoom in.
            if (Math.Abs(adjustEnd - adjustStart) >= MinViewportXDelta)
            {
                ViewportBoundary oldRange = new ViewportBoundary(CurrentViewport.StartX,
                                                    CurrentViewport.EndX, CurrentViewport.StartY, CurrentViewport.EndY);
                // A copy of the current boundary is pushed onto ZoomHistory before the viewport is
                // replaced.
                m_ZoomHistory.Push(oldRange);

                CurrentViewport = new ViewportBoundary(adjustStart, adjustEnd,
                                                    CurrentViewport.StartY, CurrentViewport.EndY);
            }
        }

        private bool CanExecuteZoomXAxisInCommand(EmptyCommandArgument parameter)
        {
            Double interval = (CurrentViewport.EndX - CurrentViewport.StartX) / 4f;
            Double adjustStart = CurrentViewport.StartX + interval;
            Double adjustEnd = CurrentViewport.EndX - interval;

            // Repeats the command's halving arithmetic, and zooming must also be enabled: a width
            // of 0.04 halves to 0.02, which is above 0.01, so the command stays available.
            if (Math.Abs(adjustEnd - adjustStart) > MinViewportXDelta) return IsZoomEnabled;
            else return false;
        }

        /// <summary>
        /// Gets the command that zooms out of the y-Axis.
        /// </summary>
        public ICommand ZoomYAxisOutCommand
        {
            get
            {
                return m_ZoomYAxisOutCommand;
            }
            private set
            {
                m_ZoomYAxisOutCommand = value;
            }
        }

        private void OnZoomYAxisOutCommand(EmptyCommandArgument parameter)
        {
            // Mirrors the X zoom-out on the Y axis: Y from -15 to 15 gives halfHeight 15 and
            // becomes -30 to 30 before any cropping against MaxViewport.
            Double halfHeight = (CurrentViewport.EndY - CurrentViewport.StartY) / 2f;
            Double newStartY = CurrentViewport.StartY - halfHeight;
            Double newEndY = CurrentViewport.EndY + halfHeight;

            ViewportBoundary temp = new ViewportBoundary(CurrentViewport.StartX,
                                        CurrentViewport.EndX, newStartY, newEndY);

            // If the MaxViewport is not set, we must accept any other ViewportBoundary
            if (MaxViewport == null || MaxViewport == ViewportBoundary.DefaultBoundary)
            {
                m_ZoomHistory.Push(CurrentViewport);
                CurrentViewport = temp;
            }
            else
            {
                ViewportBoundary result;
                // As on the X axis, the result is applied and ZoomHistory grows only when Crop
                // returns true.
                if (ViewportBoundary.Crop(temp, MaxViewport, out result))
                {
                    m_ZoomHistory.Push(CurrentViewport);
                    CurrentViewport = result;
                }
            }
        }

        private bool CanExecuteZoomYAxisOutCommand(EmptyCommandArgument parameter)
        {
            if (CurrentViewport == null || CurrentViewport == ViewportBoundary.DefaultBoundary) return false;
            
            if (MaxViewport == null || MaxViewport == ViewportBoundary.DefaultBoundary) return IsZoomEnabled;
            // Refused once the viewport already spans MaxViewport on Y, for example -15 to 20
            // against a MaxViewport of -15 to 15.
            if (CurrentViewport.StartY <= MaxViewport.StartY && CurrentViewport.EndY >= MaxViewport.EndY) return false;
            return m_ZoomEnabled;
        }

        /// <summary>
        /// Called when the CurrentViewport has changed.
        /// </summary>
        protected virtual void OnCurrentViewportChanged()
        {
        }

        /// <summary>
        /// Gets the command that zooms into the y-Axis.
        /// </summary>
        public ICommand ZoomYAxisInCommand
        {
            get
            {
                return m_ZoomYAxisInCommand;
            }
            private set
            {
                m_ZoomYAxisInCommand = value;
            }
        }

        private void OnZoomYAxisInCommand(EmptyCommandArgument parameter)
        {
            // Y from 0 to 8 gives interval 2 and a new range of 2 to 6; the step is skipped when
            // the new height would fall below MinViewportYDelta.
            Double interval = (CurrentViewport.EndY - CurrentViewport.StartY) / 4f;
            Double adjustStart = CurrentViewport.StartY + interval;
            Double adjustEnd = CurrentViewport.EndY - interval;

            if (Math.Abs(adjustEnd - adjustStart) >= MinViewportYDelta)
            {
                ViewportBoundary oldRange = new ViewportBoundary(CurrentViewport.StartX,
                                    CurrentViewport.EndX, CurrentViewport.StartY, CurrentViewport.EndY);
                m_ZoomHistory.Push(oldRange);

                CurrentViewport = new ViewportBoundary(CurrentViewport.StartX,
                                                CurrentViewport.EndX, adjustStart, adjustEnd);
            }
        }

        private bool CanExecuteZoomYAxisInCommand(EmptyCommandArgument parameter)
        {
            Double interval = (CurrentViewport.EndY - CurrentViewport.StartY) / 4f;
            Double adjustStart = CurrentViewport.StartY + interval;
            Double adjustEnd = CurrentViewport.EndY - interval;

            // Uses the same arithmetic as the Y zoom-in command, so the button follows the minimum
            // height and the IsZoomEnabled flag.
            if (Math.Abs(adjustEnd - adjustStart) > MinViewportYDelta) return IsZoomEnabled;
            else return false;
        }

        /// <summary>
        /// Gets the command that allows to undo the last performed command.
        /// </summary>
        public ICommand UndoCommand
        {
            get
            {
                return m_UndoCommand;
            }
            private set
            {
                m_UndoCommand = value;
            }
        }

        private void OnUndoCommand(EmptyCommandArgument parameter)
        {
            // With an empty stack the command does nothing.
            if (m_UndoStack.Count > 0)
            {
                // Suppresses the setter's undo push, so undo walks backwards through the stack
                // instead of re-adding the viewport it leaves.
                m_DoNotSaveViewportInHistory = true;

                var tempViewport = m_UndoStack.Pop();
                CurrentViewport = tempViewport;

                // Cleared again so that ordinary viewport changes are recorded for undo.
                m_DoNotSaveViewportInHistory = false;
            }
        }

        private bool CanExecuteOnUndoCommand(EmptyCommandArgument parameter)
        {
            // Undo ignores IsZoomEnabled and depends only on whether history exists.
            return m_UndoStack.Count > 0;
        }

        #region Protected Helpers
        /// <summary>
        /// Performs an auto scale to show everything in a graph.
        /// </summary>
        protected virtual void PerformAutoScale()
        {
            // The setter pushes the old viewport onto the undo stack, but the stack is cleared
            // right after. Auto scale therefore discards all undo history and cannot itself be
            // undone.
            CurrentViewport = DataViewportBoundary;
            m_UndoStack.Clear();

            // This call is needed even though the setter re-queries commands. If the data boundary
            // already equals the current viewport, the setter returns early, and Undo must still
            // see the now empty stack.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Resets the maximum viewport to MaxViewportDefault.
        /// </summary>
        protected virtual void ResetMaxViewport()
        {
            // Goes through the MaxViewport setter, so PropertyChanged fires only when the value
            // actually differs.
            MaxViewport = MaxViewportDefault;
        }
        #endregion

        /// <summary>
        /// Each command pairs an execute handler with its CanExecute predicate and takes this view
        /// model as its first argument.
        /// </summary>
        private void CreateLocalCommands()
        {
            UndoCommand = new WelreviaCommand(this, OnUndoCommand, CanExecuteOnUndoCommand);

            ZoomXAxisOutCommand = new WelreviaCommand(this, OnZoomXAxisOutCommand, CanExecuteZoomXAxisOutCommand);
            ZoomXAxisInCommand = new WelreviaCommand(this, OnZoomXAxisInCommand, CanExecuteZoomXAxisInCommand);
            ZoomYAxisOutCommand = new WelreviaCommand(this, OnZoomYAxisOutCommand, CanExecuteZoomYAxisOutCommand);
            ZoomYAxisInCommand = new WelreviaCommand(this, OnZoomYAxisInCommand, CanExecuteZoomYAxisInCommand);

            PerformAutoScaleCommand = new WelreviaCommand(this, OnPerformAutoScaleCommand, OnPerformAutoScaleCommandCanExecute);
        }

        #region IViewModel Members
        /// <summary>
        /// Reevaluates whether the commands may be executed.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // Base commands are refreshed first, then the six commands of this class; the as-casts
            // hold because CreateLocalCommands creates each of them as a WelreviaCommand.
            base.ReevaluateCommandsCanExecute();

            (PerformAutoScaleCommand as WelreviaCommand).RaiseCanExecuteChanged();

            (UndoCommand as WelreviaCommand).RaiseCanExecuteChanged();
           
            (ZoomXAxisInCommand as WelreviaCommand).RaiseCanExecuteChanged();
            (ZoomXAxisOutCommand as WelreviaCommand).RaiseCanExecuteChanged();
            (ZoomYAxisInCommand as WelreviaCommand).RaiseCanExecuteChanged();
            (ZoomYAxisOutCommand as WelreviaCommand).RaiseCanExecuteChanged();
        }
        #endregion

        private void SampleVisualizationViewModelBase_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsValid triggers a re-query here; CurrentViewport and IsZoomEnabled already
            // re-query the commands in their own setters.
            if (e.PropertyName == "IsValid")
                ReevaluateCommandsCanExecute();
        }
    }
}
