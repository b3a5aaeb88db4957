namespace Welrevia.Tests.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Welrevia.Controls;
    using Welrevia.Utility.Collections;
    using Xunit;

    /// <summary>
    /// The selection model of the sample row selector. The plate and the marker setters are internal to
    /// Welrevia.Controls, so they are reached by reflection, as the control reaches them directly.
    /// </summary>
    public class SampleRowSelectorPlateTests
    {
        private readonly object plate = Activator.CreateInstance(typeof(SampleRowSelectorRow).Assembly.GetType("Welrevia.Controls.SampleRowSelectorPlate"));

        private WelreviaObservableList<SampleRowSelectorRow> Rows
        {
            get { return (WelreviaObservableList<SampleRowSelectorRow>)this.plate.GetType().GetProperty("Rows").GetValue(this.plate, null); }
        }

        [Fact]
        public void Plate_HoldsEightRowsOfTwelveSamples_AndEnumeratesThemRowByRow()
        {
            List<SampleRowSelectorSample> samples = ((IEnumerable<SampleRowSelectorSample>)this.plate).ToList();

            Assert.Equal(8, this.Rows.Count);
            Assert.Equal(96, samples.Count);
            Assert.Equal(Enumerable.Range(0, 8).ToList(), this.Rows.Select(row => row.RowId).ToList());
            Assert.Equal(new SampleCoordinate(0, 11), samples[11].SampleCoordinate);
            Assert.Equal(new SampleCoordinate(7, 0), samples[84].SampleCoordinate);
            Assert.Same(this.Rows[2].Samples[5], this.Call("GetSample", new SampleCoordinate(2, 5)));
            Assert.Same(this.Rows[7], this.Call("GetRow", new SampleCoordinate(7, 3)));
            Assert.Null(this.Call("GetSample", new SampleCoordinate(2, 12)));
            Assert.Null(this.Call("GetRow", new SampleCoordinate(8, 0)));
            Assert.Null(this.Call("GetRow", new SampleCoordinate(-1, 0)));
        }

        [Fact]
        public void Plate_ReportsRowSelectionsAndMarkers_OnlyWhenTheyChange()
        {
            List<object> selected = this.Senders("RowSelectionChanged");
            List<object> demanded = this.Senders("IsDemandedMarkerChanged");
            List<object> additional = this.Senders("IsAdditionalMarkerChanged");
            SampleRowSelectorSample marker = this.Rows[4].Samples[6];
            SampleRowSelectorSample additionalMarker = this.Rows[5].Samples[0];

            this.Rows[3].IsRowSelected = true;
            this.Rows[3].IsRowSelected = true;
            this.Rows[3].IsRowSelectable = true;
            SetMarker(marker, "IsDemandedMarker");
            SetMarker(additionalMarker, "IsAdditionalMarker");
            SetMarker(additionalMarker, "IsAdditionalMarker");

            Assert.Equal(new object[] { this.Rows[3] }, selected);
            Assert.Equal(new object[] { marker }, demanded);
            Assert.Equal(new object[] { additionalMarker }, additional);
            Assert.True(this.Rows[4].ContainsMarkerSample());
            Assert.True(this.Rows[5].ContainsMarkerSample());
            Assert.False(this.Rows[3].ContainsMarkerSample());
        }

        private static void SetMarker(SampleRowSelectorSample sample, string property)
        {
            typeof(SampleRowSelectorSample).GetProperty(property).SetValue(sample, true, null);
        }

        private object Call(string method, params object[] arguments)
        {
            return this.plate.GetType().GetMethod(method).Invoke(this.plate, arguments);
        }

        private List<object> Senders(string eventName)
        {
            List<object> senders = new List<object>();
            this.plate.GetType().GetEvent(eventName).AddEventHandler(this.plate, new EventHandler((sender, e) => senders.Add(sender)));
            return senders;
        }
    }
}
