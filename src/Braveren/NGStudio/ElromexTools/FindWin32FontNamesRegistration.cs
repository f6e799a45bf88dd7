/*
 * Registers the FindWin32FontNames singleton with the extender framework, and declares no
 * dependencies of its own. Init publishes the singleton as IFindWin32FontNames. ShutDown shuts it
 * down, revokes the published interface, clears the field, and then runs the base shutdown.
 */
using Braveren.AppFramework;

namespace Braveren.NGStudio.ElromexTools
{
    public class FindWin32FontNamesRegistration : ExtenderRegistration
    {
        public override Error GetDependencies(out string[] depending, out string[] publishing)
        {
            depending = dependon;
            publishing = publish;
            return Error.OK;
        }

        public override Error Init()
        {
            _findWin32FontNames = FindWin32FontNames.Instance;

            PublicInterface.Publish<IFindWin32FontNames>(_findWin32FontNames);
            return Error.OK;
        }
        

        public override Error PostInit()
        {
            
            return Error.OK;
        }

        public override Error ShutDown()
        {
            if(_findWin32FontNames != null)
                _findWin32FontNames.Shutdown();

            // Revoke runs even when the field is null, so it is reached whether or not Init ran.
            PublicInterface.Revoke<IFindWin32FontNames>(_findWin32FontNames);
            _findWin32FontNames = null;

            return base.ShutDown();
        }

        static private readonly string[] dependon = { };

        static private readonly string[] publish = {"IFindWin32FontNames"};

        /// <summary>
        /// The field is static, so it is shared by every instance of this registration class.
        /// </summary>
        static FindWin32FontNames _findWin32FontNames;
    }

    
}
