// The start: a console program that does the host framework's part for the font-name extender,
// then asks the Pixie handler what it knows. Nobody here reports an edition, so the Pixie
// answers read as unlicensed.
using System;
using Braveren.AppFramework;
using Braveren.NGStudio.ElromexTools;

namespace ExtenderHost
{
    static class Program
    {
        static void Main()
        {
            ExtenderRegistration registration = new FindWin32FontNamesRegistration();
            string[] depending, publishing;
            registration.GetDependencies(out depending, out publishing);
            Console.WriteLine("Depends on: [" + string.Join(", ", depending) + "]");
            Console.WriteLine("Publishes: [" + string.Join(", ", publishing) + "]");
            Console.WriteLine("Init: " + registration.Init());
            Console.WriteLine("PostInit: " + registration.PostInit());

            IFindWin32FontNames finder = PublicInterface.Get<IFindWin32FontNames>();
            Console.WriteLine("Font names: " + string.Join(", ", finder.GetFontNames()));

            IPixieHandler pixie = PixieHandler.Instance;
            PixieSKUCode code;
            string days, beta;
            Console.WriteLine("Edition reported: " + pixie.GetPixieSKUCode(out code) + ", code " + code);
            Console.WriteLine("Trial: " + pixie.GetTrialDays(out days) + ", days " + days);
            Console.WriteLine("Beta expired: " + pixie.GetBetaPeriod(out beta) + ", text \"" + beta + "\"");
            Console.WriteLine("Codec Mpeg2: " + pixie.IsFeatureEnabled(PixieFeatureenum.Pixie_Mpeg2Activated));
            Console.WriteLine("Timeline 12 tracks: " + pixie.IsFeatureEnabled(PixieFeatureenum.Timeline_12_Tracks));

            Console.WriteLine("ShutDown: " + registration.ShutDown());
            Console.WriteLine("Finder still published: " + (PublicInterface.Get<IFindWin32FontNames>() != null));
        }
    }
}
