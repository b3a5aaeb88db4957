using System.ComponentModel;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.RunController
{    
    [LicenseProvider(typeof(LicenseFileLicenseProvider))]
    public class MoveToWaterparkRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    { 
        public MoveToWaterparkRunEndEvent():base()
        {
            System.ComponentModel.LicenseManager.Validate(typeof (MoveToWaterparkRunEndEvent));


        }
    }
}
