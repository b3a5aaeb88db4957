using Welrevia.ObjectModel.Models.Utilities.SampleEventData;
using Welrevia.Utility;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Welrevia.Infrastructure.Events.Sample
{
    using System;

    /// <summary>
    /// Hda Convert Status Event
    /// </summary>
    public class HdaConvertStatusEvent : WelreviaEventBase<HdaConvertStatusEventArgument>
    {
    }
}
