/*
 * Keeps a plate order's row selection and size-marker positions in step with a sample-row selector
 * view, and decides which context-menu commands apply to the last right-clicked sample.
 * Update(Order) loads an order: it rebuilds the selectable rows, selected rows, demanded markers
 * and additional markers from the order's run profile and physical plate. The command methods then
 * change the order directly, by setting SampleInfo.IsMarker, the OverridingSizeMarkerPosition,
 * RowIsManuallyExcluded and SizeMarkerName, and then rebuild the bound lists. The static helpers
 * read an Order without touching helper state and treat only the first run profile as the source
 * of selectable rows and run-profile marker positions. Every instance method reads m_Order, so
 * Update should run before the command methods; the command methods that check for a null order
 * only return.
 */
namespace Welrevia.ProcessUI.OrderDefinition
{
  using Welrevia.ObjectModel.Models.OrderData;
  using Welrevia.ObjectModel.Models.Utilities;
  using Welrevia.Utility.BaseClasses;
  using Welrevia.Utility.Collections;
  using Welrevia.Controls;
  using System;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;

  /// <summary>
  /// Every bound property raises PropertyChanged by its literal name, so renaming a property also
  /// means changing the string passed to OnPropertyChanged.
  /// </summary>
  public class SampleRowSelectorHelper : PropertyChangedBase
  {
    #region Fields

    /// <summary>
    /// Order currently shown, replaced only by Update; every non-static method reads and changes
    /// this object in place.
    /// </summary>
    private Order m_Order;
    private bool m_IsContextMenuVisible;
    private bool m_IsToggleDemandedMarkerContextMenuVisible;
    private bool m_IsSetAdditionalMarkerContextMenuVisible;
    private bool m_IsResetDemandedMarkerContextMenuVisible;
    private bool m_IsResetAdditionalMarkerContextMenuVisible;
    private bool m_IsSizeMarkerNameContextMenuVisible;
    /// <summary>
    /// Row indexes that at least one run profile entry lists in SelectedRows; rows outside this
    /// list cannot be chosen.
    /// </summary>
    private WelreviaObservableList<int> m_SelectableRowIndexes;
    /// <summary>
    /// Chosen rows; after Update, any change to this list rewrites each physical row's
    /// RowIsManuallyExcluded flag through SelectedRowIndexes_CollectionChanged.
    /// </summary>
    private WelreviaObservableList<int> m_SelectedRowIndexes;
    /// <summary>
    /// Marker samples in non-excluded rows that are not at a demanded position, derived from
    /// SampleInfo.IsMarker.
    /// </summary>
    private WelreviaObservableList<SampleCoordinate> m_AdditionalMarkerSampleCoordinates;
    /// <summary>
    /// Positions the order itself requires as size markers: either the override position alone or
    /// the run profile entries' sample positions.
    /// </summary>
    private WelreviaObservableList<SampleCoordinate> m_DemandedMarkerSampleCoordinates;
    private SampleRowSelectorSample m_LastRightClickedSample;
    private bool m_IsRowSelectionAllowed;
    private bool m_IsSetSizeMarkerPositionAllowed;
    private bool m_IsSampleRowSelectorEnabled;
    private SizeMarkerNameSelectionContainer m_ChosenSizeMarkerNameContainer;
    private WelreviaObservableList<string> m_AllSizeMarkerNames;
    private WelreviaObservableList<SizeMarkerNameSelectionContainer> m_SizeMarkerNameSelectionContainers;
    #endregion Fields

    #region Constructor

    public SampleRowSelectorHelper()
    {
      // The lists are created once and only cleared and refilled later, so views bound to the
      // getters keep the same instances for the helper's whole life.
      m_SelectableRowIndexes = new WelreviaObservableList<int>();
      m_SelectedRowIndexes = new WelreviaObservableList<int>();
      m_AdditionalMarkerSampleCoordinates = new WelreviaObservableList<SampleCoordinate>();
      m_DemandedMarkerSampleCoordinates = new WelreviaObservableList<SampleCoordinate>();
      m_AllSizeMarkerNames = new WelreviaObservableList<string>();
      m_SizeMarkerNameSelectionContainers = new WelreviaObservableList<SizeMarkerNameSelectionContainer>();
    }

    #endregion Constructor

    #region Properties

    public bool IsSampleRowSelectorEnabled
    {
      get
      {
        return m_IsSampleRowSelectorEnabled;
      }

      // Recomputes the menu flags because disabling the selector must hide every context-menu
      // entry.
      set
      {
        if (m_IsSampleRowSelectorEnabled == value)
        {
          return;
        }

        m_IsSampleRowSelectorEnabled = value;
        UpdateVisibilityContextMenus();
        OnPropertyChanged("IsSampleRowSelectorEnabled");
      }
    }

    public bool IsContextMenuVisible
    {
      get
      {
        return m_IsContextMenuVisible;
      }

      // Has no equality check, so PropertyChanged is raised on every assignment, including each
      // recomputation in UpdateVisibilityContextMenus.
      set
      {
        m_IsContextMenuVisible = value;
        OnPropertyChanged("IsContextMenuVisible");
      }
    }

    public bool IsToggleDemandedMarkerContextMenuVisible
    {
      get
      {
        return m_IsToggleDemandedMarkerContextMenuVisible;
      }

      // Setters of the per-command menu flags are private; only UpdateVisibilityContextMenus
      // assigns them.
      private set
      {
        if (m_IsToggleDemandedMarkerContextMenuVisible == value)
        {
          return;
        }

        m_IsToggleDemandedMarkerContextMenuVisible = value;
        OnPropertyChanged("IsToggleDemandedMarkerContextMenuVisible");
      }
    }

    public bool IsSetAdditionalMarkerContextMenuVisible
    {
      get
      {
        return m_IsSetAdditionalMarkerContextMenuVisible;
      }

      private set
      {
        if (m_IsSetAdditionalMarkerContextMenuVisible == value)
        {
          return;
        }

        m_IsSetAdditionalMarkerContextMenuVisible = value;
        OnPropertyChanged("IsSetAdditionalMarkerContextMenuVisible");
      }
    }

    public bool IsResetDemandedMarkerContextMenuVisible
    {
      get
      {
        return m_IsResetDemandedMarkerContextMenuVisible;
      }

      private set
      {
        if (m_IsResetDemandedMarkerContextMenuVisible == value)
        {
          return;
        }

        m_IsResetDemandedMarkerContextMenuVisible = value;
        OnPropertyChanged("IsResetDemandedMarkerContextMenuVisible");
      }
    }

    public bool IsResetAdditionalMarkerContextMenuVisible
    {
      get
      {
        return m_IsResetAdditionalMarkerContextMenuVisible;
      }

      private set
      {
        if (m_IsResetAdditionalMarkerContextMenuVisible == value)
        {
          return;
        }

        m_IsResetAdditionalMarkerContextMenuVisible = value;
        OnPropertyChanged("IsResetAdditionalMarkerContextMenuVisible");
      }
    }

    public bool IsSizeMarkerNameContextMenuVisible
    {
      get
      {
        return m_IsSizeMarkerNameContextMenuVisible;
      }

      private set
      {
        if (m_IsSizeMarkerNameContextMenuVisible == value)
        {
          return;
        }

        m_IsSizeMarkerNameContextMenuVisible = value;
        OnPropertyChanged("IsSizeMarkerNameContextMenuVisible");
      }
    }

    public WelreviaObservableList<int> SelectableRowIndexes
    {
      get
      {
        return m_SelectableRowIndexes;
      }
    }

    public WelreviaObservableList<int> SelectedRowIndexes
    {
      get
      {
        return m_SelectedRowIndexes;
      }
    }

    public IWelreviaObservableCollection<SampleCoordinate> DemandedMarkerSampleCoordinates
    {
      get
      {
        return m_DemandedMarkerSampleCoordinates;
      }
    }

    public IWelreviaObservableCollection<SampleCoordinate> AdditionalMarkerSampleCoordinates
    {
      get
      {
        return m_AdditionalMarkerSampleCoordinates;
      }
    }

    public SampleRowSelectorSample LastRightClickedSample
    {
      get
      {
        return m_LastRightClickedSample;
      }

      // Order matters: the size-marker containers are synced to the new sample's SizeMarkerName
      // first, and then the menu flags are recomputed for it.
      set
      {
        if (m_LastRightClickedSample == value)
        {
          return;
        }

        m_LastRightClickedSample = value;
        UpdateSizeMarkerNameSelectionContainers();
        UpdateVisibilityContextMenus();
        OnPropertyChanged("LastRightClickedSample");
      }
    }

    public bool IsRowSelectionAllowed
    {
      get
      {
        return m_IsRowSelectionAllowed;
      }

      set
      {
        if (m_IsRowSelectionAllowed != value)
        {
          m_IsRowSelectionAllowed = value;
          OnPropertyChanged("IsRowSelectionAllowed");
        }
      }
    }

    public bool IsSetSizeMarkerPositionAllowed
    {
      get
      {
        return m_IsSetSizeMarkerPositionAllowed;
      }

      set
      {
        if (m_IsSetSizeMarkerPositionAllowed != value)
        {
          m_IsSetSizeMarkerPositionAllowed = value;
          OnPropertyChanged("IsSetSizeMarkerPositionAllowed");
        }
      }
    }

    public WelreviaObservableList<SizeMarkerNameSelectionContainer> SizeMarkerNameSelectionContainers
    {
      get
      {
        return m_SizeMarkerNameSelectionContainers;
      }
    }

    public WelreviaObservableList<string> AllSizeMarkerNames
    {
      get
      {
        return m_AllSizeMarkerNames;
      }
    }
    #endregion Properties

    #region Public Methods

    /// <summary>
    /// Chooses the commands from the right-clicked sample's marker state. Plain sample:
    /// set-additional is shown, and toggle-demanded only when size-marker positions may be changed.
    /// Additional-only marker: reset-additional and the size-marker-name menu. Any demanded marker,
    /// even one also flagged additional: only reset-demanded, again only when changes are allowed.
    /// With no sample or a disabled selector all five are false. IsContextMenuVisible is true when
    /// at least one of them is true.
    /// </summary>
    private void UpdateVisibilityContextMenus()
    {
      if ((LastRightClickedSample == null) || !IsSampleRowSelectorEnabled)
      {
        IsToggleDemandedMarkerContextMenuVisible = false;
        IsSetAdditionalMarkerContextMenuVisible = false;
        IsResetDemandedMarkerContextMenuVisible = false;
        IsResetAdditionalMarkerContextMenuVisible = false;
        IsSizeMarkerNameContextMenuVisible = false;

        IsContextMenuVisible = IsToggleDemandedMarkerContextMenuVisible
                              || IsSetAdditionalMarkerContextMenuVisible
                              || IsResetAdditionalMarkerContextMenuVisible
                              || IsSizeMarkerNameContextMenuVisible;
      }
      else
      {
        if (!LastRightClickedSample.IsAdditionalMarker && !LastRightClickedSample.IsDemandedMarker)
        {
          // Example: a sample with no marker flags while IsSetSizeMarkerPositionAllowed is false
          // gives toggle false and set-additional true, so the menu still opens with one entry.
          IsToggleDemandedMarkerContextMenuVisible = IsSetSizeMarkerPositionAllowed;

          IsSetAdditionalMarkerContextMenuVisible = true;
          IsResetDemandedMarkerContextMenuVisible = false;
          IsResetAdditionalMarkerContextMenuVisible = false;
          IsSizeMarkerNameContextMenuVisible = false;
        }
        else if (LastRightClickedSample.IsAdditionalMarker && !LastRightClickedSample.IsDemandedMarker)
        {
          IsToggleDemandedMarkerContextMenuVisible = false;
          IsSetAdditionalMarkerContextMenuVisible = false;
          IsResetDemandedMarkerContextMenuVisible = false;
          IsResetAdditionalMarkerContextMenuVisible = true;
          IsSizeMarkerNameContextMenuVisible = true;
        }
        else if (LastRightClickedSample.IsDemandedMarker)
        {
          IsToggleDemandedMarkerContextMenuVisible = false;
          IsSetAdditionalMarkerContextMenuVisible = false;
          IsResetDemandedMarkerContextMenuVisible = IsSetSizeMarkerPositionAllowed;
          IsResetAdditionalMarkerContextMenuVisible = false;
          IsSizeMarkerNameContextMenuVisible = false;
        }

        IsContextMenuVisible = IsToggleDemandedMarkerContextMenuVisible
                              || IsSetAdditionalMarkerContextMenuVisible
                              || IsResetAdditionalMarkerContextMenuVisible
                              || IsSizeMarkerNameContextMenuVisible
                              || IsResetDemandedMarkerContextMenuVisible;
      }
    }

    /// <summary>
    /// Loads a new order and rebuilds all four lists from it. LastRightClickedSample is cleared
    /// before m_Order changes so that its setter hides the menus and does not read the new plate
    /// for a stale sample.
    /// </summary>
    public void Update(Order theOrder)
    {
      // The change handler is detached while the selected rows are cleared and refilled. Otherwise
      // Clear would mark every row of the old order as excluded, and each addition would rewrite
      // the new order's RowIsManuallyExcluded flags from a half-filled list.
      SelectedRowIndexes.CollectionChanged -= SelectedRowIndexes_CollectionChanged;
      SelectedRowIndexes.Clear();
      SelectableRowIndexes.Clear();
      DemandedMarkerSampleCoordinates.Clear();
      AdditionalMarkerSampleCoordinates.Clear();
      LastRightClickedSample = null;

      m_Order = theOrder;

      // IsMarker is cleaned before the lists are built. Markers in rows that are not selected are
      // dropped and demanded positions are forced on, because GetAdditionalMarkerCoordinates later
      // derives additional markers from these flags.
      ResetSampleInfoIsMarkerInNotSelectedRows();
      SetIsMarkerValueOfPhysicalSampleForMarkersInCoordinates(GetDemandedMarkerCoordinates(m_Order));

      SelectableRowIndexes.AddRange(GetSelectableRows(m_Order));
      SelectedRowIndexes.AddRange(GetSelectedRows(m_Order));

      // Reattached only after the list matches the order, so later edits from the view, and not
      // the load itself, set the exclusion flags.
      SelectedRowIndexes.CollectionChanged += SelectedRowIndexes_CollectionChanged;

      DemandedMarkerSampleCoordinates.AddRange(GetDemandedMarkerCoordinates(m_Order));
      AdditionalMarkerSampleCoordinates.AddRange(GetAdditionalMarkerCoordinates());
    }

    /// <summary>
    /// Restores the run profile's own marker position and drops any override. It does nothing
    /// unless marker changes are allowed and the order has exactly one run profile with exactly one
    /// entry, because that single entry's SamplePosition is taken as the default marker.
    /// </summary>
    public void ResetDemandedMarker()
    {
      if (!IsSetSizeMarkerPositionAllowed)
      {
        return;
      }

      if ((m_Order == null)
          || (m_Order.ProcessProfile == null)
          || (m_Order.ProcessProfile.RunProfiles == null)
          || (m_Order.ProcessProfile.RunProfiles.Count != 1)
          || (m_Order.ProcessProfile.RunProfiles[0].RunProfileEntryList == null)
          || (m_Order.ProcessProfile.RunProfiles[0].RunProfileEntryList.Count != 1))
      {
        return;
      }

      // The sample at the old override position loses its IsMarker flag before the override is
      // cleared, so it is not left counted as an additional marker.
      if (m_Order.OverridingSizeMarkerPosition != null)
      {
        var oldMarkerPhysicalSampleLocation = GetPhysicalSample(m_Order, m_Order.OverridingSizeMarkerPosition);
        if ((oldMarkerPhysicalSampleLocation != null) && (oldMarkerPhysicalSampleLocation.SampleInfo != null))
        {
          oldMarkerPhysicalSampleLocation.SampleInfo.IsMarker = false;
        }

        m_Order.OverridingSizeMarkerPosition = null;
      }

      var runProfileEntries = m_Order.ProcessProfile.RunProfiles[0].RunProfileEntryList;
      var samplePositionOnPlate = runProfileEntries[0].SamplePosition;
      if (samplePositionOnPlate != null)
      {
        var markerPhysicalSampleLocation = GetPhysicalSample(m_Order, samplePositionOnPlate);

        if ((markerPhysicalSampleLocation != null) && (markerPhysicalSampleLocation.SampleInfo != null))
        {
          markerPhysicalSampleLocation.SampleInfo.IsMarker = true;
        }

        // Adding the marker's row makes sure the default marker is in a selected row. Because the
        // change handler is attached, this addition also clears that row's RowIsManuallyExcluded
        // flag.
        if (!SelectedRowIndexes.Contains((int)samplePositionOnPlate.Row))
        {
          SelectedRowIndexes.Add((int)samplePositionOnPlate.Row);
        }
      }

      // Both marker lists are rebuilt from the changed order instead of being edited item by item,
      // since IsMarker flags at up to three positions may have changed.
      DemandedMarkerSampleCoordinates.Clear();
      DemandedMarkerSampleCoordinates.AddRange(GetDemandedMarkerCoordinates(m_Order));

      AdditionalMarkerSampleCoordinates.Clear();
      AdditionalMarkerSampleCoordinates.AddRange(GetAdditionalMarkerCoordinates());

      UpdateVisibilityContextMenus();
    }

    /// <summary>
    /// Turns the right-clicked sample's SampleCoordinate into RowId and ColumnId values and
    /// delegates to the coordinate overload; with no right-clicked sample it does nothing.
    /// </summary>
    public void ToggleDemandedMarker()
    {
      if (LastRightClickedSample == null)
      {
        return;
      }

      var lastRightClickedCoordinates = new SampleCoordinatesOnPlate();
      lastRightClickedCoordinates.Row = (RowId)LastRightClickedSample.SampleCoordinate.Row;
      lastRightClickedCoordinates.Column = (ColumnId)LastRightClickedSample.SampleCoordinate.Column;

      ToggleDemandedMarker(lastRightClickedCoordinates);
    }

    /// <summary>
    /// Makes the given position the only demanded marker by storing it as
    /// OverridingSizeMarkerPosition. The same single-profile, single-entry preconditions as
    /// ResetDemandedMarker apply. If the position is already demanded nothing changes, so a second
    /// call on the current marker does not switch it off; ResetDemandedMarker does that.
    /// </summary>
    public void ToggleDemandedMarker(SampleCoordinatesOnPlate toggleCoordinates)
    {
      if (!IsSetSizeMarkerPositionAllowed)
      {
        return;
      }

      if ((m_Order == null)
          || (m_Order.ProcessProfile == null)
          || (m_Order.ProcessProfile.RunProfiles == null)
          || (m_Order.ProcessProfile.RunProfiles.Count != 1)
          || (m_Order.ProcessProfile.RunProfiles[0].RunProfileEntryList == null)
          || (m_Order.ProcessProfile.RunProfiles[0].RunProfileEntryList.Count != 1))
      {
        return;
      }

      if (!IsDemandedMarker(m_Order, toggleCoordinates))
      {
        // The sample that stops being demanded loses IsMarker: the previous override when there is
        // one, otherwise the run profile entry's position. A null SamplePosition makes
        // GetPhysicalSample return null, and that step is skipped.
        if (m_Order.OverridingSizeMarkerPosition != null)
        {
          var oldMarkerPhysicalSampleLocation = GetPhysicalSample(m_Order, m_Order.OverridingSizeMarkerPosition);
          if ((oldMarkerPhysicalSampleLocation != null) && (oldMarkerPhysicalSampleLocation.SampleInfo != null))
          {
            oldMarkerPhysicalSampleLocation.SampleInfo.IsMarker = false;
          }

          m_Order.OverridingSizeMarkerPosition = null;
        }
        else
        {
          var runProfileEntries = m_Order.ProcessProfile.RunProfiles[0].RunProfileEntryList;
          var samplePositionOnPlate = runProfileEntries[0].SamplePosition;

          var markerPhysicalSampleLocation = GetPhysicalSample(m_Order, samplePositionOnPlate);
          if ((markerPhysicalSampleLocation != null) && (markerPhysicalSampleLocation.SampleInfo != null))
          {
            markerPhysicalSampleLocation.SampleInfo.IsMarker = false;
          }
        }

        // Once the override is set, IsDemandedMarker and GetDemandedMarkerCoordinates report only
        // this position, so the rebuilt demanded list holds exactly one coordinate.
        m_Order.OverridingSizeMarkerPosition = toggleCoordinates;

        var newMarkerPhysicalSampleLocation = GetPhysicalSample(m_Order, toggleCoordinates);
        if ((newMarkerPhysicalSampleLocation != null) && (newMarkerPhysicalSampleLocation.SampleInfo != null))
        {
          newMarkerPhysicalSampleLocation.SampleInfo.IsMarker = true;
        }

        DemandedMarkerSampleCoordinates.Clear();
        DemandedMarkerSampleCoordinates.AddRange(GetDemandedMarkerCoordinates(m_Order));

        AdditionalMarkerSampleCoordinates.Clear();
        AdditionalMarkerSampleCoordinates.AddRange(GetAdditionalMarkerCoordinates());

        UpdateVisibilityContextMenus();
      }
    }

    /// <summary>
    /// Flags the right-clicked sample as a marker and moves its coordinate into the additional
    /// list. The demanded list loses it only in this view model; the order's override or run
    /// profile position is not changed.
    /// </summary>
    public void SetAdditionalMarker()
    {
      if (LastRightClickedSample == null)
      {
        return;
      }

      SetIsMarkerOnPhysicalSampleForMarkerInCoordinates(LastRightClickedSample.SampleCoordinate);

      if (!AdditionalMarkerSampleCoordinates.Contains(LastRightClickedSample.SampleCoordinate))
      {
        AdditionalMarkerSampleCoordinates.Add(LastRightClickedSample.SampleCoordinate);
      }

      if (DemandedMarkerSampleCoordinates.Contains(LastRightClickedSample.SampleCoordinate))
      {
        DemandedMarkerSampleCoordinates.Remove(LastRightClickedSample.SampleCoordinate);
      }

      UpdateVisibilityContextMenus();
    }

    /// <summary>
    /// Clears IsMarker on the right-clicked sample and removes its coordinate from both lists. The
    /// order's override position is left as it is.
    /// </summary>
    public void ResetAdditionalMarker()
    {
      if (LastRightClickedSample == null)
      {
        return;
      }

      ResetIsMarkerOnPhysicalSampleForMarkerInCoordinates(LastRightClickedSample.SampleCoordinate);

      if (AdditionalMarkerSampleCoordinates.Contains(LastRightClickedSample.SampleCoordinate))
      {
        AdditionalMarkerSampleCoordinates.Remove(LastRightClickedSample.SampleCoordinate);
      }

      if (DemandedMarkerSampleCoordinates.Contains(LastRightClickedSample.SampleCoordinate))
      {
        DemandedMarkerSampleCoordinates.Remove(LastRightClickedSample.SampleCoordinate);
      }

      UpdateVisibilityContextMenus();
    }

    #endregion Public Methods

    #region Private Methods

    void SelectedRowIndexes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      UpdateRowIsManuallyExcludedFlags();
    }

    /// <summary>
    /// Each physical row is excluded exactly when its RowId is not among the selected indexes.
    /// Example: selected rows {0, 2} on a plate with rows 0 to 3 exclude rows 1 and 3, including
    /// rows that were never selectable.
    /// </summary>
    private void UpdateRowIsManuallyExcludedFlags()
    {
      if (!HasPhysicalRows(m_Order))
      {
        return;
      }

      var physicalPlate = m_Order.PhysicalPlate;

      foreach (var physicalRow in physicalPlate.PhysicalRows)
      {
        physicalRow.RowIsManuallyExcluded = !SelectedRowIndexes.Contains((int)physicalRow.RowId);
      }
    }

    /// <summary>
    /// IsSelectedRow reads the order's current RowIsManuallyExcluded flags, so this must run before
    /// those flags are rewritten from a new selection.
    /// </summary>
    private void ResetSampleInfoIsMarkerInNotSelectedRows()
    {
      if (HasPhysicalRows(m_Order))
      {
        foreach (var physicalRow in m_Order.PhysicalPlate.PhysicalRows)
        {
          foreach (var physicalSample in physicalRow.PhysicalSamples)
          {
            if ((physicalSample.SampleInfo != null) && physicalSample.SampleInfo.IsMarker)
            {
              if (!IsSelectedRow(m_Order, physicalRow.RowId))
              {
                physicalSample.SampleInfo.IsMarker = false;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Coordinates are looked up by row and column position on m_Order's plate; a missing sample or
    /// missing SampleInfo is skipped without error.
    /// </summary>
    public void SetIsMarkerOnPhysicalSampleForMarkerInCoordinates(SampleCoordinate coordinateOfSample)
    {
      var physicalSample = GetPhysicalSample(m_Order, coordinateOfSample);

      if ((physicalSample != null) && (physicalSample.SampleInfo != null))
      {
        physicalSample.SampleInfo.IsMarker = true;
      }
    }

    public void ResetIsMarkerOnPhysicalSampleForMarkerInCoordinates(SampleCoordinate coordinateOfSample)
    {
      var physicalSample = GetPhysicalSample(m_Order, coordinateOfSample);

      if ((physicalSample != null) && (physicalSample.SampleInfo != null))
      {
        physicalSample.SampleInfo.IsMarker = false;
      }
    }

    private void SetIsMarkerValueOfPhysicalSampleForMarkersInCoordinates(ICollection<SampleCoordinate> sampleCoordinates)
    {
      if (sampleCoordinates != null)
      {
        foreach (var sampleCoordinate in sampleCoordinates)
        {
          SetIsMarkerOnPhysicalSampleForMarkerInCoordinates(sampleCoordinate);
        }
      }
    }

    private void ResetIsMarkerValueOfPhysicalSampleForMarkersInCoordinates(ICollection<SampleCoordinate> sampleCoordinates)
    {
      if (sampleCoordinates != null)
      {
        foreach (var sampleCoordinate in sampleCoordinates)
        {
          ResetIsMarkerOnPhysicalSampleForMarkerInCoordinates(sampleCoordinate);
        }
      }
    }

    /// <summary>
    /// Marks as selected only the container whose name equals the sample's SizeMarkerName. With no
    /// SampleInfo or an empty name, every container is deselected. A name that matches no container
    /// also leaves every container deselected.
    /// </summary>
    void UpdateSizeMarkerNameSelectionContainers()
    {
      if ((LastRightClickedSample == null) || (m_Order.PhysicalPlate == null))
      {
        return;
      }

      var physicalPlate = m_Order.PhysicalPlate;
      // The coordinate's row and column are used as list positions, so they must lie within the
      // plate's rows and samples.
      var physicalRow = physicalPlate.PhysicalRows[LastRightClickedSample.SampleCoordinate.Row];
      var physicalSample = physicalRow.PhysicalSamples[LastRightClickedSample.SampleCoordinate.Column];

      if ((physicalSample.SampleInfo == null) || string.IsNullOrEmpty(physicalSample.SampleInfo.SizeMarkerName))
      {
        ResetSelectedSizeMarkerNameInContainer();
        return;
      }

      var sizeMarkerName = physicalSample.SampleInfo.SizeMarkerName;

      foreach (var sizeMarkerNameSelectionContainer in SizeMarkerNameSelectionContainers)
      {
        sizeMarkerNameSelectionContainer.IsSelected = (sizeMarkerName == sizeMarkerNameSelectionContainer.SizeMarkerName);
      }
    }

    /// <summary>
    /// Replaces the containers with one unselected entry per name, in the given order; the
    /// selection is synced later when a sample is right-clicked.
    /// </summary>
    public void SetSizeMarkerNameSelectionContainers(IList<string> availableSizeMarkerNames)
    {
      SizeMarkerNameSelectionContainers.Clear();
      SizeMarkerNameSelectionContainer container;
      foreach (var sizeMarkerName in availableSizeMarkerNames)
      {
        container = new SizeMarkerNameSelectionContainer();
        container.SizeMarkerName = sizeMarkerName;
        container.IsSelected = false;

        SizeMarkerNameSelectionContainers.Add(container);
      }
    }

    private void SetSizeMarkerName(SampleCoordinate sampleCoordinate, string sizeMarkerName)
    {
      var physicalSample = GetPhysicalSample(m_Order, sampleCoordinate);

      if (physicalSample == null)
      {
        return;
      }

      if (physicalSample.SampleInfo == null)
      {
        return;
      }

      physicalSample.SampleInfo.SizeMarkerName = sizeMarkerName;
    }

    /// <summary>
    /// Uses each container's current IsSelected state, as already set by the view. The matching
    /// container writes its name to the sample when selected and an empty name when not. Every
    /// other container is deselected, so at most the matching one stays selected.
    /// </summary>
    public void ToggleSizeMarkerNameForLastRightClickedSample(string sizeMarkerName)
    {
      if (LastRightClickedSample == null)
      {
        return;
      }

      foreach (var container in SizeMarkerNameSelectionContainers)
      {
        if (container.SizeMarkerName == sizeMarkerName)
        {
          if (container.IsSelected)
          {
            SetSizeMarkerName(LastRightClickedSample.SampleCoordinate, sizeMarkerName);
          }
          else
          {
            SetSizeMarkerName(LastRightClickedSample.SampleCoordinate, string.Empty);
          }
        }
        else
        {
          container.IsSelected = false;
        }
      }
    }

    private void ResetSelectedSizeMarkerNameInContainer()
    {
      foreach (var container in SizeMarkerNameSelectionContainers)
      {
        container.IsSelected = false;
      }
    }

    /// <summary>
    /// Adds the entry's Repeats once for each pair of a selected row and a run profile entry that
    /// lists that row. Example: rows 0 and 2 selected, entry A lists rows 0, 1 and 2 with Repeats
    /// 2, and entry B lists row 2 with Repeats 3; this gives 2 + 2 + 3 = 7.
    /// </summary>
    public int GetTotalNumberRuns(IList<RunProfileEntry> runProfileEntries)
    {
      var totalNumberRuns = 0;

      if (runProfileEntries == null)
      {
        return totalNumberRuns;
      }

      foreach (var selectedRowIndex in SelectedRowIndexes)
      {
        foreach (var runProfileEntry in runProfileEntries)
        {
          if ((runProfileEntry.SelectedRows != null) && runProfileEntry.SelectedRows.Contains((RowId)selectedRowIndex))
          {
            totalNumberRuns = totalNumberRuns + runProfileEntry.Repeats;
          }
        }
      }

      return totalNumberRuns;
    }

    /// <summary>
    /// Clears IsMarker at every coordinate in the current demanded list that is not a run profile
    /// marker position. With an override in place, this targets the override sample and leaves the
    /// run profile markers flagged.
    /// </summary>
    public void ResetDemandedMarkerSampleInfos()
    {
      var demandedMarkerCoordinates = GetRunProfileMarkerCoordinates(m_Order);
      IList<SampleCoordinate> coordinatesOfMarkers = new List<SampleCoordinate>();

      foreach (var lastDemandedMarkerCoordinate in DemandedMarkerSampleCoordinates)
      {
        if (!demandedMarkerCoordinates.Contains(lastDemandedMarkerCoordinate))
        {
          coordinatesOfMarkers.Add(lastDemandedMarkerCoordinate);
        }
      }

      ResetIsMarkerValueOfPhysicalSampleForMarkersInCoordinates(coordinatesOfMarkers);
    }

    /// <summary>
    /// Converts RowId and ColumnId to int and uses the SampleCoordinate overload; a null coordinate
    /// gives null.
    /// </summary>
    public static PhysicalSample GetPhysicalSample(Order order, SampleCoordinatesOnPlate sampleCoordinate)
    {
      if (sampleCoordinate == null)
      {
        return null;
      }

      return GetPhysicalSample(order, new SampleCoordinate((int)sampleCoordinate.Row, (int)sampleCoordinate.Column));
    }

    /// <summary>
    /// Returns null for a null coordinate or a plate without rows. Otherwise the coordinate's row
    /// and column are used as positions in PhysicalRows and PhysicalSamples, so an index outside
    /// the plate is not caught here.
    /// </summary>
    public static PhysicalSample GetPhysicalSample(Order order, SampleCoordinate sampleCoordinate)
    {
      if (sampleCoordinate == null)
      {
        return null;
      }

      PhysicalSample physicalSample = null;

      if (HasPhysicalRows(order))
      {
        var physicalRow = order.PhysicalPlate.PhysicalRows[sampleCoordinate.Row];
        if (physicalRow != null)
        {
          physicalSample = physicalRow.PhysicalSamples[sampleCoordinate.Column];
        }
      }

      return physicalSample;
    }

    public static bool IsSelectableRow(Order order, int rowIndex)
    {
      // Enum.ToObject accepts any integer, including one with no named RowId, and such a row is
      // simply not found in SelectedRows.
      var rowId = (RowId)Enum.ToObject(typeof(RowId), rowIndex);
      return IsSelectableRow(order, rowId);
    }

    /// <summary>
    /// A row is selectable when any entry of the first run profile lists it in SelectedRows; with
    /// no entries every row is unselectable.
    /// </summary>
    public static bool IsSelectableRow(Order order, RowId rowId)
    {
      var selectableRow = false;

      if (HasRunProfileEntries(order))
      {
        var runProfileEntries = order.ProcessProfile.RunProfiles[0].RunProfileEntryList;

        foreach (var runProfileEntry in runProfileEntries)
        {
          if (runProfileEntry.SelectedRows.Contains(rowId))
          {
            selectableRow = true;
            break;
          }
        }
      }

      return selectableRow;
    }

    /// <summary>
    /// Merges the SelectedRows of all first-profile entries without duplicates, in first-seen
    /// order. Example: entries listing {0, 1} and {1, 3} give [0, 1, 3].
    /// </summary>
    public static List<int> GetSelectableRows(Order order)
    {
      var selectableRows = new List<int>();

      if (HasRunProfileEntries(order))
      {
        var runProfileEntries = order.ProcessProfile.RunProfiles[0].RunProfileEntryList;

        foreach (var runProfileEntry in runProfileEntries)
        {
          foreach (var rowId in runProfileEntry.SelectedRows)
          {
            if (!selectableRows.Contains((int)rowId))
            {
              selectableRows.Add((int)rowId);
            }
          }
        }
      }

      return selectableRows;
    }

    public static bool IsSelectedRow(Order order, RowId rowId)
    {
      return IsSelectedRow(order, (int)rowId);
    }

    /// <summary>
    /// A row counts as selected only if it is selectable and its physical row is not manually
    /// excluded. The row index is also used as the position in PhysicalRows.
    /// </summary>
    public static bool IsSelectedRow(Order order, int rowIndex)
    {
      var isSelected = false;

      if (HasRunProfileEntries(order)
          && HasPhysicalPlate(order)
          && IsSelectableRow(order, rowIndex))
      {
        var physicalRow = order.PhysicalPlate.PhysicalRows[rowIndex];

        if (!physicalRow.RowIsManuallyExcluded)
        {
          isSelected = true;
        }
      }

      return isSelected;
    }

    public static List<int> GetSelectedRows(Order order)
    {
      var selectableRows = new List<int>();

      if (HasRunProfileEntries(order) && HasPhysicalPlate(order))
      {
        selectableRows = GetSelectableRows(order);

        // Iterates backwards so that RemoveAt does not shift rows that have not been checked yet.
        // Example: [0, 1, 3] with row 1 excluded removes index 1 and leaves [0, 3].
        for (var index = selectableRows.Count - 1; index >= 0; index--)
        {
          var rowIndex = selectableRows[index];
          var physicalRow = order.PhysicalPlate.PhysicalRows[rowIndex];
          if (physicalRow.RowIsManuallyExcluded)
          {
            selectableRows.RemoveAt(index);
          }
        }
      }

      return selectableRows;
    }

    /// <summary>
    /// Collects marker samples in rows that are not manually excluded whose position is not
    /// demanded. Because this depends on the IsMarker flags and on the override, callers set those
    /// first and build this list last.
    /// </summary>
    private List<SampleCoordinate> GetAdditionalMarkerCoordinates()
    {
      var additionalMarkers = new List<SampleCoordinate>();

      if (HasPhysicalPlate(m_Order))
      {
        foreach (var physicalRow in m_Order.PhysicalPlate.PhysicalRows)
        {
          if (!physicalRow.RowIsManuallyExcluded)
          {
            foreach (var physicalSample in physicalRow.PhysicalSamples)
            {
              if ((physicalSample.SampleInfo != null) && physicalSample.SampleInfo.IsMarker)
              {
                var sampleCoordinate = new SampleCoordinate((int)physicalRow.RowId, (int)physicalSample.ColumnId);

                var checkIfIsDemandedMarkerCoordinate = new SampleCoordinatesOnPlate();
                checkIfIsDemandedMarkerCoordinate.Row = physicalRow.RowId;
                checkIfIsDemandedMarkerCoordinate.Column = physicalSample.ColumnId;
                if (!IsDemandedMarker(m_Order, checkIfIsDemandedMarkerCoordinate))
                {
                  additionalMarkers.Add(sampleCoordinate);
                }
              }
            }
          }
        }
      }

      return additionalMarkers;
    }

    /// <summary>
    /// Gathers the distinct SamplePosition of each first-profile entry, skipping entries without
    /// one; duplicates are filtered through ContainsCoordinate.
    /// </summary>
    public static List<SampleCoordinate> GetRunProfileMarkerCoordinates(Order order)
    {
      var runProfileMarker = new List<SampleCoordinate>();

      if (HasRunProfileEntries(order))
      {
        var runProfileEntries = order.ProcessProfile.RunProfiles[0].RunProfileEntryList;

        foreach (var runProfileEntry in runProfileEntries)
        {
          if (runProfileEntry.SamplePosition == null)
          {
            continue;
          }

          var rowId = (int)runProfileEntry.SamplePosition.Row;
          var columnId = (int)runProfileEntry.SamplePosition.Column;

          var sampleCoordinate = new SampleCoordinate(rowId, columnId);
          if (ContainsCoordinate(runProfileMarker, sampleCoordinate) == null)
          {
            runProfileMarker.Add(sampleCoordinate);
          }
        }
      }

      return runProfileMarker;
    }

    /// <summary>
    /// An override position takes precedence: when it is set, only that exact row and column count,
    /// even if a run profile entry names another position. Without an override, any first-profile
    /// entry's SamplePosition counts. A null order gives false.
    /// </summary>
    public static bool IsDemandedMarker(Order order, SampleCoordinatesOnPlate sampleCoordinate)
    {
      if (order == null)
        return false;

      if (order.OverridingSizeMarkerPosition != null)
      {
        if ((order.OverridingSizeMarkerPosition.Row == sampleCoordinate.Row) && (order.OverridingSizeMarkerPosition.Column == sampleCoordinate.Column))
          return true;
        else
          return false;
      }
      else
      {
        if (HasRunProfileEntries(order))
        {
          var runProfileEntries = order.ProcessProfile.RunProfiles[0].RunProfileEntryList;

          foreach (var runProfileEntry in runProfileEntries)
          {
            if (runProfileEntry.SamplePosition != null &&
                sampleCoordinate.Row == runProfileEntry.SamplePosition.Row &&
                sampleCoordinate.Column == runProfileEntry.SamplePosition.Column)
            {
              return true;
            }
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Yields the override position alone when one is set, otherwise every run profile marker
    /// position; a null order yields an empty list.
    /// </summary>
    public static List<SampleCoordinate> GetDemandedMarkerCoordinates(Order order)
    {
      var demandedMarkerCoordinates = new List<SampleCoordinate>();

      if (order != null)
      {
        if (order.OverridingSizeMarkerPosition != null)
        {
          var overridingDemandedMarkerCoordinates = new SampleCoordinate((int)order.OverridingSizeMarkerPosition.Row, (int)order.OverridingSizeMarkerPosition.Column);
          demandedMarkerCoordinates.Add(overridingDemandedMarkerCoordinates);
        }
        else
        {
          demandedMarkerCoordinates = GetRunProfileMarkerCoordinates(order);
        }
      }

      return demandedMarkerCoordinates;
    }

    /// <summary>
    /// Compares with the == operator and returns the searched coordinate when found, or null
    /// otherwise, so callers test the result against null.
    /// </summary>
    private static SampleCoordinate ContainsCoordinate(List<SampleCoordinate> sampleCoordinates, SampleCoordinate sampleCoordinateToSearch)
    {
      foreach (var sampleCoordinate in sampleCoordinates)
      {
        if (sampleCoordinate == sampleCoordinateToSearch)
        {
          return sampleCoordinateToSearch;
        }
      }

      return null;
    }

    /// <summary>
    /// Checks only the first run profile, which matches every static helper here reading
    /// RunProfiles[0] alone.
    /// </summary>
    public static bool HasRunProfileEntries(Order order)
    {
      var hasRunProfileEntries = false;

      if ((order != null)
          && (order.ProcessProfile != null)
          && (order.ProcessProfile.RunProfiles != null)
          && (order.ProcessProfile.RunProfiles.Count > 0)
          && (order.ProcessProfile.RunProfiles[0].RunProfileEntryList != null)
          && (order.ProcessProfile.RunProfiles[0].RunProfileEntryList.Count > 0))
      {
        hasRunProfileEntries = true;
      }

      return hasRunProfileEntries;
    }

    public static bool HasPhysicalPlate(Order order)
    {
      var hasPhysicalPlate = false;

      if ((order != null)
          && (order.PhysicalPlate != null))
      {
        hasPhysicalPlate = true;
      }

      return hasPhysicalPlate;
    }

    /// <summary>
    /// Unlike HasPhysicalPlate, this also requires PhysicalRows to be non-null, so callers that
    /// enumerate or index rows rely on it.
    /// </summary>
    public static bool HasPhysicalRows(Order order)
    {
      var hasPhysicalRows = false;

      if ((order != null)
          && (order.PhysicalPlate != null)
          && (order.PhysicalPlate.PhysicalRows != null))
      {
        hasPhysicalRows = true;
      }

      return hasPhysicalRows;
    }
    #endregion Private Methods
  }
}
