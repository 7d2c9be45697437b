// Stand-in for IT Hit's licence registration wizard, which can't be had here.
// Like a licence server here, it always refuses and sets no licence.
using System;

namespace ITHit.WebDAV.Server.Wizard5_6_3502_14
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            Console.WriteLine("Registration refused: no licence was set.");
        }
    }
}
