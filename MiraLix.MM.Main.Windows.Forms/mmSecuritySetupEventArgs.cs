/*
 * Holds one flag, set by the constructor and changeable later, that is passed with security setup
 * notifications such as SecuritySetupHandler.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
    public class mmSecuritySetupEventArgs
    {
        private bool _setupFlag;

        public bool SetupFlag
        {
            get { return (_setupFlag); }
            set { _setupFlag = value; }
        }
        //-------------------------------------
        public mmSecuritySetupEventArgs(bool setupFlag)
        {
            SetupFlag = setupFlag;
        }
    }
}
